using System;
using System.ComponentModel;
using System.Net;
using System.Text.RegularExpressions;

namespace KAT_Browser
{
    /// <summary>
    /// Finds the player address of the first video that the video site lists for a torrent's name.
    /// </summary>
    class PreviewRetriever : BackgroundWorker
    {
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            string name = e.Argument.ToString();
            string results;
            using (WebClient client = new WebClient())
            {
                results = client.DownloadString("http://www.youtube.com/results?search_query=" + Uri.EscapeDataString(name));
            }

            Match video = Regex.Match(results, "href=\"/watch\\?v=(?<Id>[\\w-]{11})");
            if (!video.Success)
                throw new Exception("No preview found for " + name);

            e.Result = "http://www.youtube.com/embed/" + video.Groups["Id"].Value;
        }
    }
}
