namespace AccountsProj.Accounts
{
    partial class frmAccountsListView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountsListView));
            this.ilLargeimages = new System.Windows.Forms.ImageList(this.components);
            this.ilSmallImages = new System.Windows.Forms.ImageList(this.components);
            this.ilTreeView = new System.Windows.Forms.ImageList(this.components);
            this.ssAccountListView = new System.Windows.Forms.StatusStrip();
            this.tsAccountIndex = new WinControls.WinToolStripIndex(this.components);
            this.tvMain = new System.Windows.Forms.TreeView();
            this.lvAccounts = new WinControls.WinListView(this.components);
            this.SuspendLayout();
            // 
            // ilLargeimages
            // 
            this.ilLargeimages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilLargeimages.ImageStream")));
            this.ilLargeimages.TransparentColor = System.Drawing.Color.Transparent;
            this.ilLargeimages.Images.SetKeyName(0, "Hopstarter-Soft-Scraps-Text-Edit.ico");
            // 
            // ilSmallImages
            // 
            this.ilSmallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmallImages.ImageStream")));
            this.ilSmallImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmallImages.Images.SetKeyName(0, "Hopstarter-Soft-Scraps-Text-Edit.ico");
            // 
            // ilTreeView
            // 
            this.ilTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTreeView.ImageStream")));
            this.ilTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTreeView.Images.SetKeyName(0, "open_folder.png");
            this.ilTreeView.Images.SetKeyName(1, "closed_folder.png");
            // 
            // ssAccountListView
            // 
            this.ssAccountListView.Location = new System.Drawing.Point(0, 546);
            this.ssAccountListView.Name = "ssAccountListView";
            this.ssAccountListView.Size = new System.Drawing.Size(830, 22);
            this.ssAccountListView.TabIndex = 5;
            this.ssAccountListView.Text = "statusStrip1";
            // 
            // tsAccountIndex
            // 
            this.tsAccountIndex.Location = new System.Drawing.Point(0, 0);
            this.tsAccountIndex.Name = "tsAccountIndex";
            this.tsAccountIndex.Size = new System.Drawing.Size(830, 38);
            this.tsAccountIndex.TabIndex = 4;
            this.tsAccountIndex.Text = "winToolStripIndex1";
            this.tsAccountIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAccountIndex_ItemClicked);
            // 
            // tvMain
            // 
            this.tvMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvMain.ImageIndex = 1;
            this.tvMain.ImageList = this.ilTreeView;
            this.tvMain.Location = new System.Drawing.Point(13, 41);
            this.tvMain.Name = "tvMain";
            this.tvMain.SelectedImageIndex = 0;
            this.tvMain.Size = new System.Drawing.Size(205, 502);
            this.tvMain.TabIndex = 2;
            this.tvMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMain_AfterSelect);
            this.tvMain.Resize += new System.EventHandler(this.tvMain_Resize);
            // 
            // lvAccounts
            // 
            this.lvAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAccounts.Location = new System.Drawing.Point(224, 41);
            this.lvAccounts.Name = "lvAccounts";
            this.lvAccounts.Size = new System.Drawing.Size(594, 502);
            this.lvAccounts.TabIndex = 6;
            this.lvAccounts.UseCompatibleStateImageBehavior = false;
            this.lvAccounts.DoubleClick += new System.EventHandler(this.lvAccounts_DoubleClick);
            // 
            // frmAccountsListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 568);
            this.Controls.Add(this.lvAccounts);
            this.Controls.Add(this.ssAccountListView);
            this.Controls.Add(this.tsAccountIndex);
            this.Controls.Add(this.tvMain);
            this.Name = "frmAccountsListView";
            this.Text = "Accounts List View";
            this.MaximumSizeChanged += new System.EventHandler(this.frmAccountsListView_MaximumSizeChanged);
            this.Load += new System.EventHandler(this.frmAccountsListView_Load);
            this.SizeChanged += new System.EventHandler(this.frmAccountsListView_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ImageList ilLargeimages;
        private System.Windows.Forms.TreeView tvMain;
        private System.Windows.Forms.ImageList ilSmallImages;
        private System.Windows.Forms.ImageList ilTreeView;
        private WinControls.WinToolStripIndex tsAccountIndex;
        private System.Windows.Forms.StatusStrip ssAccountListView;
        private WinControls.WinListView lvAccounts;
    }
}
