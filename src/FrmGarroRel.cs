/*
 * Drives an embedded WebView2 browser through a property-listing results site: it collects result
 * cards by scrolling the results page, then opens each card's page and reads its details into
 * result rows. GetList fills Selected with ScrapeItem entries while IsScrolling is true. GetDetail
 * does nothing while IsScrolling is set; otherwise it takes the first unprocessed item, and once
 * none are left or the result limit is reached it calls ScrollAndNextPage, which clicks the next
 * page number and starts GetList again. Session state is loaded from a per-account JSON file in
 * the constructor and written back by SaveSession, either on a timer or after the options dialog.
 */
using Obsalin;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using Serenity;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using static Module1;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmGarroRel : FrmWithCallBack
    {
        /// <summary>
        /// Page loaded once the browser core is ready; both card collection and pagination clicks
        /// are done on this results listing.
        /// </summary>
        const string StartUrl = "https://www.century21.fr/annonces/page-1.html";

        /// <summary>
        /// Its Code and Id name the session file, and its Code is also the tool name attached to
        /// every log entry.
        /// </summary>
        public readonly Account Account;
        /// <summary>
        /// Persisted state whose IsProcessing flag gates Start, BtnProsesClick and the GetDetail
        /// loop.
        /// </summary>
        public AppSession Session;
        /// <summary>
        /// Cards collected from the current results page. ScrollAndNextPage clears it before moving
        /// on, so duplicate PropIds are only checked within one page.
        /// </summary>
        public readonly List<ScrapeItem> Selected = new List<ScrapeItem>();
        /// <summary>
        /// Set by GetList while it is collecting cards; GetDetail polls every 500 ms and does no
        /// detail work while it is true.
        /// </summary>
        public bool IsScrolling;
        /// <summary>
        /// True when the pagination shows an inner page number right after the current one;
        /// GetDetail clears it once the result count reaches the limit, and ScrollAndNextPage acts
        /// only while it is set.
        /// </summary>
        public bool NextPage;
        /// <summary>
        /// Results page address saved by GetList, so ScrollAndNextPage can return to it after
        /// GetDetail has navigated to detail pages.
        /// </summary>
        Uri ListPage;

        public string ToolName => Account.Code;
        public Microsoft.Web.WebView2.WinForms.WebView2 Browser => webView21;
        /// <summary>
        /// Stored next to the executable and named from the account, e.g. code "AB" and id 7 give
        /// "AB_7.session.json".
        /// </summary>
        string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, $"{Account.Code}_{Account.Id}.session.json");

        public FrmGarroRel(Account account, dynamic frmMenu)
        {
            Account = account;
            InitializeComponent();
            // Must run after Account is assigned because SessionFile reads it; with no file
            // present a fresh AppSession is used.
            Session = File.Exists(SessionFile) ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile)) : new AppSession();
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private async void FrmGarroRel_Load(object sender, EventArgs e)
        {
            // The core must exist before scripts or the filter URLs are used, so the source is set
            // only after it is awaited.
            await Browser.EnsureCoreWebView2Async();
            LoadFilterUrls();
            Browser.Source = new Uri(StartUrl);
        }

        /// <summary>
        /// A function that collects the cards of the results page shown, then reads them
        /// </summary>
        public void Start()
        {
            // Does nothing while a session is processing; GetList is not awaited, so Start returns
            // as soon as collection has begun.
            if (!Session.IsProcessing) GetList();
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // One button toggles both ways: while processing, BtnProsesClick switches to the idle
            // state, otherwise a new collection starts.
            if (Session.IsProcessing) BtnProsesClick();
            else Start();
        }

        /// <summary>
        /// A function that stops a running scrape, or else reads the collected cards
        /// </summary>
        public void BtnProsesClick()
        {
            // While processing this only returns the UI to idle. Otherwise the progress maximum is
            // raised by the limit from the current value, e.g. value 40 and limit 20 give a
            // maximum of 60, and the running state is applied.
            if (Session.IsProcessing)
            {
                ApplyIdleUiState();
                return;
            }
            Progres.Maximum = Progres.Value + GetLimitResults();
            ApplyRunningUiState();
        }

        public void ResetCount()
        {
            // Only the progress value is reset; the maximum set by BtnProsesClick is left as it
            // is.
            Progres.Value = 0;
        }

        /// <summary>
        /// A function that gets the number of results the run is after
        /// </summary>
        public int GetLimitResults()
        {
            // Read fresh from the limit text box on each call, so editing it during a run changes
            // the stop conditions in GetList and GetDetail.
            return LimitResults.Text.ConvertTo<int>();
        }

        /// <summary>
        /// A function that runs a script once the browser has loaded its page
        /// </summary>
        public async Task<string> WaitAndExecuteScript(string Script)
        {
            await Browser.EnsureCoreWebView2Async();
            // ExecuteScriptAsync returns JSON, so the ready state arrives with its quotes
            // included. The check is repeated every 100 ms with no upper bound until the page
            // reports complete.
            while (await Browser.ExecuteScriptAsync("document.readyState") != "\"complete\"")
                await Task.Delay(100);
            // The result is JSON-encoded text; callers decode it with ConvertTo or ConvertToList.
            return await Browser.ExecuteScriptAsync(Script);
        }

        /// <summary>
        /// A function that writes the session to its file
        /// </summary>
        public void SaveSession(bool AddToLog)
        {
            // Replaces the whole file with the indented JSON of the current session.
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (AddToLog) AddLog("Session saved");
        }

        private void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            SaveSession(true);
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // A serialize and deserialize round trip gives the dialog a separate copy, so
            // cancelling leaves Session untouched; on OK only Config and LastUpdate are copied
            // back.
            var Edited = JsonConvert.DeserializeObject<AppSession>(JsonConvert.SerializeObject(Session));
            using (var frm = new FrmIndonetworkCoIdSetting(Edited))
            {
                if (frm.ShowDialog() != DialogResult.OK) return;
                Session.Config = Edited.Config;
                Session.LastUpdate = Edited.LastUpdate;
                SaveSession(false);
            }
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            // Fires once the interval set by ShowWaiting has elapsed and hides the waiting
            // indicator again.
            HideWaitingIndicator();
        }

        /// <summary>
        /// A function that receives the category label and gets the corresponding ID
        /// </summary>
        string GetCategoryId(string Category)
        {
            // Each label from C1 to C16 maps to itself; any other value, null included, falls to
            // the default and gives an empty string.
            switch (Category)
            {
                case "C1": return "C1";
                case "C2": return "C2";
                case "C3": return "C3";
                case "C4": return "C4";
                case "C5": return "C5";
                case "C6": return "C6";
                case "C7": return "C7";
                case "C8": return "C8";
                case "C9": return "C9";
                case "C10": return "C10";
                case "C11": return "C11";
                case "C12": return "C12";
                case "C13": return "C13";
                case "C14": return "C14";
                case "C15": return "C15";
                case "C16": return "C16";
                default: return "";
            }
        }

        /// <summary>
        /// A function that runs the waiting callback on the UI thread
        /// </summary>
        public void ShowWaiting(int inSecond)
        {
            // Invoke runs the body on the UI thread, so callers may be on another thread. Seconds
            // become milliseconds, e.g. 5 gives 5000, and a value below 1 makes the WinForms timer
            // reject the interval.
            Invoke(new Action(delegate
            {
                Waiting.Visible = true;
                TimerWaiting.Interval = inSecond * 1000;
                TimerWaiting.Start();
            }));
        }

        /// <summary>
        /// A function that records the process being run
        /// </summary>
        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // When the Log control is null the message is silently dropped.
            Log?.AddData(ToolName, Message, Category, AddToDebug);
        }

        /// <summary>
        /// A function that changes all languages
        /// </summary>
        public void TranslateForm()
        {
            // The current translation set is read once and copied onto every label, button, menu
            // item and tab; the Log and Result controls then retranslate themselves.
            var CurrentTranslate = TranslationStrings.Current;
            LblCategory.Text = CurrentTranslate.Category;
            LblLimitResults.Text = CurrentTranslate.LimitResults;
            LblData.Text = CurrentTranslate.Data;
            LblSaveToList.Text = CurrentTranslate.SaveToList;
            LblOptions.Text = CurrentTranslate.Options;
            IsDebug.Text = CurrentTranslate.IsDebug;
            IsLoadImages.Text = CurrentTranslate.IsLoadImages;
            BtnProses.Text = CurrentTranslate.Start;
            BtnContinue.Text = CurrentTranslate.Continue;
            BtnExportToExcel.Text = CurrentTranslate.ExportToExcel;
            BtnOtherOptions.Text = CurrentTranslate.OtherOptions;
            BtnActions.Text = CurrentTranslate.Actions;
            MnClearCache.Text = CurrentTranslate.ClearCache;
            MnTest.Text = CurrentTranslate.Test;
            TabProcess.Text = CurrentTranslate.Process;
            TabResult.Text = CurrentTranslate.Results;
            TabLogs.Text = CurrentTranslate.Logs;
            Log?.Translate();
            Result?.Translate();
        }

        public async void ScrollAndNextPage()
        {
            // Detail pages have replaced the results page by now, so the browser returns to the
            // saved listing before scrolling.
            if (NextPage) Browser.Source = ListPage;
            await Task.Delay(1000);

            // Scroll hingga ke bawah untuk memastikan semua data terload
            await WaitAndExecuteScript("while(window.scrollY + window.innerHeight < document.body.scrollHeight)" +
                        "{ window.scrollTo(0, window.scrollY + window.innerHeight); }");

            await Task.Delay(1000);

            // Only runs while another page exists; the flag is cleared first so a later call does
            // not click again.
            if (NextPage)
            {
                NextPage = false;

                // Reads the current page number and clicks the inner number whose text is one
                // higher, e.g. current page 3 clicks "4".
                int CurrentPage = (await WaitAndExecuteScript("document.querySelectorAll('.pagination .number.is-current').item(0).textContent")).ConvertTo<int>();
                await WaitAndExecuteScript($"Array.from(document.querySelectorAll('.pagination .number.is-inner')).filter(e=>e.textContent==\"{CurrentPage + 1}\")[0].click()");

                // Waits three seconds for the new page, then empties Selected so its cards are
                // collected fresh and starts GetList again.
                await Task.Delay(3000);

                Selected.Clear();

                GetList();
            }
        }

        /// <summary>
        /// A function that collects the listing items of the current result page
        /// </summary>
        public async Task GetList()
        {
            // The script returns the second run of digits and commas found in the results header
            // text, or 0 when there is no match.
            var getTotal = await WaitAndExecuteScript("if('{'+document.querySelector('#js-search-results').textContent.match(/[0-9,]+/g)+'}'||false){console.log(document.querySelector('#js-search-results').textContent.match(/[0-9,]+/g)); document.querySelector('#js-search-results').textContent.match(/[0-9,]+/g)[1]} else {0}");
            int Total = getTotal.ConvertTo<int>();
            var Number = 0;

            Result.Log($"::getTotal: {getTotal} {Total}");
            Result.Log($"::Data della: {UIDateTime1.Value.ToString("yyyy_MM_dd")} sampai ke: {UIDateTime2.Value.ToString("yyyy_MM_dd")} Total Perkiraan ({Total}) data.");


            // When no total can be read yet, waits one second and calls GetList again.
            if (Total < 1)
            {
                await Task.Delay(1000);
                GetList();
                return;
            }
            else
            {
                //fixed total dulu
                Total = Total >= LimitResults.Text.ConvertTo<int>() ? LimitResults.Text.ConvertTo<int>() : Total;
                Result.Log($"::Total 2: {Total} lm: {LimitResults.Text.ConvertTo<int>()}");

                // Saved for ScrollAndNextPage, together with whether a following page number
                // exists.
                ListPage = Browser.Source;
                NextPage = (await WaitAndExecuteScript("document.querySelector('.pagination .number.is-current + .number.is-inner') != null")).ConvertTo<bool>();


                // Set before collecting so GetDetail waits until this pass is done.
                IsScrolling = true;

                await Task.Delay(2000);

                // Holds the card count from before the latest pass; starting at -1 keeps the first
                // check from matching.
                var Collected = -1;
                // i grows by one each pass and sets the scroll depth; the loop only ends through
                // the break below.
                for (var i = 1; i > 0; i++)
                {
                    Result.Log($"i: {i}; " +
                        $"Data Limit: {LimitResults.Text.ConvertTo<int>()}; " +
                        $"Data Result: {Result.Items.Count()} - " +
                        $"Data Selected: {Selected.Count()} - " +
                        $"Data Limit: {LimitResults.Text.ConvertTo<int>()}");

                    Result.Log($"IsScrolling: {IsScrolling} i: {i} Selected Count: {Selected.Count()} Total: {Total}");

                    // Stops once at least one card is held and either the capped total or the
                    // limit is reached, or a pass added nothing, e.g. 18 cards before and after a
                    // pass. BtnProsesClick then moves to the next state.
                    if (Selected.Count() > 0 && (Selected.Count() >= Total || Selected.Count() >= LimitResults.Text.ConvertTo<int>() || Selected.Count() == Collected))
                    {
                        await Task.Delay(500);
                        IsScrolling = false;
                        Result.Log($"BtnProsesClick 1");
                        BtnProsesClick();

                        break;
                    }

                    if (IsScrolling)
                    {
                        // Scrolls to the top of the results plus i viewport heights, so each pass
                        // shows one more screen of cards.
                        await WaitAndExecuteScript($"window.scrollTo(0, document.querySelector('#js-search-results').getBoundingClientRect().top + window.scrollY + (window.innerHeight * {i}));");

                        await Task.Delay(2000);

                        // Each card yields its data-propid attribute and the href of its first
                        // link, returned as JSON objects and read into WebElement entries.
                        var getData = await WaitAndExecuteScript($"Array.from(document.querySelectorAll('#js-search-results article.ref-result_card')).map(a => ({{ 'data-propid': a.getAttribute('data-propid'), 'href': a.querySelector('a').href }}))");
                        var elements = getData.ConvertToList<WebElement>();

                        IsScrolling = false;
                        // Count before merging, compared on the next pass to see whether scrolling
                        // found anything new.
                        Collected = Selected.Count();
                        for (var u = 0; u < elements.Count; u++)
                        {
                            // Cards whose PropId is already held are skipped. Position is the
                            // index in this read, and Len is the capped total.
                            if (Selected.Any(a => a.PropId == elements[u].GetAttribute("data-propid"))) continue;
                            Selected.Add(new ScrapeItem()
                            {
                                ScrapMethod = 3,
                                Position = u,
                                PropId = elements[u].GetAttribute("data-propid"),
                                Url = elements[u].GetAttribute("href"),
                                Len = Total,
                                IsProcessing = false
                            });
                            Result.Log(elements[u].GetAttribute("data-propid"));
                        }

                        Result.Log($"=================");
                        Selected.Log("=================");
                        Result.Log($"i: {i} Selected Count jj: {Selected.Count()} Limit: {LimitResults.Text.ConvertTo<int>()} Total: {Total} {getTotal}");
                        // Set back to true so the next pass scrolls further.
                        IsScrolling = true;
                    }
                }
            }
        }

        /// <summary>
        /// A function that opens each collected item and scrapes its details
        /// </summary>
        public async void GetDetail()
        {
            // Runs until the session stops processing; every skip path continues this loop.
            while (true)
            {
                // Checked first on every pass, so switching to idle ends the loop before the next
                // item is taken.
                if (!Session.IsProcessing) break;

                if (IsScrolling) // cek jika sedang scrolling maka skip selector
                {
                    await Task.Delay(500);
                    continue;
                }

                // Finishes when no unprocessed item remains or the limit is reached. NextPage
                // stays set only while results are under the limit; the session is switched to
                // idle, and after three seconds ScrollAndNextPage may continue on the next page.
                if (Selected.FirstOrDefault(a => !a.IsProcessing) == null || Result.Items.Count() >= GetLimitResults())
                {
                    NextPage &= Result.Items.Count() < GetLimitResults();
                    Result.Log("Scraping Done");
                    BtnProsesClick();

                    await Task.Delay(3000);
                    ScrollAndNextPage();

                    break;
                }

                ScrapeItem item = Selected.First(a => !a.IsProcessing);

                // Marked before navigating, so an item that is skipped below is never picked
                // again.
                item.IsProcessing = true;
                var items = new ScrapeResultItem();

                _Utility.Log(item.Url);

                // The URL is JSON-serialized so it lands in the script as a quoted, escaped string
                // literal.
                await WaitAndExecuteScript($"window.location = {JsonConvert.SerializeObject(item.Url)};");

                await Task.Delay(2000);

                // Details are read from the frame named "iframe_page"; First throws if no frame
                // has that name.
                CoreWebView2Frame cwv2frame = webView21.CoreWebView2.Frames.Where(a => a.Name.Equals("iframe_page")).First();

                var GetTitr = await cwv2frame.ExecuteScriptAsync("document.title");
                string Title = GetTitr.ConvertTo<string>();

                // A title containing "Séjour" adds the still empty result item and moves on
                // without reading any fields.
                if (Title.Contains("Séjour"))
                {
                    await Task.Delay(500);

                    Result.AddItem(items);
                    continue;
                }

                var Titre = await cwv2frame.ExecuteScriptAsync("document.getElementById('section_image').querySelectorAll('h1').item(0).textContent");
                var Address = await cwv2frame.ExecuteScriptAsync($"document.getElementById('section_image').querySelectorAll('div').item(0).textContent");
                var PriceText = await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_image').querySelector('.price-contain').textContent");

                var ContainerDesc = await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_chrono').querySelectorAll('.container-container').item(0).querySelectorAll('div').item(1).textContent");
                var TypeNumberOfRooms = ContainerDesc.ConvertTo<string>();
                // Only descriptions containing "Appartement" continue; anything else is dropped
                // without a result row.
                if (TypeNumberOfRooms.Contains("Appartement"))
                {
                    items.TypeNumberOfRooms = 3;
                    items.TipeBangunan = "Appartement";
                    items.JenisBangunan = "ANGK";
                } else
                {
                    await Task.Delay(500);
                    continue;
                }

                var Reference = await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_district').querySelectorAll('.container-container')[0].querySelectorAll('.col-md-12')[0].querySelectorAll('p')[0].textContent");
                var IdListing = await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_district').querySelectorAll('.container-container')[0].querySelectorAll('.col-md-12')[0].querySelectorAll('p')[1].textContent");

                var IsSai = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelector('#section_image').querySelectorAll('.price-contain p')).filter(p=>p.textContent==\"sai\")");

                var RoomsCount = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelectorAll('#section_image .basic-infos .row div p b')).filter(p=>p.textContent == \"pièce(s)\").map(m=>m.parentNode.textContent).filter(e=>new RegExp(/^([0-9]+)\\spièce/g).test(e))");
                var RoomsCount2 = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelectorAll('#section_image .basic-infos .row div p b')).filter(p=>p.textContent == \" pièce(s)\").map(m=>m.parentNode.textContent).filter(e=>new RegExp(/^([0-9]+)\\spièce/g).test(e))");
                var RoomsCount3 = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelectorAll('#section_image .basic-infos .row div p b')).filter(p=>p.textContent == \" pièce\").map(m=>m.parentNode.textContent).filter(e=>new RegExp(/^([0-9]+)\\spièce/g).test(e))");

                // Three label spellings are tried in turn; -1 marks a failed read so the next
                // spelling is tried.
                var Index = RoomsCount.ConvertTo<int>(-1);
                if (Index == -1) Index = RoomsCount2 .ConvertTo<int>(-1);
                if (Index == -1) Index = RoomsCount3.ConvertTo<int>(-1);

                // RoomsCount is taken from this read of the first bold value in the main document,
                // not from the frame.
                int sai = (await WaitAndExecuteScript("document.querySelector(\"#section_image div.basic-infos div.row div p b\").textContent.trim()")).ConvertTo<int>();
                
                Console.WriteLine("REF: " + sai + " : " + Index);


                await WaitAndExecuteScript(@"Array.from(document.querySelector('#box_equipments').querySelectorAll('li')).filter(e => new RegExp(/WC/g).test(e.textContent))");
                // Trimmed paragraphs that look like an area or a room count are kept, reversed and
                // tagged with their first number, e.g. "3 pièces" becomes "PC:3" and "75,5 m²"
                // becomes "M:75".
                var ListData = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelector('#section_image .row .container-container').querySelectorAll('div p'))" +
                    ".map(m=>m.textContent.replace(/^\\s+|\\s+$/g,''))" +
                    ".filter(e=>new RegExp(/^([0-9]+)([.,\\s0-9]+)m[²2]$/g).test(e) || new RegExp(/^([0-9]+)\\spièce/g).test(e))" +
                    $".reverse() " +
                    $".map(e=>(new RegExp(/^([0-9]+)\\spièce/g).test(e)?'PC:':'M:')+e.match(/[0-9]+/g)[0])");
                var DataSize = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelector('#section_image .row .container-container').querySelectorAll('div p'))" +
                    ".map(m=>m.textContent.replace(/^\\s+|\\s+$/g,''))" +
                    ".filter(e=>new RegExp(/^([0-9]+)([.,\\s0-9]+)m[²2]$/g).test(e) || new RegExp(/^([0-9]+)\\spièce/g).test(e))" +
                    $".reverse() " +
                    $".map(e=>(new RegExp(/^([0-9]+)\\spièce/g).test(e)?'PC:':'M:')+e.match(/[0-9]+/g)[0])");

                // Keeps the plan paragraphs whose text is an area or a room-count line, as plain
                // strings.
                var ContainerPlan = await cwv2frame.ExecuteScriptAsync($"Array.from(document.querySelector('#box_plans').querySelectorAll('p')).filter(e => new RegExp(/^([0-9]+)([.,\\s0-9]+)m[²2]$/g).test(e.textContent) || new RegExp(/^([0-9]+)[\\s]pièces\\á\\suivre$/g).test(e.textContent)).map(e=>e.textContent)");

                // Coordinates come from the map section's data attributes; only the text before an
                // '@' is kept, and without an '@' the field is empty.
                var LON = (await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_map').dataset.lon")).ConvertTo<string>("");
                var LAT = (await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_map').dataset.lat")).ConvertTo<string>("");
                var BedroomContainer = await cwv2frame.ExecuteScriptAsync("Array.from(document.querySelector('#box_equipments').querySelectorAll('li')).filter(e => new RegExp(/chambre/g).test(e.textContent)).map(e=>e.textContent)[0]");
                var BathroomContainer = await cwv2frame.ExecuteScriptAsync("Array.from(document.querySelector('#box_equipments').querySelectorAll('li')).filter(e => new RegExp(/salle/g).test(e.textContent)).map(e=>e.textContent)[0]");
                var picload = (await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_image img').src")).ConvertTo<string>("NODATA");
                var DescriptionHtml = (await cwv2frame.ExecuteScriptAsync("document.querySelector('#section_description').innerHTML")).ConvertTo<string>("");

                _Utility.Log($"Index:>: {Index}.");

                items.Source = "Century21.fr";
                items.Alamat = Address.ConvertTo<string>();
                items.Judul = Titre.ConvertTo<string>();
                items.Reference = Reference.ConvertTo<string>();
                items.IdListing = IdListing.ConvertTo<string>();

                items.IsAvailable = IsSai.ConvertTo<string>().Equals("0");
                items.RoomsCount = sai;
                items.Landsize = ContainerPlan.ConvertTo<string>().NumberFormat();
                items.Buildingsize = ListData.ConvertTo<string>().NumberFormat();
                // The address is split on '/': the second part becomes Street and Area, the first
                // becomes City, with non-breaking spaces replaced by spaces, e.g. "Lyon / Rue X"
                // gives City "Lyon" and Street "Rue X".
                items.Street = (Address.ConvertTo<string>("/").Contains("/") ? Address.ConvertTo<string>("/").Split('/')[1].Trim().Replace("\u00A0", " ") : "") ;
                items.Area = (Address.ConvertTo<string>("/").Contains("/") ? Address.ConvertTo<string>("/").Split('/')[1].Trim().Replace("\u00A0", " ") : "") ;
                items.City = (Address.ConvertTo<string>("/").Contains("/") ? Address.ConvertTo<string>("/").Split('/')[0].Trim().Replace("\u00A0", " ") : "") ;
                items.Longitude = LON.Contains("@") ? LON.Split('@')[0] : "";
                items.Latitude = LAT.Contains("@") ? LAT.Split('@')[0] : "";

                // Bedroom, bathroom and price texts are trimmed, their digits converted to Latin
                // numerals, then passed through NumberFormat.
                items.Bedrooms = BedroomContainer.ConvertTo<string>("").Trim().ToLatinNumber().NumberFormat();
                items.Bathrooom = BathroomContainer.ConvertTo<string>("").Trim().ToLatinNumber().NumberFormat();
                items.Harga = PriceText.ConvertTo<string>("").Trim().ToLatinNumber().NumberFormat();
                items.Image = picload;
                items.DetailPage = item.Url;
                // The description HTML is decoded first and the decoded text is then passed
                // through _Utility.Deok.
                items.Deskripsi = _Utility.Deok( HTMLDecode(DescriptionHtml));

                if (picload.ConvertTo<string>().Length > 0 && picload.ConvertTo<string>("NODATA").Equals("NODATA"))
                {
                    Result.AddItem(items);
                    AdvanceProgressBar();
                    continue;
                }

                // Half-second pause before storing the row and advancing progress; the branch
                // above stores without it.
                await Task.Delay(500);
                Result.AddItem(items);
                AdvanceProgressBar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
