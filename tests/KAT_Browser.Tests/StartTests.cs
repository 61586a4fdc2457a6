/*
 * Checks what the main form keeps from one start to the next, and its preview toggle. Closing
 * saves the search term and window bounds to the settings, and a new form brings them back; the
 * toggle button opens and collapses the preview pane.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static KAT_Browser.Tests.Harness;

namespace KAT_Browser.Tests
{
    public class StartTests
    {
        [Fact]
        public void ClosingSavesTheSearchTermAndBoundsThatTheNextStartBringsBack()
        {
            Rectangle bounds = new Rectangle(40, 50, 900, 600);
            using (MainForm form = ShowMainForm())
            {
                Find<TextBox>(form, "txtSearchTerm").Text = "harbour";
                form.Bounds = bounds;
                form.Close();
            }
            // Reload reads the stored settings back, so the second form sees only what closing
            // saved.
            Properties.Settings.Default.Reload();

            using (MainForm form = ShowMainForm())
            {
                Assert.Equal("harbour", Find<TextBox>(form, "txtSearchTerm").Text);
                Assert.Equal(bounds, form.Bounds);
            }
        }

        [Fact]
        public void PreviewToggleOpensAndClosesThePane()
        {
            using (MainForm form = ShowMainForm())
            {
                SplitContainer split = Find<SplitContainer>(form, "splitContainer");
                Control toggle = Find<Control>(form, "btnTogglePreview");
                Click(toggle);
                Assert.False(split.Panel2Collapsed);
                // While the pane is open, the toggle shows ">".
                Assert.Equal(">", toggle.Text);
                Click(toggle);
                Assert.True(split.Panel2Collapsed);
            }
        }
    }
}
