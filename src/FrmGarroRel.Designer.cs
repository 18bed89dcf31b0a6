using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmGarroRel
    {
        private System.ComponentModel.IContainer components = null;
        private UITabControl uiTabControl1;
        private TabPage TabProcess;
        private TabPage TabResult;
        private TabPage TabLogs;
        private FlowLayoutPanel PanelOptions;
        private UILabel LblCategory;
        private UIComboBox Category;
        private UILabel LblLimitResults;
        private UITextBox LimitResults;
        private UILabel LblData;
        private UIDatetimePicker UIDateTime1;
        private UIDatetimePicker UIDateTime2;
        private UILabel LblSaveToList;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UILabel LblOptions;
        private UICheckBox IsDebug;
        private UICheckBox IsLoadImages;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnExportToExcel;
        private ContextMenuStrip MenuActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;
        private UIProcessBar Progres;
        private ProgressBar Waiting;
        private Microsoft.Web.WebView2.WinForms.WebView2 webView21;
        private ResultView Result;
        private LogView Log;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Timer TimerWaiting;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiTabControl1 = new UITabControl { Dock = DockStyle.Fill };
            this.TabProcess = new TabPage();
            this.TabResult = new TabPage();
            this.TabLogs = new TabPage();
            this.PanelOptions = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 240, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            this.LblCategory = new UILabel { AutoSize = true };
            this.Category = new UIComboBox { Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
            this.LblLimitResults = new UILabel { AutoSize = true };
            this.LimitResults = new UITextBox { Name = "LimitResults", Width = 220, Text = "10" };
            this.LblData = new UILabel { AutoSize = true };
            this.UIDateTime1 = new UIDatetimePicker { Width = 220 };
            this.UIDateTime2 = new UIDatetimePicker { Width = 220 };
            this.LblSaveToList = new UILabel { AutoSize = true };
            this.SaveToList = new UIComboBox { Width = 220 };
            this.BtnAddList = new UISymbolButton { Text = "+", Width = 108 };
            this.BtnRefreshList = new UISymbolButton { Text = "\u21BB", Width = 108 };
            this.LblOptions = new UILabel { AutoSize = true };
            this.IsDebug = new UICheckBox { AutoSize = true };
            this.IsLoadImages = new UICheckBox { AutoSize = true };
            this.BtnProses = new UISymbolButton { Name = "BtnProses", Width = 220 };
            this.BtnContinue = new UISymbolButton { Width = 220, Visible = false };
            this.BtnOtherOptions = new UISymbolButton { Name = "BtnOtherOptions", Width = 220 };
            this.BtnActions = new UISymbolButton { Width = 220 };
            this.BtnExportToExcel = new UISymbolButton { Width = 220, Visible = false };
            this.MenuActions = new ContextMenuStrip(this.components);
            this.MnClearCache = new ToolStripMenuItem();
            this.MnTest = new ToolStripMenuItem();
            this.Progres = new UIProcessBar { Name = "Progres", Width = 220, Visible = false };
            this.Waiting = new ProgressBar { Name = "Waiting", Width = 220, Style = ProgressBarStyle.Marquee, Visible = false };
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };
            this.Result = new ResultView { Name = "Result", Dock = DockStyle.Fill };
            this.Log = new LogView { Name = "Log", Dock = DockStyle.Fill };
            this.timerSaveSetting = new Timer(this.components) { Interval = 10000 };
            this.timerSaveToDb = new Timer(this.components);
            this.TimerWaiting = new Timer(this.components);

            this.MenuActions.Items.AddRange(new ToolStripItem[] { this.MnClearCache, this.MnTest });
            this.BtnActions.ContextMenuStrip = this.MenuActions;
            this.PanelOptions.Controls.AddRange(new Control[] {
                this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults,
                this.LblData, this.UIDateTime1, this.UIDateTime2,
                this.LblSaveToList, this.SaveToList, this.BtnAddList, this.BtnRefreshList,
                this.LblOptions, this.IsDebug, this.IsLoadImages,
                this.BtnProses, this.BtnContinue, this.BtnOtherOptions, this.BtnActions, this.BtnExportToExcel,
                this.Progres, this.Waiting });
            this.TabProcess.Controls.Add(this.webView21);
            this.TabProcess.Controls.Add(this.PanelOptions);
            this.TabResult.Controls.Add(this.Result);
            this.TabLogs.Controls.Add(this.Log);
            this.uiTabControl1.TabPages.AddRange(new[] { this.TabProcess, this.TabResult, this.TabLogs });
            this.Controls.Add(this.uiTabControl1);
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Name = "FrmGarroRel";

            this.Load += new System.EventHandler(this.FrmGarroRel_Load);
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
        }
    }
}
