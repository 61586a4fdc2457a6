using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static KAT_Browser.Tests.Harness;

namespace KAT_Browser.Tests
{
    public class SearchTests
    {
        [Fact]
        public void SearchListsTheFirstPageAndNextAndPreviousStepThroughThePreloadedPages()
        {
            using (MainForm form = ShowMainForm())
            {
                TorrentDisplay[] rows = Search(form, "dvd");
                Assert.Equal("KAT Browser - Page 1", form.Text);
                Assert.Equal(10, rows.Length);
                Assert.Equal("Old Harbour Lights DVDRip XviD", rows[0].Torrent.Name);
                Assert.Equal(Color.FromArgb(244, 241, 231), rows[0].BackColor);
                Assert.Equal(Color.FromArgb(255, 255, 255), rows[1].BackColor);

                Control next = Find<Control>(form, "btnNext"), previous = Find<Control>(form, "btnPrevious");
                WaitFor(() => next.Enabled);
                Click(next);
                Assert.Equal("KAT Browser - Page 2", form.Text);
                Assert.Equal("The Silent Lighthouse DVDRip XviD", Rows(form)[0].Torrent.Name);

                WaitFor(() => previous.Enabled);
                Click(previous);
                Assert.Equal("KAT Browser - Page 1", form.Text);
                Assert.Equal("Old Harbour Lights DVDRip XviD", Rows(form)[0].Torrent.Name);
            }
        }

        [Fact]
        public void ATwoWordTermPagesToo()
        {
            using (MainForm form = ShowMainForm())
            {
                Assert.Equal(10, Search(form, "dvd rip").Length);
                Control next = Find<Control>(form, "btnNext");
                WaitFor(() => next.Enabled);
                Click(next);
                Assert.Equal("KAT Browser - Page 2", form.Text);
                Assert.Single(Rows(form));
            }
        }

        [Fact]
        public void ATermThatMatchesNothingShowsNoResultsFound()
        {
            using (MainForm form = ShowMainForm())
            {
                Messages.Clear();
                Search(form, "zebra");
                Assert.Equal(new[] { "No Results found" }, Messages);
            }
        }

        [Fact]
        public void AnEmptySearchBoxDisablesSearch()
        {
            using (MainForm form = ShowMainForm())
            {
                Find<TextBox>(form, "txtSearchTerm").Text = string.Empty;
                Assert.False(Find<Control>(form, "btnSearch").Enabled);
            }
        }
    }
}
