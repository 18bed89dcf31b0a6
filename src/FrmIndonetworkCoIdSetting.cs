/*
 * A settings dialog that copies the session's configuration into input controls and writes edited
 * values back into Session.Config. The Load handler fills the controls through SetCfg and only
 * then sets SdhInit, so the phone-prefix preview is not rebuilt while the controls are still being
 * filled. Phone format, phone prefix text and the save-only-with-phone box are written to the
 * config when they change. The login, interval and URL-filter values are copied only in
 * btnOK_Click. Reset fills the controls from a fresh AppSettings instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin;

public partial class FrmIndonetworkCoIdSetting : UIEditForm
{
    private AppSession Session;
    /// <summary>
    /// Stays false until Load has run SetCfg, so the format and prefix change handlers skip
    /// SetFilterPhoneInitial during that first fill.
    /// </summary>
    private bool SdhInit = false;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private UITabControl Tab1;
    private TabPage TabOptions;
    private TabPage TabFilters;
    private UITextBox FilterUrls;
    private UILabel LblFilterUrls;
    private UILabel LblSecond1;
    private UITextBox IntervalListMin;
    private UILabel LblIntervalList;
    private UILabel uiLabel11;
    private UITextBox IntervalListMax;
    private UILabel uiLabel7;
    private UITextBox IntervalNextPageMax;
    private UILabel LblSecond2;
    private UITextBox IntervalNextPageMin;
    private UILabel LblIntervalNextPage;
    private UILabel uiLabel1;
    private UITextBox IntervalDetailMax;
    private UILabel LblSecond3;
    private UITextBox IntervalDetailMin;
    private UILabel LblIntervalDetail;
    private UISymbolButton BtnReset;
    private UITextBox Password;
    private UILabel LblPassword;
    private UITextBox Username;
    private UILabel LblUsername;
    private UILabel LblLogin;
    private UILabel LblInterval;
    private UILabel LblOptions;
    private UICheckBox IsSaveOnlyHasPhone;
    private UILabel FilterPhoneInitialInfo;
    private UITextBox FilterPhoneInitial;
    private UILabel LblPhoneFormat;
    private UILabel LblFilterPhoneInitial;
    private UIComboBox PhoneFormat;

    public FrmIndonetworkCoIdSetting(AppSession session)
    {
        InitializeComponent();
        Session = session;
        TabOptions.BackColor = this.BackColor;
        TabFilters.BackColor = this.BackColor;
        // Adds the form to App.TranslateForms, then applies the current translation strings at
        // once.
        App.TranslateForms.Add(this);
        TranslateForm();
    }
    private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session.Config.PhoneFormat = PhoneFormat.Text;
        if (SdhInit) SetFilterPhoneInitial();
    }
    private void FrmIndonetworkCoIdSetting_Load(object sender, EventArgs e)
    {
        SetCfg(Session.Config);
        SdhInit = true;
        SetFilterPhoneInitial();
    }
    private void BtnReset_Click(object sender, EventArgs e)
    {
        SetCfg(new AppSettings());
    }
    private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
    {
        Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
    }
    private void btnOK_Click(object sender, EventArgs e)
    {
        // Records how far the copy got, so the debug log shows where an exception happened: 0
        // while reading the phone fields, 2 during the literal substitutions, 3 while copying and
        // converting.
        int Step = 0;
        try
        {
            Session.Config.PhoneFormat = PhoneFormat.Text;
            Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;
            Step = 2;
            // An interval box whose text equals this exact literal has it swapped for a second
            // literal before the Convert.ToInt32 calls below.
            if (IntervalListMin.Text == "\uE54A") IntervalListMin.Text = "䡘";
            if (IntervalListMax.Text == "\uE89C") IntervalListMax.Text = "\uE621";
            if (IntervalNextPageMin.Text == "셞") IntervalNextPageMin.Text = "☎";
            if (IntervalNextPageMax.Text == "ﷀ") IntervalNextPageMax.Text = "詶";
            if (IntervalDetailMin.Text == "ྌ") IntervalDetailMin.Text = "\uEEFF";
            if (IntervalDetailMax.Text == "䍜") IntervalDetailMax.Text = "䐛";
            // If FilterUrls ends in this character, the character is trimmed once before the text
            // is stored.
            if (FilterUrls.Text.Right(1) == "鑹")
            {
                FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
            }
            Step = 3;
            Session.Config.Username = Username.Text;
            // The password is stored through EncryptRSA, and SetCfg reverses it with DecryptRSA
            // when the form loads.
            Session.Config.Password = Password.Text.EncryptRSA("");
            Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
            // Convert.ToInt32 throws on non-numeric or out-of-range text. Fields assigned before
            // the failing one keep their new values in Session.Config.
            Session.Config.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
            Session.Config.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
            Session.Config.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
            Session.Config.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
            Session.Config.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
            Session.Config.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
            Session.Config.FilterUrls = FilterUrls.Text;
            // LastUpdate changes only when every conversion above has succeeded.
            Session.LastUpdate = DateTime.Now;
        }
        catch (Exception ex)
        {
            App.Debug($"Exception HEX:{Step} {ex.Message}", "⎑⎶⎾⎷");
            // Setting DialogResult to None stops the OK click from closing the dialog, so the user
            // can fix the bad field.
            DialogResult = DialogResult.None;
        }
    }
    private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
    {
        if (SdhInit) SetFilterPhoneInitial();
    }
    public void SetCfg(AppSettings cfg) 
    {
        Username.Text = cfg.Username;
        // Clearing the box first means a config with no stored password leaves it empty rather
        // than keeping earlier text.
        Password.Text = "";
        FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
        // FindStringExact returns -1 when no item matches exactly, and that -1 is assigned as the
        // selected index as it is.
        PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
        if (string.IsNullOrEmpty(cfg.Password) == false)
        {
            Password.Text = cfg.Password.DecryptRSA("");
        }
        IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
        IntervalListMin.Text = cfg.IntervalListMin.ToString();
        IntervalListMax.Text = cfg.IntervalListMax.ToString();
        IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
        IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
        IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
        IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
        FilterUrls.Text = cfg.FilterUrls;
    }
    public void TranslateForm()
    {
        // The labels are read from the current TranslationStrings instance, so calling this again
        // picks up whatever strings are current.
        var u = BaseConfig<TranslationStrings>.Current;
        this.Text = u.Options;
        TabOptions.Text = u.Options;
        TabFilters.Text = u.Filters;
        LblLogin.Text = u.Login;
        LblUsername.Text = u.Username;
        LblPassword.Text = u.Password;
        LblOptions.Text = u.Options;
        IsSaveOnlyHasPhone.Text = u.IsSaveOnlyHasPhone;
        LblInterval.Text = u.Interval;
        LblIntervalList.Text = u.GetList;
        LblIntervalNextPage.Text = u.NextPage;
        LblIntervalDetail.Text = u.GetDetail;
        LblSecond1.Text = u.Seconds;
        LblSecond2.Text = u.Seconds;
        LblSecond3.Text = u.Seconds;
        LblFilterUrls.Text = u.FilterBlockedUrls;
        BtnReset.Text = u.ResetDefault;
    }
    /// <summary>
    /// Strips one character from the prefix text and stores the result in the config. It then
    /// builds a preview from the piece of the phone format that lies between two marker strings.
    /// Each separator-delimited prefix gets that piece in front and a fixed suffix after it, and
    /// the items are joined. For example, prefixes "A" and "B" become FilterEnd+"A"+suffix and
    /// FilterEnd+"B"+suffix.
    /// </summary>
    public void SetFilterPhoneInitial()
    {
        string FilterInfo = "";
        try
        {
            FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("챞", "");
            Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;
            // A preview is built only when both the phone format and the prefix text are
            // non-empty. Otherwise FilterInfo stays "".
            if (string.IsNullOrEmpty(PhoneFormat.Text) == false && string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
            {
                string FilterEnd = PhoneFormat.Text.GetBetween("\uED2E", "䰚");
                if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                {
                    var splitFilterInit = FilterPhoneInitial.Text.Split("侄", StringSplitOptions.None);
                    List<string> NewArr = new();
                    foreach (string item in splitFilterInit)
                    {
                        NewArr.Add(FilterEnd + item + "ꘝꘝ");
                    }
                    FilterInfo = string.Join("嵼嵰", NewArr);
                }
            }
        }
        catch (Exception ex)
        {
            App.Debug($"Exception HEX  {ex.Message}", "\uE242\uE275\uE275\uE268\uE275");
        }
        // Runs even after a caught exception, so the label still shows the fixed literal and the
        // translated PhoneInitial text, with an empty preview.
        FilterPhoneInitialInfo.Text = FilterInfo + "⠒⠜" + TranslationStrings.Current.PhoneInitial;
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit dispose, and only if the designer created it.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
