// Stand-in for Microsoft.Web.WebView2, whose control needs Windows' Edge runtime: the WebView2
// control drives a headless Debian Chromium through PuppeteerSharp. When the environment variable
// STANDIN_SITE names a folder, every request is answered from that folder by the URL's path (404
// when there is no such file), so the website stand-in in stubs/site replaces the real site.
// A request that matches a filter added by AddWebResourceRequestedFilter is blocked here, where
// the real control would raise WebResourceRequested for the host to block it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using PuppeteerSharp;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        internal readonly IPage Page;
        internal bool IsClosed;
        readonly List<Regex> filters = new List<Regex>();

        internal CoreWebView2(IPage page)
        {
            Page = page;
            page.Request += OnRequest;
        }

        /// <summary>The child frames of the page, each named by its name attribute.</summary>
        public IEnumerable<CoreWebView2Frame> Frames => Page.Frames.Where(f => f != Page.MainFrame).Select(f => new CoreWebView2Frame(this, f));

        /// <summary>Blocks every request whose URL matches the pattern, where '*' stands for any text.</summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            lock (filters) filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase));
        }

        async void OnRequest(object sender, RequestEventArgs e)
        {
            var request = e.Request;
            var site = Environment.GetEnvironmentVariable("STANDIN_SITE");
            try
            {
                bool blocked;
                lock (filters) blocked = filters.Any(f => f.IsMatch(request.Url));
                if (blocked) await request.AbortAsync();
                else if (string.IsNullOrEmpty(site) || request.Url.StartsWith("data:")) await request.ContinueAsync();
                else
                {
                    var file = Path.Combine(Path.GetFullPath(site), new Uri(request.Url).AbsolutePath.TrimStart('/'));
                    await request.RespondAsync(File.Exists(file)
                        ? new ResponseData { Status = HttpStatusCode.OK, BodyData = File.ReadAllBytes(file), ContentType = file.EndsWith(".js") ? "text/javascript" : "text/html; charset=utf-8" }
                        : new ResponseData { Status = HttpStatusCode.NotFound, Body = "" });
                }
            }
            catch (PuppeteerException) when (IsClosed) { }
        }

        static readonly System.Text.Json.JsonSerializerOptions Unescaped = new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        /// <summary>The script's value as JSON, its letters unescaped as the browser writes them, "null" for undefined or a thrown script; a closed browser never answers.</summary>
        internal async Task<string> Run(IFrame frame, string javaScript)
        {
            try
            {
                if (!IsClosed) return await frame.EvaluateExpressionAsync<System.Text.Json.JsonElement?>(javaScript) is System.Text.Json.JsonElement value ? System.Text.Json.JsonSerializer.Serialize(value, Unescaped) : "null";
            }
            catch (PuppeteerException) when (!IsClosed)
            {
                return "null";
            }
            catch (PuppeteerException) { }
            return await new TaskCompletionSource<string>().Task;
        }
    }

    public class CoreWebView2Frame
    {
        readonly CoreWebView2 owner;
        readonly IFrame frame;

        internal CoreWebView2Frame(CoreWebView2 owner, IFrame frame)
        {
            this.owner = owner;
            this.frame = frame;
        }

        public string Name => frame.Name;

        public Task<string> ExecuteScriptAsync(string javaScript) => owner.Run(frame, javaScript);
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        IBrowser browser;
        Task init;
        Uri source;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async() => init ??= Launch();

        async Task Launch()
        {
            browser = await Puppeteer.LaunchAsync(new LaunchOptions
            {
                ExecutablePath = "/usr/bin/chromium",
                Headless = true,
                Args = new[] { "--no-sandbox", "--disable-gpu", "--disable-background-networking", "--disable-component-update", "--disable-sync", "--no-first-run" },
            });
            var page = (await browser.PagesAsync()).FirstOrDefault() ?? await browser.NewPageAsync();
            await page.SetRequestInterceptionAsync(true);
            CoreWebView2 = new CoreWebView2(page);
            if (IsDisposed) Close();
            else if (source != null) Source = source;
        }

        /// <summary>The page's address; setting it navigates there, starting the browser first if need be.</summary>
        public Uri Source
        {
            get => CoreWebView2 == null ? source : new Uri(CoreWebView2.Page.Url);
            set
            {
                source = value;
                if (CoreWebView2 == null) EnsureCoreWebView2Async();
                else CoreWebView2.Page.GoToAsync(value.ToString()).ContinueWith(t => t.Exception);
            }
        }

        public Task<string> ExecuteScriptAsync(string javaScript) => CoreWebView2.Run(CoreWebView2.Page.MainFrame, javaScript);

        void Close()
        {
            CoreWebView2.IsClosed = true;
            browser.CloseAsync().ContinueWith(t => t.Exception);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && CoreWebView2 != null) Close();
            base.Dispose(disposing);
        }
    }
}
