/*
 * Drives the main form through searches answered by the server that Harness starts. The tests
 * check the rows, the "KAT Browser - Page N" title, the row colours and stepping with Next and
 * Previous. Harness.Hold keeps one page request waiting, so a test can fix the order in which
 * background loads finish. Tests never run in parallel, because Harness keeps its held path and
 * the Messages list in static fields.
 */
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
                // Rows alternate their backgrounds: the first row gets the colour 244, 241, 231
                // and the second white.
                Assert.Equal(Color.FromArgb(244, 241, 231), rows[0].BackColor);
                Assert.Equal(Color.White, rows[1].BackColor);

                Control next = Find<Control>(form, "btnNext"), previous = Find<Control>(form, "btnPrevious");
                WaitFor(() => next.Enabled);
                // The title has changed by the time Click returns, with no wait in between, so a
                // step shows a page that had already loaded when the button became enabled.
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
        public void SteppingOnWhileThePreviousPageLoadsStillStepsBackOnePage()
        {
            using (MainForm form = ShowMainForm())
            {
                Search(form, "dvd");
                Control next = Find<Control>(form, "btnNext"), previous = Find<Control>(form, "btnPrevious");
                WaitFor(() => next.Enabled);
                // With page 1 held, stepping to page 2 cannot get its previous page yet, but
                // stepping on to page 3 must still work. Once page 1 is let through late, Previous
                // from page 3 must still land on page 2, not on page 1.
                using (Hold("/usearch/dvd/1/"))
                {
                    Click(next);
                    WaitFor(() => next.Enabled);
                    Click(next);
                    Assert.Equal("KAT Browser - Page 3", form.Text);
                }
                WaitFor(() => previous.Enabled);
                Click(previous);
                Assert.Equal("KAT Browser - Page 2", form.Text);
            }
        }

        [Fact]
        public void ANewSearchDropsTheLastSearchsNeighbourPages()
        {
            using (MainForm form = ShowMainForm())
            {
                Control next = Find<Control>(form, "btnNext");
                Search(form, "dvd");
                WaitFor(() => next.Enabled);
                Search(form, "ukulele");
                // Next is disabled as soon as the new list appears, so the page that loaded ahead
                // for "dvd" is no longer offered.
                Assert.False(next.Enabled);

                // The new search finishes while the last one's next page is still loading.
                using (Hold("/usearch/dvd/2/"))
                {
                    // The held request for "dvd" page 2 stays pending while "dvd rip" runs. After
                    // the hold is released, Next must show the single row of "dvd rip" page 2, not
                    // the stale "dvd" page that arrived late.
                    Search(form, "dvd");
                    Search(form, "dvd rip");
                }
                WaitFor(() => next.Enabled);
                Click(next);
                Assert.Single(Rows(form));
            }
        }

        [Fact]
        public void ATwoWordTermPagesToo()
        {
            using (MainForm form = ShowMainForm())
            {
                // A term with a space still pages: its first page lists 10 rows and its second
                // page 1.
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
                // Messages was emptied just before the search, so the exact match shows that one
                // box, and only one, was shown.
                Assert.Equal(new[] { "No Results found" }, Messages);
            }
        }

        [Fact]
        public void AnEmptySearchBoxOrARunningSearchDisablesSearch()
        {
            using (MainForm form = ShowMainForm())
            {
                TextBox box = Find<TextBox>(form, "txtSearchTerm");
                Control search = Find<Control>(form, "btnSearch");
                box.Text = string.Empty;
                // Emptying the box disables Search straight away.
                Assert.False(search.Enabled);

                box.Text = "dvd";
                Click(search);
                box.Text = "dvd rip";
                // Changing the text while a search is running does not enable Search again; it
                // comes back only when the search finishes.
                Assert.False(search.Enabled);
                WaitFor(() => search.Enabled);
            }
        }
    }
}
