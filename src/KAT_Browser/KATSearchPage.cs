using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace KAT_Browser
{
    class KATSearchPage
    {
        private string _pageContent;
        private string _searchTerm;

        //Properties
        
        private Torrent[] _torrents = new Torrent[0];

        /// <summary>
        /// Current page number in search results.
        /// </summary>
        public int PageNumber { get; private set; }
        /// <summary>
        /// Link to next page of search results.
        /// </summary>
        public string NextPageLink { get; private set; }
        /// <summary>
        /// Link to previous page of search results.
        /// </summary>
        public string PreviousPageLink { get; private set; }

        //Methods

        public void LoadPage(string pageContent)
        {
            // A null pageContent throws at the Replace calls below.
            _pageContent = pageContent;

            //Strip of CR/LF pairs - wreaks havoc on our regular expressions
            _pageContent = _pageContent.Replace("\r", string.Empty);
            _pageContent = _pageContent.Replace("\n", string.Empty);

            //Set results
            SetTorrents();

            //Set properties regarding page navigation
            SetCurrentPage();
            // Must run before GetPageLink, whose fallback URL uses _searchTerm. If no term is
            // found, the previous page's term stays, or null on the first load.
            SetSearchTerm();

            // On the last page this is empty, as no button leads further.
            NextPageLink = GetPageLink(PageNumber + 1);
            // On page 1 this asks for page 0, which has no button, so the base search URL is
            // returned.
            PreviousPageLink = GetPageLink(PageNumber - 1);
        }

        private string GetPageLink(int page)
        {
            //Match the nav bar button for the given page, then copy its URL
            string expression = "\"(?<URL>/usearch/[^/]+/{0}/)\\\" class=\\\"turnoverButton siteButton bigButton\\\"\\>\\<span\\>{0}\\</span\\>";
            // Both {0} slots take the page number, so the URL path and the span text must agree:
            // page 3 needs "/usearch/term/3/" and "<span>3</span>".
            string fullExpression = string.Format(expression, page);

            Regex pageButton = new Regex(fullExpression, RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);

            Match maybe = pageButton.Match(_pageContent);

            //No Match? We're probably at page 1, and there is no "go back" button. Return the base URL.
            if (maybe.Success)
            {
                return "http://kat.ph" + maybe.Groups["URL"].Value;
            }
            else if (page > PageNumber)
            {
                return string.Empty;
            }
            else
            {
                return string.Format("http://kat.ph/usearch/{0}/", _searchTerm);
            }
        }

        private void SetCurrentPage()
        {
            //Get page from the "active" button on the bottom nav bar.
            Regex regex = new Regex("siteButton bigButton active\"\\>\\<span\\>(?<Page>\\d+)\\</span\\>", RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture);

            Match maybe = regex.Match(_pageContent);

            if (maybe.Success)
            {
                string pageNumStr = maybe.Groups["Page"].Value;

                int pageNum = 0;
                // A digit string too large for int fails to parse and leaves PageNumber at 0.
                int.TryParse(pageNumStr, out pageNum);

                PageNumber = pageNum;
            }
            else
            {
                //Assume the first page
                Debug.WriteLine("Page num parse fail");
                PageNumber = 1;
            }
        }

        private void SetSearchTerm()
        {
            //Search term is contained in a link towards the end of the document
            var match = Regex.Match(_pageContent, "http://kat\\.ph/usearch/(?<Term>[^/]+)/\\?rss=\\d+");

            if (match.Success)
                _searchTerm = match.Groups["Term"].Value;
        }

        private void SetTorrents()
        {
            //Match rows
            string expression = @"\<tr class=""(odd|even)"" id="".+?""\>.+?\</tr\>";
            // Singleline lets .+? cross tags; the lazy match ends at the first </tr>, giving one
            // match per row.
            Regex matcher = new Regex(expression, RegexOptions.ExplicitCapture | RegexOptions.Singleline);

            MatchCollection matches = matcher.Matches(_pageContent);

            //Split up the rows into torrent objects
            List<Torrent> torrents = new List<Torrent>();

            foreach(Match m in matches)
            {
                torrents.Add(new Torrent(m.Value));
            }

            // A page with no rows yields an empty array, so HasTorrents is false.
            _torrents = torrents.ToArray();
        }

        public bool HasTorrents
        {
            get
            {
                return _torrents != null && _torrents.Length > 0;
            }
        }

        public string Content
        {
            get
            {
                return _pageContent;
            }
        }

        public string SearchTerm
        {
            get
            {
                return _searchTerm;
            }
        }

        public Torrent[] Torrents
        {
            get
            {
                return _torrents;
            }
        }
    }
}
