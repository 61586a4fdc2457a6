using System;
using System.Windows.Forms;

namespace KAT_Browser
{
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
            txtTorrentDest.Text = Properties.Settings.Default.TorrentDest;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.SelectedPath = txtTorrentDest.Text;
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                    txtTorrentDest.Text = folderDialog.SelectedPath;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without this, leaving the setting as it was.
            Properties.Settings.Default.TorrentDest = txtTorrentDest.Text;
            Properties.Settings.Default.Save();
        }
    }
}
