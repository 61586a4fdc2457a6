/*
 * Manages three search result pages, current, previous and next, each filled by its own background
 * downloader. A search starts with SetCurrentPage; when that download completes the page is
 * parsed, the page count is taken from its links, both navigation flags are cleared, and the
 * neighbouring pages are prefetched. Each neighbour that arrives non-empty is loaded into its slot
 * and sets HasNext or HasPrevious, which raise events the form uses to enable its buttons.
 * GoToNextPage and GoToPreviousPage copy the cached neighbour into the current slot and start
 * fetching the new neighbours, replacing any worker still busy with an older fetch.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace KAT_Browser
{
    class PageManager
    {
        /// <summary>
        /// The flag events fire on every set of the matching flag, even when the value is
        /// unchanged; CurrentFinishedLoading fires after each current download that failed or
        /// returned a result.
        /// </summary>
        public event EventHandler HasNextValueChanged;
        public event EventHandler HasPreviousValueChanged;
        public event EventHandler CurrentFinishedLoading;
       
        private bool _hasPrevious;
        private bool _hasNext;
        /// <summary>
        /// Highest page number seen in the current search's links; it is only recomputed when a
        /// search result arrives, not when paging through cached pages.
        /// </summary>
        private int _maxPages = 1;

        /// <summary>
        /// Slots hold parsed pages; navigation copies content between them with LoadPage rather
        /// than swapping the objects.
        /// </summary>
        private KATSearchPage _nextPage = new KATSearchPage();
        private KATSearchPage _previousPage = new KATSearchPage();
        private KATSearchPage _currentPage = new KATSearchPage();

        /// <summary>
        /// One worker per slot, so the three downloads can run at the same time.
        /// </summary>
        private WebPageDownloader _nextDownloader = new WebPageDownloader();
        private WebPageDownloader _previousDownloader = new WebPageDownloader();
        private WebPageDownloader _currentDownloader = new WebPageDownloader();

        /// <summary>
        /// The escaped term and the page number fill the two slots, e.g. dvd and 2 give a path
        /// ending /usearch/dvd/2/.
        /// </summary>
        private static readonly string _SEARCH_FORMAT = "http://kat.ph/usearch/{0}/{1}/";

        public PageManager()
        {
            // Handlers are attached once here; ResetNearPages re-attaches them to replacement
            // workers.
            _nextDownloader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_nextDownloader_RunWorkerCompleted);
            _previousDownloader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_previousDownloader_RunWorkerCompleted);
            _currentDownloader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_currentDownloader_RunWorkerCompleted);
        }

        private void _currentDownloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Any WebException, such as an error status from the server, is reported as no
                // results; every other error as a failed download.
                if (e.Error is WebException)
                {
                    MessageBox.Show("No Results found", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Failed to download current page. Try again later", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The event still fires on failure so the form re-enables its controls.
                OnCurrentFinishedLoading();
            }
            else if (e.Result != null)
            {
                _currentPage.LoadPage(e.Result.ToString());
                // The page count is refreshed before neighbours are fetched, since the HasNext
                // setter checks it when they arrive.
                SetMaxPages();
                // Clears the flags and replaces workers still fetching neighbours of the page
                // shown before, so the two fetches below can start.
                ResetNearPages();

                string searchQuery;
                // Here neighbours are addressed by rebuilding the search address with the page
                // number plus or minus one, e.g. page 3 fetches 4 and 2; the link texts only
                // decide whether each is fetched.
                if (_currentPage.NextPageLink.Length > 0)
                {
                    searchQuery = string.Format(_SEARCH_FORMAT, _currentPage.SearchTerm, _currentPage.PageNumber + 1);
                    _nextDownloader.RunWorkerAsync(searchQuery);
                }
                if (_currentPage.PreviousPageLink.Length > 0)
                {
                    searchQuery = string.Format(_SEARCH_FORMAT, _currentPage.SearchTerm, _currentPage.PageNumber - 1);
                    _previousDownloader.RunWorkerAsync(searchQuery);
                }

                // Raised after the prefetches start, so the form redraws while the neighbours are
                // still downloading.
                OnCurrentFinishedLoading();
            }
        }
        private void _previousDownloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    string page = e.Result.ToString();
                    // Empty content clears the flag; a null result only logs and leaves the flag
                    // as ResetNearPages set it.
                    if (page.Length > 0)
                    {
                        _previousPage.LoadPage(page);
                        HasPrevious = true;
                    }
                    else
                    {
                        Debug.WriteLine("Previous page downloaded, but content is empty"); 
                        HasPrevious = false;
                    }
                }
                else Debug.WriteLine("Previous page downloaded, but content is null");

            }
            else
            {
                // On error the flag stays cleared, so Previous remains disabled.
                MessageBox.Show("Failed to download previous current page. You will not be able to go back",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void _nextDownloader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    string page = e.Result.ToString();
                    // As for the previous page, empty content clears HasNext and a null result
                    // leaves it unchanged.
                    if (page.Length > 0)
                    {
                        _nextPage.LoadPage(page);
                        HasNext = true;
                    }
                    else
                    {
                        Debug.WriteLine("Next page downloaded, but content is empty");
                        HasNext = false;
                    }
                }
            }
            else
            {
                MessageBox.Show("Failed to download next page. Try again later",
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        private void OnHasNextValueChanged()
        {
            // The handler is checked for null first, since invoking an event with no subscribers
            // would throw.
            if (HasNextValueChanged != null)
            {
                HasNextValueChanged(this, EventArgs.Empty);
            }
        }
        private void OnHasPreviousValueChanged()
        {
            if (HasPreviousValueChanged != null)
            {
                HasPreviousValueChanged(this, EventArgs.Empty);
            }
        }
        private void OnCurrentFinishedLoading()
        {
            if (CurrentFinishedLoading != null)
            {
                CurrentFinishedLoading(this, EventArgs.Empty);
            }
        }
        private void SetMaxPages()
        {
            // Finds every pagination link and keeps the highest page number, starting from 1 when
            // there is none; links to pages 2, 3 and 12 give 12.
            MatchCollection matches = Regex.Matches(_currentPage.Content, "href=\"/usearch/[^/]+/(?<Page>\\d+)/\"");
            int highestPage = 1;
            foreach (Match m in matches)
            {
                string val = m.Groups["Page"].Value;
                int num = int.Parse(val);
                if (num > highestPage) highestPage = num;
            }
            _maxPages = highestPage;
        }

        public void SetCurrentPage(string searchTerm, int pageNum)
        {
            // The term is escaped whole, so a slash, hash, question mark or percent stays in it.
            searchTerm = Uri.EscapeDataString(searchTerm);
            string search = string.Format(_SEARCH_FORMAT, searchTerm, pageNum);
            // The caller must not start another search before CurrentFinishedLoading, as MainForm
            // ensures by disabling Search and Enter while the indicator shows.
            _currentDownloader.RunWorkerAsync(search);
        }
        public void GoToNextPage()
        {
            // The cached neighbour's content is parsed again into the current slot; the form calls
            // this only while Next is enabled, so that content has already arrived.
            _currentPage.LoadPage(_nextPage.Content);
            UpdateNearPages();
        }
        public void GoToPreviousPage()
        {
            _currentPage.LoadPage(_previousPage.Content);
            UpdateNearPages();
        }

        private void UpdateNearPages()
        {
            // The flags are cleared before the fetch, so the buttons stay disabled until the new
            // neighbours arrive.
            ResetNearPages();
            // After paging, the page's own link texts are used as addresses, unlike the rebuilt
            // search address after a fresh search.
            if (_currentPage.NextPageLink.Length > 0)
            {
                _nextDownloader.RunWorkerAsync(_currentPage.NextPageLink);
            }
            if (_currentPage.PreviousPageLink.Length > 0)
            {
                _previousDownloader.RunWorkerAsync(_currentPage.PreviousPageLink);
            }
        }
        /// <summary>
        /// Clears both flags for a new current page. A neighbour fetch still running was for the
        /// page before, so its worker is left to finish unheard and a new one takes its place.
        /// </summary>
        private void ResetNearPages()
        {
            HasNext = false;
            HasPrevious = false;
            if (_nextDownloader.IsBusy)
            {
                _nextDownloader.RunWorkerCompleted -= _nextDownloader_RunWorkerCompleted;
                _nextDownloader = new WebPageDownloader();
                _nextDownloader.RunWorkerCompleted += _nextDownloader_RunWorkerCompleted;
            }
            if (_previousDownloader.IsBusy)
            {
                _previousDownloader.RunWorkerCompleted -= _previousDownloader_RunWorkerCompleted;
                _previousDownloader = new WebPageDownloader();
                _previousDownloader.RunWorkerCompleted += _previousDownloader_RunWorkerCompleted;
            }
        }

        /// <summary>
        /// Returns the current slot itself; its contents change in place on every load.
        /// </summary>
        public KATSearchPage Current
        {
            get { return _currentPage; }
        }

        public bool HasNext
        {
            get
            {
                return _hasNext;
            }
            set
            {
                // On the last known page Next is forced off whatever value is set, e.g. page 12 of
                // 12.
                if (_currentPage.PageNumber == MaxPages)
                    value = false;

                Debug.WriteLine("Current Page num:" + _currentPage.PageNumber + " MaxPage:" + MaxPages);
                _hasNext = value;
                OnHasNextValueChanged();
            }
        }
        public bool HasPrevious
        {
            get
            {
                return _hasPrevious;
            }
            set
            {
                // Page 1 has no previous page, so the flag is forced off there.
                if(_currentPage.PageNumber == 1)
                    value = false;

                _hasPrevious = value;
                OnHasPreviousValueChanged();

            }
        }
        private int MaxPages
        {
            get { return _maxPages; }
        }
    }
}
