using System.Net;
using System.Text.RegularExpressions;

namespace KAT_Browser
{
    /// <summary>
    /// One result row of a search page.
    /// </summary>
    public class Torrent
    {
        public Torrent(string rowHtml)
        {
            Name = Text(Field(rowHtml, "class=\"normalgrey font12px plain bold\">(?<Value>.+?)</a>"));
            TorrentFileLink = WebUtility.HtmlDecode(Field(rowHtml, "title=\"Download torrent file\" href=\"(?<Value>[^\"]+)\""));
            Size = Text(Field(rowHtml, "<td class=\"nobr center\">(?<Value>.+?)</td>"));

            // After the size come the cells for files, age, seeders and leechers.
            Match cells = Regex.Match(rowHtml, "<td class=\"center\">.*?</td>\\s*<td class=\"center\">(?<Age>.*?)</td>\\s*<td class=\"green center\">(?<Seeders>\\d+)</td>\\s*<td class=\"red lasttd center\">(?<Leechers>\\d+)</td>");
            Age = Text(cells.Groups["Age"].Value);
            Seeders = int.Parse(cells.Groups["Seeders"].Value);
            Leechers = int.Parse(cells.Groups["Leechers"].Value);
        }

        public string Name { get; private set; }
        public string Size { get; private set; }
        public string Age { get; private set; }
        public int Seeders { get; private set; }
        public int Leechers { get; private set; }
        /// <summary>
        /// Address of the .torrent file.
        /// </summary>
        public string TorrentFileLink { get; private set; }

        private static string Field(string html, string expression)
        {
            return Regex.Match(html, expression).Groups["Value"].Value;
        }

        /// <summary>
        /// The text a reader sees: tags dropped, entities decoded, no-break spaces made plain.
        /// </summary>
        private static string Text(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]+>", string.Empty)).Replace('\u00A0', ' ').Trim();
        }
    }
}
