// Stand-in for the SDK of the host program that loads this plug-in: the types the plug-in takes
// from it, each doing the work the plug-in's code expects of it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// Supplies the host-side types the plug-in builds on: the plug-in contract, the window that
    /// embeds a plug-in's form as a borderless child filling it, and the result and log list views.
    /// Labels come from TranslationStrings.Current, one static instance shared by every reader;
    /// App.ChangeLanguage replaces it, then calls TranslateForm late-bound on each undisposed form
    /// in TranslateForms, so a registered form lacking that method throws at run time. ResultView
    /// and LogView rebuild their columns from the current strings in Translate, and ResultView
    /// keeps each added item in Datas beside its row. Debug messages are appended to DebugLines
    /// under a lock and echoed to standard error.
    /// </summary>
    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }

    /// <summary>The base of a plug-in's form.</summary>
    public class FrmWithCallBack : Form { }

    /// <summary>The host's window that holds a plug-in's form.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, object frmMenu, Form plugin)
        {
            Text = account.Code;
            ClientSize = plugin.Size;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }

    public static class App
    {
        /// <summary>The forms to re-label when the language changes.</summary>
        public static readonly List<Form> TranslateForms = new List<Form>();
        public static readonly List<string> DebugLines = new List<string>();

        public static void Debug(string message, string category)
        {
            lock (DebugLines) DebugLines.Add(category + ": " + message);
            Console.Error.WriteLine(category + ": " + message);
        }

        /// <summary>The host's language change: new strings, then each form re-labelled.</summary>
        public static void ChangeLanguage(TranslationStrings strings)
        {
            TranslationStrings.Current = strings;
            foreach (dynamic form in TranslateForms.Where(f => !f.IsDisposed).ToList()) form.TranslateForm();
        }
    }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; set; } = new T();
    }

    /// <summary>The labels of the forms, in English unless the host sets others.</summary>
    public class TranslationStrings : BaseConfig<TranslationStrings>
    {
        public string Category { get; set; } = "Category";
        public string LimitResults { get; set; } = "Limit results";
        public string Data { get; set; } = "Data";
        public string SaveToList { get; set; } = "Save to list";
        public string Options { get; set; } = "Options";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Continue { get; set; } = "Continue";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string OtherOptions { get; set; } = "Other options";
        public string Actions { get; set; } = "Actions";
        public string ClearCache { get; set; } = "Clear cache";
        public string Test { get; set; } = "Test";
        public string Process { get; set; } = "Process";
        public string Results { get; set; } = "Results";
        public string Logs { get; set; } = "Logs";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only listings with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initials";
        public string Time { get; set; } = "Time";
        public string Message { get; set; } = "Message";
        public string Title { get; set; } = "Title";
        public string Price { get; set; } = "Price";
        public string Address { get; set; } = "Address";
    }

    /// <summary>A listing found on a results page, waiting to be read.</summary>
    public class ScrapeItem
    {
        public int ScrapMethod { get; set; }
        public int Position { get; set; }
        public string PropId { get; set; }
        public string Url { get; set; }
        public int Len { get; set; }
        public bool IsProcessing { get; set; }
    }

    /// <summary>A row of results: what was read from a listing's detail page.</summary>
    public class ScrapeResultItem
    {
        public string Source { get; set; }
        public string Judul { get; set; }
        public string Alamat { get; set; }
        public string Street { get; set; }
        public string Area { get; set; }
        public string City { get; set; }
        public string Harga { get; set; }
        public string Reference { get; set; }
        public string IdListing { get; set; }
        public int TypeNumberOfRooms { get; set; }
        public string TipeBangunan { get; set; }
        public string JenisBangunan { get; set; }
        public bool IsAvailable { get; set; }
        public int RoomsCount { get; set; }
        public string Landsize { get; set; }
        public string Buildingsize { get; set; }
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string Bedrooms { get; set; }
        public string Bathrooom { get; set; }
        public string Image { get; set; }
        public string DetailPage { get; set; }
        public string Deskripsi { get; set; }
    }

    /// <summary>An element read by a page script, as its attributes.</summary>
    public class WebElement : Dictionary<string, string>
    {
        public string GetAttribute(string name) => TryGetValue(name, out var value) ? value : null;
    }

    public static class _Utility
    {
        public static void Log(string message) => Console.WriteLine(message);

        /// <summary>The text of an HTML fragment: tags dropped, white space folded.</summary>
        public static string Deok(string html) => Regex.Replace(Regex.Replace(html ?? "", "<[^>]*>", " "), @"\s+", " ").Trim();
    }

    /// <summary>The host's result view: a row for each item read.</summary>
    public class ResultView : ListView
    {
        public readonly List<ScrapeResultItem> Datas = new List<ScrapeResultItem>();
        public new IEnumerable<ScrapeResultItem> Items => Datas;

        public ResultView()
        {
            View = View.Details;
            FullRowSelect = true;
            Translate();
        }

        public void AddItem(ScrapeResultItem item)
        {
            Datas.Add(item);
            base.Items.Add(new ListViewItem(new[] { item.Judul, item.Harga, item.Alamat, item.DetailPage }));
        }

        public void Log(string message) => _Utility.Log(message);

        public void Translate()
        {
            var strings = TranslationStrings.Current;
            Columns.Clear();
            foreach (var name in new[] { strings.Title, strings.Price, strings.Address, strings.Data }) Columns.Add(name, 200);
        }
    }

    /// <summary>The host's log view: a row for each message.</summary>
    public class LogView : ListView
    {
        public LogView()
        {
            View = View.Details;
            FullRowSelect = true;
            Translate();
        }

        public void AddData(string toolName, string message, string category, bool addToDebug)
        {
            Items.Add(new ListViewItem(new[] { DateTime.Now.ToString("HH:mm:ss"), toolName, category, message }));
            if (addToDebug) App.Debug(message, category);
        }

        public void Translate()
        {
            var strings = TranslationStrings.Current;
            Columns.Clear();
            foreach (var name in new[] { strings.Time, strings.Process, strings.Category, strings.Message }) Columns.Add(name, 150);
        }
    }
}
