/*
 * Drives the main form to check the preview pane: clicking a result's name sends the embedded
 * browser to a video address and opens the pane, and a name that no video matches brings up a
 * message box naming it.
 */
using System.Windows.Forms;
using Xunit;
using static KAT_Browser.Tests.Harness;

namespace KAT_Browser.Tests
{
    public class PreviewTests
    {
        [Fact]
        public void ClickingARowOpensThePaneAtItsVideo()
        {
            using (MainForm form = ShowMainForm())
            {
                TorrentDisplay row = Search(form, "harbour")[0];
                Click(row.Controls["lblName"]);
                WebBrowser browser = Find<WebBrowser>(form, "webBrowser");
                // Url can be null before any navigation has finished, so the wait checks for null
                // before comparing the text.
                WaitFor(() => browser.Url != null && browser.Url.ToString() == "http://www.youtube.com/embed/h4rb0urL1gh");
                Assert.False(Find<SplitContainer>(form, "splitContainer").Panel2Collapsed);
            }
        }

        [Fact]
        public void ANameThatNoVideoMatchesFailsNamingIt()
        {
            using (MainForm form = ShowMainForm())
            {
                // Messages is a static list shared by every test, so it is emptied before this
                // test looks for its own box.
                Messages.Clear();
                Click(Search(form, "ukulele")[0].Controls["lblName"]);
                WaitFor(() => Messages.Count > 0);
                Assert.Contains("Ukulele Basics DVD", Messages[0]);
            }
        }
    }
}
