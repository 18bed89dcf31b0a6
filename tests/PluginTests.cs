/*
 * End-to-end tests that drive the plug-in through Host against the stub site and check what a user
 * would see. They cover labels, scraped rows, progress, the saved session, settings, the browser
 * and the log. Each test builds its own Host, touches controls only through Host.Run, and waits
 * for asynchronous work with Host.Until. Fixed sleeps are used only where a test proves that
 * nothing more happens afterwards.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class PluginTests
    {
        [Fact]
        public void HostLoadsThePluginWithItsLabelsTranslated()
        {
            using (var host = new Host())
            {
                // Only the start and end of the name are checked, the account code and the account
                // id.
                Assert.StartsWith("T", host.Plugin.Name());
                Assert.EndsWith("7", host.Plugin.Name());
                Assert.True(Host.Run(() => host.Plugin.PluginForm().Visible));
                Assert.Equal(TranslationStrings.Current.Start, Host.Run(() => host.Find<Button>("BtnProses").Text));
                Assert.Equal(TranslationStrings.Current.OtherOptions, Host.Run(() => host.Find<Button>("BtnOtherOptions").Text));
            }
        }

        [Fact]
        public void StartReadsTheApartmentsOfBothPagesAndSavesTheSession()
        {
            using (var host = new Host())
            {
                host.Plugin.Start();
                var result = Host.Run(() => host.Find<ResultView>("Result"));
                // The run counts as finished only when all four rows are in, the session is no
                // longer processing and no next page remains. The longer timeout covers reading
                // both pages.
                Host.Until(() => result.Datas.Count == 4 && !host.Form.Session.IsProcessing && !host.Form.NextPage, 180);
                Assert.Equal(new[] { "1001", "1003", "1004", "1005" }, result.Datas.Select(r => r.IdListing));
                var first = result.Datas[0];
                Assert.Equal("Appartement 3 pièces à Paris", first.Judul);
                Assert.Equal("350000", first.Harga);
                Assert.Equal("Paris", first.City);
                Assert.Equal("Rue de Rivoli", first.Street);
                Assert.Equal("120", first.Landsize);
                Assert.Equal("48.8566", first.Latitude);
                Assert.Equal("2", first.Bedrooms);
                Assert.Equal("https://www.century21.fr/annonces/detail.html?id=1001", first.DetailPage);
                // The progress bar counts one step per row, so four rows give a value of 4.
                Assert.Equal(4, Host.Run(() => host.Find<ProgressBar>("Progres").Value));
                // A second Host that keeps the session reads the saved file back and must not see
                // a finished run as still processing.
                using (var again = new Host(keepSession: true)) Assert.False(again.Form.Session.IsProcessing);
            }
        }

        [Fact]
        public void TheLimitStopsTheRunAndResetCountClearsTheProgress()
        {
            using (var host = new Host(form => Host.Find<TextBox>(form, "LimitResults").Text = "1"))
            {
                host.Plugin.Start();
                var result = Host.Run(() => host.Find<ResultView>("Result"));
                // With the limit at 1, the run must end after the first row.
                Host.Until(() => result.Datas.Count == 1 && !host.Form.Session.IsProcessing);
                // The sleep gives a run that ignored the limit time to add more rows before the
                // count is checked again.
                Thread.Sleep(8000);
                Assert.Single(result.Datas);
                Assert.Equal(1, Host.Run(() => host.Find<ProgressBar>("Progres").Value));
                Host.Run(() => host.Plugin.ResetCount());
                Assert.Equal(0, Host.Run(() => host.Find<ProgressBar>("Progres").Value));
            }
        }

        [Fact]
        public void TheButtonStartsAScrapeAndStopsIt()
        {
            using (var host = new Host())
            {
                var button = Host.Run(() => host.Find<Button>("BtnProses"));
                // The first click starts a run and switches the button text to Stop.
                Host.Run(() => button.PerformClick());
                Host.Until(() => host.Form.Session.IsProcessing);
                Assert.Equal(TranslationStrings.Current.Stop, Host.Run(() => button.Text));
                Host.Run(() => button.PerformClick());
                // The second click stops the run, and the text is already back to Start when the
                // click returns.
                Assert.Equal(TranslationStrings.Current.Start, Host.Run(() => button.Text));
                var rows = Host.Run(() => host.Find<ResultView>("Result").Datas.Count);
                Thread.Sleep(8000);
                // At most one more row may arrive after the stop, from a read already under way.
                Assert.True(Host.Run(() => host.Find<ResultView>("Result").Datas.Count) <= rows + 1);
                Assert.False(host.Form.Session.IsProcessing);
            }
        }
    
        static FrmIndonetworkCoIdSetting OpenSettings(Host host)
        {
            // Post queues the click without waiting for its handler to return. Until then polls
            // for the dialog to become visible.
            Host.Post(() => host.Find<Button>("BtnOtherOptions").PerformClick());
            Host.Until(() => Application.OpenForms.OfType<FrmIndonetworkCoIdSetting>().Any(f => f.Visible));
            return Host.Run(() => Application.OpenForms.OfType<FrmIndonetworkCoIdSetting>().First(f => f.Visible));
        }

        [Fact]
        public void TheSettingsDialogStoresResetsAndCatchesABadIntervalAndTheSessionIsReadBack()
        {
            using (var host = new Host())
            {
                var dialog = OpenSettings(host);
                Host.Run(() =>
                {
                    Host.Find<TextBox>(dialog, "Username").Text = "agent";
                    Host.Find<TextBox>(dialog, "Password").Text = "s3cret";
                    Host.Find<TextBox>(dialog, "IntervalListMax").Text = "9";
                    // The accept button stores the entered values into the session's config.
                    dialog.AcceptButton.PerformClick();
                });
                Host.Until(() => dialog.IsDisposed);
                var config = host.Form.Session.Config;
                Assert.Equal("agent", config.Username);
                Assert.Equal(9, config.IntervalListMax);
                // The stored password must not hold the entered plain text.
                Assert.DoesNotContain("s3cret", config.Password);
                // A fresh Host that keeps the session must read the username back from the saved
                // file.
                using (var again = new Host(keepSession: true)) Assert.Equal("agent", again.Form.Session.Config.Username);

                dialog = OpenSettings(host);
                // On reopening, the dialog shows the password in plain text again.
                Assert.Equal("s3cret", Host.Run(() => Host.Find<TextBox>(dialog, "Password").Text));
                Host.Run(() => Host.Find<TextBox>(dialog, "FilterPhoneInitial").Text = "812");
                var info = Host.Run(() => Host.Find<Label>(dialog, "FilterPhoneInitialInfo").Text);
                Assert.Contains("812", info);
                // The info label repeats the typed prefix and ends with the translated
                // phone-initial text.
                Assert.EndsWith(TranslationStrings.Current.PhoneInitial, info);

                Host.Run(() => Host.Find<Button>(dialog, "BtnReset").PerformClick());
                Assert.Equal("", Host.Run(() => Host.Find<TextBox>(dialog, "Username").Text));
                // Reset fills in the defaults: an empty username and an IntervalListMax of 5.
                Assert.Equal("5", Host.Run(() => Host.Find<TextBox>(dialog, "IntervalListMax").Text));

                Host.Run(() =>
                {
                    Host.Find<TextBox>(dialog, "IntervalListMin").Text = "one";
                    dialog.AcceptButton.PerformClick();
                });
                // A non-numeric IntervalListMin makes the accept step log a debug line with this
                // marker.
                Assert.Contains(App.DebugLines, line => line.Contains("Exception HEX:3"));
                Host.Until(() => dialog.IsDisposed);
                // The config is the same object with the old username, so the failed save left the
                // stored settings unchanged.
                Assert.Same(config, host.Form.Session.Config);
                Assert.Equal("agent", config.Username);
            }
        }

        [Fact]
        public void TheBrowserLoadsNoneOfTheBlockedUrls()
        {
            // Each case pairs a filter with the expected script result. With no filter, the ad
            // loads and its data attribute reads "loaded"; with the ad host blocked, it stays
            // null.
            foreach (var (filter, ad) in new[] { ("", "\"loaded\""), ("https://ads.example.test/*", "null") })
            {
                using (var host = new Host(form => form.Session.Config.FilterUrls = filter))
                {
                    // The page must be loaded in the browser before the script reads its data
                    // attribute.
                    Host.Until(() => host.Form.Browser.Source?.AbsolutePath == "/annonces/page-1.html");
                    Assert.Equal(ad, host.Script("document.body.dataset.ad"));
                }
            }
        }

        [Fact]
        public void ShowWaitingShowsTheIndicatorForItsSeconds()
        {
            using (var host = new Host())
            {
                var waiting = Host.Run(() => host.Find<ProgressBar>("Waiting"));
                // Two seconds of waiting: the indicator must still show after one second and be
                // gone within four.
                Host.Run(() => host.Form.ShowWaiting(2));
                Assert.True(Host.Run(() => waiting.Visible));
                Thread.Sleep(1000);
                Assert.True(Host.Run(() => waiting.Visible));
                Host.Until(() => !waiting.Visible, 4);
            }
        }

        [Fact]
        public void AddLogAddsARowAndALanguageChangeRelabelsBothForms()
        {
            using (var host = new Host())
            {
                var log = Host.Run(() => host.Find<ListView>("Log"));
                Host.Run(() => host.Form.AddLog("hello"));
                // The message text is in the fourth column of the newest log row.
                Assert.Equal("hello", Host.Run(() => log.Items[log.Items.Count - 1].SubItems[3].Text));
                var before = TranslationStrings.Current;
                // The settings form is created but never shown, which shows that a language change
                // also relabels forms that are not visible.
                using (var settings = Host.Run(() => new FrmIndonetworkCoIdSetting(host.Form.Session)))
                {
                    try
                    {
                        Host.Run(() => App.ChangeLanguage(new TranslationStrings { Start = "Mulai", ResetDefault = "Atur ulang" }));
                        Assert.Equal("Mulai", Host.Run(() => host.Find<Button>("BtnProses").Text));
                        Assert.Equal("Atur ulang", Host.Run(() => Host.Find<Button>(settings, "BtnReset").Text));
                    }
                    finally
                    {
                        // The language is restored in finally because TranslationStrings.Current
                        // is shared by all later tests.
                        Host.Run(() => App.ChangeLanguage(before));
                    }
                }
            }
        }

        [Fact]
        public void StopClosesTheFormAndEndsTheRunWithoutError()
        {
            using (var host = new Host())
            {
                host.Plugin.Start();
                Host.Until(() => host.Form.Session.IsProcessing);
                Host.Run(() => host.Plugin.Stop());
                // Stop disposes both the form and its browser.
                Assert.True(Host.Run(() => host.Form.IsDisposed && host.Form.Browser.IsDisposed));
                // The pause lets any late exception from the ended run reach Host.Errors before
                // the list is checked.
                Thread.Sleep(6000);
                Assert.Empty(Host.Errors);
            }
        }
    }
}
