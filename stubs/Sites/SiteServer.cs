// Stand-in for the web sites the program reads: the torrent site (kat.ph), the video site
// (www.youtube.com) and the torrent file host (torcache.net). The program reaches it through
// http_proxy, so it answers by the request's host, from the catalogues torrents.txt and videos.txt.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Sites
{
    public static class SiteServer
    {
        // name|category|size|files|age|seeders|leechers|hash
        private static readonly string[][] _torrents = Catalogue("torrents.txt");
        // id|title
        private static readonly string[][] _videos = Catalogue("videos.txt");

        static void Main(string[] args)
        {
            Start(args.Length > 0 ? int.Parse(args[0]) : 8080);
            Console.WriteLine("Answering kat.ph, www.youtube.com and torcache.net; Ctrl+C stops.");
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://+:" + port + "/");
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        private static string[][] Catalogue(string file)
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)).Select(line => line.Split('|')).ToArray();
        }

        private static void Answer(HttpListenerContext context)
        {
            Uri url = context.Request.Url;
            byte[] body = null;
            if (url.Host == "kat.ph")
            {
                Match search = Regex.Match(url.AbsolutePath, "^/usearch/(?<Term>[^/]+)/((?<Page>-?\\d+)/)?$");
                if (search.Success)
                    body = SearchPage(search.Groups["Term"].Value, search.Groups["Page"].Success ? int.Parse(search.Groups["Page"].Value) : 1);
            }
            else if (url.Host == "www.youtube.com" && url.AbsolutePath == "/results")
                body = VideoResults(context.Request.QueryString["search_query"] ?? string.Empty);
            else if (url.Host == "torcache.net")
            {
                Match file = Regex.Match(url.AbsolutePath, "^/torrent/(?<Hash>\\w+)\\.torrent$");
                string[] torrent = _torrents.FirstOrDefault(t => file.Success && t[7] == file.Groups["Hash"].Value.ToUpperInvariant());
                if (torrent != null)
                    body = TorrentFile(torrent);
            }

            context.Response.StatusCode = body == null ? 404 : 200;
            if (body != null)
                context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Ten rows a page of the torrents whose names hold every word of the term; null when none does.
        /// </summary>
        private static byte[] SearchPage(string term, int page)
        {
            string[] words = term.Split(new[] { "%20" }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToArray();
            string[][] found = _torrents.Where(t => words.All(w => t[0].IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)).ToArray();
            if (found.Length == 0)
                return null;
            page = Math.Max(page, 1);
            string marker = "(" + string.Join("|", words.Select(w => Regex.Escape(WebUtility.HtmlEncode(w)))) + ")";

            StringBuilder html = new StringBuilder("<html><head><title>" + WebUtility.HtmlEncode(string.Join(" ", words)) + " torrents</title></head><body>\n<table class=\"data\">\n");
            for (int i = (page - 1) * 10; i < found.Length && i < page * 10; i++)
            {
                string[] t = found[i];
                int id = 5530000 + Array.IndexOf(_torrents, t);
                string slug = Regex.Replace(t[0].ToLowerInvariant(), "[^a-z0-9]+", "-");
                string[] size = t[2].Split(' ');
                html.AppendFormat("<tr class=\"{0}\" id=\"torrent_{1}\">\n<td class=\"fontSize12px torrentnameCell\">\n<div class=\"iaconbox floatedRight\">\n", i % 2 == 0 ? "odd" : "even", id);
                html.AppendFormat("<a title=\"Torrent magnet link\" href=\"magnet:?xt=urn:btih:{0}&amp;dn={1}\" class=\"imagnet icon16\"></a>\n", t[7], slug.Replace('-', '+'));
                html.AppendFormat("<a title=\"Download torrent file\" href=\"http://torcache.net/torrent/{0}.torrent?title=[kat.ph]{1}\" class=\"idownload icon16\"></a>\n</div>\n", t[7], slug.Replace('-', '.'));
                html.AppendFormat("<div class=\"torrentname\">\n<a href=\"/{0}-t{1}.html\" class=\"torType filmType\"></a>\n<a href=\"/{0}-t{1}.html\" class=\"normalgrey font12px plain bold\">{2}</a>\n", slug, id,
                    Regex.Replace(WebUtility.HtmlEncode(t[0]), marker, "<strong class=\"red\">$1</strong>", RegexOptions.IgnoreCase));
                html.AppendFormat("<span class=\"font11px lightgrey block\">in <span id=\"cat_{0}\"><strong><a href=\"/{1}/\">{2}</a></strong></span></span>\n</div>\n</td>\n", id, t[1].ToLowerInvariant(), t[1]);
                html.AppendFormat("<td class=\"nobr center\">{0} <span>{1}</span></td>\n<td class=\"center\">{2}</td>\n<td class=\"center\">{3}</td>\n", size[0], size[1], t[3], t[4].Replace(" ", "&nbsp;"));
                html.AppendFormat("<td class=\"green center\">{0}</td>\n<td class=\"red lasttd center\">{1}</td>\n</tr>\n", t[5], t[6]);
            }
            html.Append("</table>\n<div class=\"pages botmarg5px floatright\">\n");
            for (int p = 1; p <= (found.Length + 9) / 10; p++)
                html.AppendFormat("<a href=\"/usearch/{0}/{1}/\" class=\"turnoverButton siteButton bigButton{2}\"><span>{1}</span></a>", term, p, p == page ? " active" : string.Empty);
            html.AppendFormat("\n</div>\n<a href=\"http://kat.ph/usearch/{0}/?rss=1\" class=\"rss\">RSS feed for this search</a>\n</body>\n</html>\n", term);
            return Encoding.UTF8.GetBytes(html.ToString());
        }

        /// <summary>
        /// The videos whose titles share a word with the query, most shared words first.
        /// </summary>
        private static byte[] VideoResults(string query)
        {
            string[] words = Words(query);
            StringBuilder html = new StringBuilder("<html><body>\n");
            var listed = _videos.Select(v => new { Id = v[0], Title = v[1], Shared = Words(v[1]).Intersect(words).Count() });
            foreach (var video in listed.Where(v => v.Shared > 0).OrderByDescending(v => v.Shared))
                html.AppendFormat("<div><a href=\"/watch?v={0}\" title=\"{1}\">{1}</a></div>\n", video.Id, WebUtility.HtmlEncode(video.Title));
            return Encoding.UTF8.GetBytes(html.Append("</body></html>\n").ToString());
        }

        private static string[] Words(string text)
        {
            return Regex.Split(text.ToLowerInvariant(), "[^a-z0-9]+").Where(w => w.Length >= 3).ToArray();
        }

        /// <summary>
        /// A bencoded torrent: announce, and info with name, length and piece length.
        /// </summary>
        private static byte[] TorrentFile(string[] torrent)
        {
            string[] size = torrent[2].Split(' ');
            long length = (long)(double.Parse(size[0], System.Globalization.CultureInfo.InvariantCulture) * Math.Pow(1024, Array.IndexOf(new[] { "B", "KB", "MB", "GB" }, size[1])));
            string announce = "udp://tracker.openbittorrent.com:80/announce";
            string name = torrent[0];
            return Encoding.UTF8.GetBytes("d8:announce" + announce.Length + ":" + announce + "4:infod6:lengthi" + length + "e4:name" + Encoding.UTF8.GetByteCount(name) + ":" + name + "12:piece lengthi262144eee");
        }
    }
}
