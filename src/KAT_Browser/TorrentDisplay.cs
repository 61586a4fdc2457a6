using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace KAT_Browser
{
    /// <summary>
    /// One row of the results list. A click anywhere but the Download button raises Click.
    /// </summary>
    public partial class TorrentDisplay : UserControl
    {
        public TorrentDisplay(Torrent torrent)
        {
            InitializeComponent();
            Torrent = torrent;
            lblName.Text = torrent.Name;
            lblDetails.Text = "Size: " + torrent.Size + "    Age: " + torrent.Age + "    Seeders: " + torrent.Seeders + "    Leechers: " + torrent.Leechers;
        }

        public Torrent Torrent { get; private set; }
        /// <summary>
        /// The background restored when the pointer leaves the row.
        /// </summary>
        public Color MouseLeaveColor { get; set; }

        private void label_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }
        // The row's children get these too, so the row stays highlighted while the pointer is over any part of it.
        private void display_MouseEnter(object sender, EventArgs e)
        {
            BackColor = Color.Khaki;
        }
        private void display_MouseLeave(object sender, EventArgs e)
        {
            BackColor = MouseLeaveColor;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Characters that a file name can't hold are left out of the torrent's name.
            string fileName = string.Concat(Torrent.Name.Split(Path.GetInvalidFileNameChars())) + ".torrent";
            string folder = Properties.Settings.Default.TorrentDest;
            try
            {
                Directory.CreateDirectory(folder);
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(Torrent.TorrentFileLink, Path.Combine(folder, fileName));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
