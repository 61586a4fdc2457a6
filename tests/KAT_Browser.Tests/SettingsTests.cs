/*
 * Checks the settings dialog and the download button against Properties.Settings.Default. OK keeps
 * the typed folder, Cancel discards the typed text, and Download writes the row's torrent file
 * into the stored folder.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static KAT_Browser.Tests.Harness;

namespace KAT_Browser.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void OkStoresTheFolderAndCancelLeavesIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "kat-settings");
            using (MainForm form = ShowMainForm())
            {
                // The answer is set up before the click, because the dialog is modal and Click
                // does not return until it closes. Each answer stops its timer after one dialog,
                // so the second dialog needs an answer of its own.
                Answer(settings =>
                {
                    Find<TextBox>(settings, "txtTorrentDest").Text = folder;
                    Find<Button>(settings, "btnOK").PerformClick();
                });
                Click(Find<Control>(form, "btnSettings"));
                Answer(settings =>
                {
                    Find<TextBox>(settings, "txtTorrentDest").Text = "elsewhere";
                    Find<Button>(settings, "btnCancel").PerformClick();
                });
                Click(Find<Control>(form, "btnSettings"));
            }
            // Reload reads the stored settings back, so the assert sees what OK saved and not only
            // the value held in memory.
            Properties.Settings.Default.Reload();
            Assert.Equal(folder, Properties.Settings.Default.TorrentDest);
        }

        [Fact]
        public void DownloadSavesTheRowsTorrentFileIntoTheFolder()
        {
            // A new random folder, so any file found there can only have been written by this
            // test's download.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using (MainForm form = ShowMainForm())
            {
                TorrentDisplay row = Search(form, "old harbour")[0];
                Properties.Settings.Default.TorrentDest = folder;
                Click(row.Controls["btnDownload"]);
            }
            string torrent = File.ReadAllText(Path.Combine(folder, "Old Harbour Lights DVDRip XviD.torrent"));
            // The file is bencoded: the info dictionary begins with the length and then a
            // 30-character name equal to the row's name, the same name the file is saved under
            // with ".torrent" added.
            Assert.Contains("4:infod6:lengthi735387320e4:name30:Old Harbour Lights DVDRip XviD", torrent);
        }
    }
}
