using System.ComponentModel;
using System.Net;

namespace KAT_Browser
{
    /// <summary>
    /// Downloads the page at the address passed to RunWorkerAsync and hands its text back as the result.
    /// </summary>
    class WebPageDownloader : BackgroundWorker
    {
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            using (WebClient client = new WebClient())
            {
                e.Result = client.DownloadString(e.Argument.ToString());
            }
        }
    }
}
