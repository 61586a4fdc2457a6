namespace KAT_Browser
{
    partial class TorrentDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.btnDownload = new SelnoNex.ExtendedControls.KATButton();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoEllipsis = true;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(6, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(560, 20);
            this.lblName.TabIndex = 0;
            this.lblName.UseMnemonic = false;
            this.lblName.Click += new System.EventHandler(this.label_Click);
            this.lblName.MouseEnter += new System.EventHandler(this.display_MouseEnter);
            this.lblName.MouseLeave += new System.EventHandler(this.display_MouseLeave);
            // 
            // lblDetails
            // 
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetails.ForeColor = System.Drawing.Color.DimGray;
            this.lblDetails.Location = new System.Drawing.Point(6, 28);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(560, 16);
            this.lblDetails.TabIndex = 1;
            this.lblDetails.Click += new System.EventHandler(this.label_Click);
            this.lblDetails.MouseEnter += new System.EventHandler(this.display_MouseEnter);
            this.lblDetails.MouseLeave += new System.EventHandler(this.display_MouseLeave);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.CornerRadius = 5;
            this.btnDownload.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDownload.Location = new System.Drawing.Point(572, 8);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 34);
            this.btnDownload.TabIndex = 2;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            this.btnDownload.MouseEnter += new System.EventHandler(this.display_MouseEnter);
            this.btnDownload.MouseLeave += new System.EventHandler(this.display_MouseLeave);
            // 
            // TorrentDisplay
            // 
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.lblName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "TorrentDisplay";
            this.Size = new System.Drawing.Size(680, 50);
            this.MouseEnter += new System.EventHandler(this.display_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.display_MouseLeave);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDetails;
        private SelnoNex.ExtendedControls.KATButton btnDownload;
    }
}
