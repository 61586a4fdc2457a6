/*
 * Runs the main window: the search box and button start a search through a PageManager, which
 * downloads result pages in the background and raises events that this form turns into a striped
 * list of TorrentDisplay rows and into enabled or disabled Previous and Next buttons. While a
 * search runs, the list is hidden behind an activity indicator and Search stays off until the page
 * manager reports the current page loaded. Clicking a row starts a separate preview fetch, and the
 * address it returns is shown in the web browser pane, which opens if collapsed. Window bounds,
 * splitter position and search term are restored from settings at start and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using KAT_Browser.Properties;

using SelnoNex.ExtendedControls;
using System.Drawing;

namespace KAT_Browser
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds the current, previous and next result pages; every page change in this form goes
        /// through it.
        /// </summary>
        private PageManager _pageManager = new PageManager();

        public MainForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes into the designed controls; a saved
            // search term replaces the designed default text.
            LoadSettings();
            SetDefaultPreviewPage();

            // No search has been started yet, so attaching the handlers here cannot miss an event.
            _pageManager.HasPreviousValueChanged += _pageManager_HasPreviousValueChanged;
            _pageManager.HasNextValueChanged += _pageManager_HasNextValueChanged;
            _pageManager.CurrentFinishedLoading += _pageManager_CurrentFinishedLoading;
        }

        private void SetDefaultPreviewPage()
        {
            // Writes a black empty page into the browser so the preview pane stays dark until a
            // preview is navigated to.
            webBrowser.Document.Write("<html style=\"background-color:black\"><body></body></html>");
        }
        private void LoadSettings()
        {
            // An empty destination falls back to a Torrents folder under the program's start
            // folder; it is stored with the other settings when the form closes.
            if (Properties.Settings.Default.TorrentDest.Length == 0)
            {
                string dest = Application.StartupPath + "\\Torrents";
                Properties.Settings.Default.TorrentDest = dest;
            }
            
            txtSearchTerm.Text = Properties.Settings.Default.SearchTerm;  
            // An empty rectangle means no layout was saved yet, so the window is centred at its
            // designed size instead of placed at the origin with no size.
            if (Properties.Settings.Default.Bounds == Rectangle.Empty)
            {
                this.CenterToScreen();
            }
            else
            {
                this.Bounds = Properties.Settings.Default.Bounds;
            }

            // Panel2 starts collapsed, so this distance only shows once the preview pane is
            // opened.
            splitContainer.SplitterDistance = Properties.Settings.Default.SplitterDistance;
        }
        /// <summary>
        /// Switches between the list-only and list-plus-preview layouts, keeping the caption arrow
        /// in step with the pane's state.
        /// </summary>
        private void TogglePreview()
        {
            if (splitContainer.Panel2Collapsed)
            {
                btnTogglePreview.Text = ">";
                splitContainer.Panel2Collapsed = false;
            }
            else
            {
                btnTogglePreview.Text = "<";
                splitContainer.Panel2Collapsed = true;
            }
        }
        private void InitializeSearch()
        {
            // Controls go off first, so a second Enter or click cannot start the busy current
            // downloader again; CurrentFinishedLoading turns them back on.
            this.SetControlStates(false);
            // Each new search starts at page 1.
            _pageManager.SetCurrentPage(txtSearchTerm.Text, 1);

        }
        /// <summary>
        /// True shows the result list and enables Search; false hides the list and shows the
        /// activity indicator in its place.
        /// </summary>
        private void SetControlStates(bool state)
        {
            btnSearch.Enabled = state;
            pnlTorrentLister.Visible = state;
            activityIndicator.Visible = !state;
            // The indicator and the list share Panel1 and the list fills it, so the indicator is
            // brought to the front to be seen.
            if (!state)
                activityIndicator.BringToFront();
        }
        private void UpdateGUI()
        {
            // Rows are stacked and added in reverse: with Dock Top the last control in the
            // collection is docked first, so torrents A, B, C pushed in that order give the array
            // C, B, A and show A at the top.
            Stack<TorrentDisplay> displays = new Stack<TorrentDisplay>();
            
            for (int i = 0; i < _pageManager.Current.Torrents.Length; i++)
            {
                Torrent torrent = _pageManager.Current.Torrents[i];
                TorrentDisplay display = new TorrentDisplay(torrent);

                // Even rows (0, 2, ...) get the cream tint and odd rows white, giving alternating
                // stripes.
                if (i % 2 == 0)
                {
                    display.BackColor = Color.FromArgb(244, 241, 231);
                }
                else
                {
                    display.BackColor = Color.White;
                }
                // Kept equal to the stripe colour, so each row keeps its own stripe rather than
                // one shared colour.
                display.MouseLeaveColor = display.BackColor;
                display.Click += display_Click;
                display.Dock = DockStyle.Top;
                displays.Push(display);
            }
            // Layout is suspended so removing and adding every row docks them in one pass.
            pnlTorrentLister.SuspendLayout();
            // The rows replaced here are disposed, which frees their handles.
            Control[] oldDisplays = new Control[pnlTorrentLister.Controls.Count];
            pnlTorrentLister.Controls.CopyTo(oldDisplays, 0);
            pnlTorrentLister.Controls.Clear();
            foreach (Control oldDisplay in oldDisplays)
                oldDisplay.Dispose();
            pnlTorrentLister.Controls.AddRange(displays.ToArray());
            pnlTorrentLister.ResumeLayout();
            string page = _pageManager.Current.PageNumber.ToString();
            this.Text = Application.ProductName + " - Page " + page;
        }

        private void btnTogglePreview_Click(object sender, EventArgs e)
        {
            TogglePreview();
        }
        private void btnSettings_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes.
            using (SettingsForm settingsForm = new SettingsForm())
                settingsForm.ShowDialog();
        }
        private void txtSearchTerm_TextChanged(object sender, EventArgs e)
        {
            // As with Enter, a visible activity indicator means a search is running, so Search stays off.
            btnSearch.Enabled = txtSearchTerm.TextLength > 0 && !activityIndicator.Visible;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyPreview lets the form see Enter before the text box; the conditions match those
            // that enable Search, and SuppressKeyPress keeps the key from reaching the text box.
            if (e.KeyCode == Keys.Return && txtSearchTerm.TextLength > 0 && !activityIndicator.Visible)
            {
                e.SuppressKeyPress = true;
                InitializeSearch();
            }
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // These values are read back by LoadSettings on the next start; Save also stores a
            // TorrentDest default set there.
            Properties.Settings.Default.Bounds = this.Bounds;
            Properties.Settings.Default.SplitterDistance = splitContainer.SplitterDistance;
            Properties.Settings.Default.SearchTerm = txtSearchTerm.Text;
            Properties.Settings.Default.Save();    
            base.OnClosing(e);
        }
        private void display_Click(object sender, EventArgs e)
        {
            // A new worker per click lets previews run side by side; the clicked row's torrent
            // name is its input.
            PreviewRetriever previewRetriever = new PreviewRetriever();
            previewRetriever.RunWorkerCompleted += new RunWorkerCompletedEventHandler(previewWorker_RunWorkerCompleted);

            TorrentDisplay display = (TorrentDisplay)sender;
            previewRetriever.RunWorkerAsync(display.Torrent.Name);
        }

        private void previewWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // The worker's result is taken as the address to show.
                webBrowser.Navigate(e.Result.ToString());
                if (splitContainer.Panel2Collapsed)
                {
                    TogglePreview();
                }
            }
            else
            {
                MessageBox.Show(e.Error.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnLink_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the site with the system's default handler; a Win32Exception, as when no
                // handler exists, is shown instead of thrown.
                Process.Start("http://kat.ph");
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Raised after the current download ends, failed or not, so the list is redrawn from
        /// whatever page Current holds and the controls come back.
        /// </summary>
        private void _pageManager_CurrentFinishedLoading(object sender, EventArgs e)
        {
            UpdateGUI();
            SetControlStates(true);
        }
        private void _pageManager_HasPreviousValueChanged(object sender, EventArgs e)
        {
            // The page manager raises this on every set, so the button follows each recheck.
            btnPrevious.Enabled = _pageManager.HasPrevious;
        }
        private void _pageManager_HasNextValueChanged(object sender, EventArgs e)
        {
            btnNext.Enabled = _pageManager.HasNext;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The cached page is loaded at once, so the list is redrawn here without waiting for
            // CurrentFinishedLoading; the button is only enabled once a finished prefetch set
            // HasPrevious.
            _pageManager.GoToPreviousPage();
            UpdateGUI();
        }
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Same as Previous: the cached next page becomes current at once and is drawn right
            // away.
            _pageManager.GoToNextPage();
            UpdateGUI();
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            InitializeSearch();
        }

    }
}
