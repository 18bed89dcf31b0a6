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
                Host.Until(() => result.Datas.Count == 4 && !host.Form.Session.IsProcessing && !host.Form.NextPage, 180);
                Assert.Equal(new[] { "1001", "1003", "1004", "1005" }, result.Datas.Select(r => r.IdListing));
                var first = result.Datas[0];
                Assert.Equal("Appartement 3 pièces à Paris", first.Judul);
                Assert.Equal("350000", first.Harga);
                Assert.Equal("Paris", first.City);
                Assert.Equal("Rue de Rivoli", first.Street);
                Assert.Equal("48.8566", first.Latitude);
                Assert.Equal("2", first.Bedrooms);
                Assert.Equal("https://www.century21.fr/annonces/detail.html?id=1001", first.DetailPage);
                Assert.Equal(4, Host.Run(() => host.Find<ProgressBar>("Progres").Value));
                using (var again = new Host(keepSession: true)) Assert.False(again.Form.Session.IsProcessing);
            }
        }

        [Fact]
        public void TheLimitStopsTheRunAndResetCountClearsTheProgress()
        {
            using (var host = new Host(form => SetLimit(form, "1")))
            {
                host.Plugin.Start();
                var result = Host.Run(() => host.Find<ResultView>("Result"));
                Host.Until(() => result.Datas.Count == 1 && !host.Form.Session.IsProcessing);
                Thread.Sleep(8000);
                Assert.Single(result.Datas);
                Assert.Equal(1, Host.Run(() => host.Find<ProgressBar>("Progres").Value));
                Host.Run(() => host.Plugin.ResetCount());
                Assert.Equal(0, Host.Run(() => host.Find<ProgressBar>("Progres").Value));
            }
        }

        static void SetLimit(FrmGarroRel form, string limit) => Host.Find<TextBox>(form, "LimitResults").Text = limit;

        [Fact]
        public void TheButtonStartsAScrapeAndStopsIt()
        {
            using (var host = new Host())
            {
                var button = Host.Run(() => host.Find<Button>("BtnProses"));
                Host.Run(() => button.PerformClick());
                Host.Until(() => host.Form.Session.IsProcessing);
                Assert.Equal(TranslationStrings.Current.Stop, Host.Run(() => button.Text));
                Host.Run(() => button.PerformClick());
                Assert.Equal(TranslationStrings.Current.Start, Host.Run(() => button.Text));
                var rows = Host.Run(() => host.Find<ResultView>("Result").Datas.Count);
                Thread.Sleep(8000);
                Assert.True(Host.Run(() => host.Find<ResultView>("Result").Datas.Count) <= rows + 1);
                Assert.False(host.Form.Session.IsProcessing);
            }
        }
    }
}
