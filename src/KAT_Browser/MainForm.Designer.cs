namespace KAT_Browser
{
    partial class MainForm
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
            this.pnlTorrentLister = new System.Windows.Forms.Panel();
            this.txtSearchTerm = new System.Windows.Forms.TextBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.activityIndicator = new SelnoNex.ExtendedControls.ActivityIndicator();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.btnTogglePreview = new SelnoNex.ExtendedControls.KATButton();
            this.btnSettings = new SelnoNex.ExtendedControls.KATButton();
            this.btnPrevious = new SelnoNex.ExtendedControls.KATButton();
            this.btnNext = new SelnoNex.ExtendedControls.KATButton();
            this.btnLink = new SelnoNex.ExtendedControls.KATButton();
            this.btnSearch = new SelnoNex.ExtendedControls.KATButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTorrentLister
            // 
            this.pnlTorrentLister.AutoScroll = true;
            this.pnlTorrentLister.BackColor = System.Drawing.Color.DimGray;
            this.pnlTorrentLister.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTorrentLister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTorrentLister.Location = new System.Drawing.Point(0, 0);
            this.pnlTorrentLister.Name = "pnlTorrentLister";
            this.pnlTorrentLister.Size = new System.Drawing.Size(1132, 625);
            this.pnlTorrentLister.TabIndex = 2;
            // 
            // txtSearchTerm
            // 
            this.txtSearchTerm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchTerm.ForeColor = System.Drawing.Color.DimGray;
            this.txtSearchTerm.Location = new System.Drawing.Point(696, 12);
            this.txtSearchTerm.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.txtSearchTerm.Name = "txtSearchTerm";
            this.txtSearchTerm.Size = new System.Drawing.Size(330, 35);
            this.txtSearchTerm.TabIndex = 3;
            this.txtSearchTerm.Text = "dvd";
            this.txtSearchTerm.TextChanged += new System.EventHandler(this.txtSearchTerm_TextChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(83)))), ((int)(((byte)(57)))));
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Location = new System.Drawing.Point(12, 56);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.DimGray;
            this.splitContainer.Panel1.Controls.Add(this.activityIndicator);
            this.splitContainer.Panel1.Controls.Add(this.pnlTorrentLister);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(65)))), ((int)(((byte)(48)))));
            this.splitContainer.Panel2.Controls.Add(this.webBrowser);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(1134, 627);
            this.splitContainer.SplitterDistance = 689;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 6;
            // 
            // activityIndicator
            // 
            this.activityIndicator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.activityIndicator.AnimateInterval = 300;
            this.activityIndicator.CircleCount = 7;
            this.activityIndicator.CircleDiameter = 10;
            this.activityIndicator.Location = new System.Drawing.Point(539, 285);
            this.activityIndicator.MovingCircleColor = System.Drawing.Color.Khaki;
            this.activityIndicator.Name = "activityIndicator";
            this.activityIndicator.Size = new System.Drawing.Size(54, 54);
            this.activityIndicator.StaticCircleColor = System.Drawing.Color.Silver;
            this.activityIndicator.TabIndex = 3;
            this.activityIndicator.Text = "activityIndicator1";
            this.activityIndicator.Visible = false;
            // 
            // webBrowser
            // 
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(94, 98);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // btnTogglePreview
            // 
            this.btnTogglePreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTogglePreview.AutoSizeImage = false;
            this.btnTogglePreview.CornerRadius = 1;
            this.btnTogglePreview.DisabledBackgroundImage = null;
            this.btnTogglePreview.Font = new System.Drawing.Font("Agency FB", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTogglePreview.Location = new System.Drawing.Point(1146, 57);
            this.btnTogglePreview.Name = "btnTogglePreview";
            this.btnTogglePreview.Size = new System.Drawing.Size(14, 627);
            this.btnTogglePreview.TabIndex = 14;
            this.btnTogglePreview.Text = "<";
            this.btnTogglePreview.Click += new System.EventHandler(this.btnTogglePreview_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.AutoSizeImage = true;
            this.btnSettings.BackgroundImage = global::KAT_Browser.Properties.Resources.Cog;
            this.btnSettings.CornerRadius = 5;
            this.btnSettings.DisabledBackgroundImage = global::KAT_Browser.Properties.Resources.Cog;
            this.btnSettings.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettings.Location = new System.Drawing.Point(12, 689);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(46, 46);
            this.btnSettings.TabIndex = 13;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.AutoSizeImage = true;
            this.btnPrevious.BackgroundImage = global::KAT_Browser.Properties.Resources.Left_Arrow;
            this.btnPrevious.CornerRadius = 5;
            this.btnPrevious.DisabledBackgroundImage = global::KAT_Browser.Properties.Resources.Left_Arrow_Disabled;
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrevious.Location = new System.Drawing.Point(1047, 689);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(46, 46);
            this.btnPrevious.TabIndex = 12;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.AutoSizeImage = true;
            this.btnNext.BackgroundImage = global::KAT_Browser.Properties.Resources.Right_Arrow;
            this.btnNext.CornerRadius = 5;
            this.btnNext.DisabledBackgroundImage = global::KAT_Browser.Properties.Resources.Right_Arrow_Disabled;
            this.btnNext.Enabled = false;
            this.btnNext.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Location = new System.Drawing.Point(1099, 689);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(46, 46);
            this.btnNext.TabIndex = 11;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLink
            // 
            this.btnLink.AutoSizeImage = false;
            this.btnLink.BackgroundImage = global::KAT_Browser.Properties.Resources.KAT_Logo_Small;
            this.btnLink.CornerRadius = 5;
            this.btnLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLink.DisabledBackgroundImage = null;
            this.btnLink.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLink.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLink.Location = new System.Drawing.Point(13, 8);
            this.btnLink.Margin = new System.Windows.Forms.Padding(0);
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new System.Drawing.Size(162, 44);
            this.btnLink.TabIndex = 10;
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.AutoSizeImage = false;
            this.btnSearch.CornerRadius = 5;
            this.btnSearch.DisabledBackgroundImage = null;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(1033, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(113, 38);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::KAT_Browser.Properties.Resources.KAT_Header;
            this.ClientSize = new System.Drawing.Size(1158, 748);
            this.Controls.Add(this.btnTogglePreview);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnLink);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.txtSearchTerm);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(660, 334);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "KAT Browser";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlTorrentLister;
        private System.Windows.Forms.TextBox txtSearchTerm;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.WebBrowser webBrowser;
        private SelnoNex.ExtendedControls.ActivityIndicator activityIndicator;
        private SelnoNex.ExtendedControls.KATButton btnSearch;
        private SelnoNex.ExtendedControls.KATButton btnLink;
        private SelnoNex.ExtendedControls.KATButton btnNext;
        private SelnoNex.ExtendedControls.KATButton btnPrevious;
        private SelnoNex.ExtendedControls.KATButton btnSettings;
        private SelnoNex.ExtendedControls.KATButton btnTogglePreview;
    }
}
