using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin;

partial class FrmIndonetworkCoIdSetting
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        Tab1 = new UITabControl { Dock = DockStyle.Fill };
        TabOptions = new TabPage();
        TabFilters = new TabPage();
        LblLogin = new UILabel { AutoSize = true };
        LblUsername = new UILabel { Width = 120 };
        Username = new UITextBox { Name = "Username", Width = 200 };
        LblPassword = new UILabel { Width = 120 };
        Password = new UITextBox { Name = "Password", Width = 200, UseSystemPasswordChar = true };
        LblOptions = new UILabel { AutoSize = true };
        IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", AutoSize = true };
        LblPhoneFormat = new UILabel { Width = 120, Text = "Phone format" };
        PhoneFormat = new UIComboBox { Name = "PhoneFormat", Width = 200 };
        LblFilterPhoneInitial = new UILabel { Width = 120, Text = "Phone initial" };
        FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Width = 200 };
        FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", AutoSize = true };
        LblInterval = new UILabel { AutoSize = true };
        LblIntervalList = new UILabel { Width = 120 };
        IntervalListMin = new UITextBox { Name = "IntervalListMin", Width = 50 };
        uiLabel11 = new UILabel { AutoSize = true, Text = "-" };
        IntervalListMax = new UITextBox { Name = "IntervalListMax", Width = 50 };
        LblSecond1 = new UILabel { AutoSize = true };
        LblIntervalNextPage = new UILabel { Width = 120 };
        IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Width = 50 };
        uiLabel7 = new UILabel { AutoSize = true, Text = "-" };
        IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Width = 50 };
        LblSecond2 = new UILabel { AutoSize = true };
        LblIntervalDetail = new UILabel { Width = 120 };
        IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Width = 50 };
        uiLabel1 = new UILabel { AutoSize = true, Text = "-" };
        IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Width = 50 };
        LblSecond3 = new UILabel { AutoSize = true };
        BtnReset = new UISymbolButton { Name = "BtnReset", Width = 200 };
        LblFilterUrls = new UILabel { AutoSize = true, Dock = DockStyle.Top };
        FilterUrls = new UITextBox { Name = "FilterUrls", Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
        var options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        FlowLayoutPanel Row(params Control[] controls)
        {
            var row = new FlowLayoutPanel { AutoSize = true };
            row.Controls.AddRange(controls);
            return row;
        }
        options.Controls.AddRange(new Control[] {
            LblLogin, Row(LblUsername, Username), Row(LblPassword, Password),
            LblOptions, IsSaveOnlyHasPhone, Row(LblPhoneFormat, PhoneFormat), Row(LblFilterPhoneInitial, FilterPhoneInitial), FilterPhoneInitialInfo,
            LblInterval,
            Row(LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1),
            Row(LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2),
            Row(LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3),
            BtnReset });
        TabOptions.Controls.Add(options);
        TabFilters.Controls.Add(FilterUrls);
        TabFilters.Controls.Add(LblFilterUrls);
        Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
        Controls.Add(Tab1);
        Tab1.BringToFront();
        ClientSize = new System.Drawing.Size(480, 460);
        Name = "FrmIndonetworkCoIdSetting";

        Load += new System.EventHandler(FrmIndonetworkCoIdSetting_Load);
        btnOK.Click += new System.EventHandler(btnOK_Click);
        BtnReset.Click += new System.EventHandler(BtnReset_Click);
        PhoneFormat.SelectedIndexChanged += new System.EventHandler(PhoneFormat_SelectedIndexChanged);
        FilterPhoneInitial.TextChanged += new System.EventHandler(FilterPhoneInitial_TextChanged);
        IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(IsSaveOnlyHasPhone_CheckedChanged);
    }
}
