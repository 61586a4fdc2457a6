/*
 * Downloads result pages through the proxy that Harness installs, so the site addresses are
 * answered by the server it starts on the loopback. The tests then check what KATSearchPage reads
 * from that HTML: a row's fields, and the page number, term and neighbour links.
 */
using Xunit;

namespace KAT_Browser.Tests
{
    public class KATSearchPageTests
    {
        /// <summary>
        /// Each test parses into its own page object, so no parsed state carries from one test to
        /// the next.
        /// </summary>
        static KATSearchPage Load(string address)
        {
            KATSearchPage page = new KATSearchPage();
            page.LoadPage(Harness.Download(address));
            return page;
        }

        [Fact]
        public void TorrentReadsWhatARowShows()
        {
            // Index 1 is the second row of page 1. Size and Age are compared as the text the row
            // shows, while Seeders and Leechers are compared as numbers.
            Torrent torrent = Load("http://kat.ph/usearch/dvd/1/").Torrents[1];
            Assert.Equal("Garden Birds of Europe & Africa DVD9", torrent.Name);
            Assert.Equal("7.95 GB", torrent.Size);
            Assert.Equal("1 week", torrent.Age);
            Assert.Equal(87, torrent.Seeders);
            Assert.Equal(12, torrent.Leechers);
            Assert.Equal("http://torcache.net/torrent/B1EDB909CD5F0B96572C2D687B981B2FADB84B0D.torrent?title=[kat.ph]garden.birds.of.europe.africa.dvd9", torrent.TorrentFileLink);
        }

        [Fact]
        public void PageNumberLinksAndTermComeFromThePage()
        {
            // Page 2 has a page on either side, so both of its neighbour links are plain numbered
            // page addresses.
            KATSearchPage middle = Load("http://kat.ph/usearch/dvd/2/");
            Assert.Equal(2, middle.PageNumber);
            Assert.Equal("dvd", middle.SearchTerm);
            Assert.Equal("http://kat.ph/usearch/dvd/3/", middle.NextPageLink);
            Assert.Equal("http://kat.ph/usearch/dvd/1/", middle.PreviousPageLink);

            // Page 1 has no button for page 0, so its previous link is the term's base address.
            KATSearchPage first = Load("http://kat.ph/usearch/old%20harbour/1/");
            // The term is kept as it is escaped in the address, "%20" included, and is not decoded
            // to a space.
            Assert.Equal("old%20harbour", first.SearchTerm);
            Assert.Equal("http://kat.ph/usearch/old%20harbour/", first.PreviousPageLink);

            // The address for page 4 gives a page that has no result rows.
            KATSearchPage pastTheLast = Load("http://kat.ph/usearch/dvd/4/");
            Assert.False(pastTheLast.HasTorrents);
        }
    }
}
