namespace AccountsProj.Accounts.Representative
{
    partial class frmRepresentativeList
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ssRepresentative = new System.Windows.Forms.StatusStrip();
            this.MainCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.SubCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.gcRepresentative = new DevExpress.XtraGrid.GridControl();
            this.gvRepresentative = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tvRepresentative = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlTreeView = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.tsRepresentative = new WinControls.WinToolStripIndex(this.components);
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.ssRepresentative.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRepresentative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepresentative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvRepresentative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.ssRepresentative);
            this.layoutControl1.Controls.Add(this.gcRepresentative);
            this.layoutControl1.Controls.Add(this.tvRepresentative);
            this.layoutControl1.Location = new System.Drawing.Point(0, 45);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(470, 48, 650, 400);
            this.layoutControl1.Root = this.layoutControlMain;
            this.layoutControl1.Size = new System.Drawing.Size(841, 489);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ssRepresentative
            // 
            this.ssRepresentative.AutoSize = false;
            this.ssRepresentative.Dock = System.Windows.Forms.DockStyle.None;
            this.ssRepresentative.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainCount,
            this.SubCount});
            this.ssRepresentative.Location = new System.Drawing.Point(2, 457);
            this.ssRepresentative.Name = "ssRepresentative";
            this.ssRepresentative.Size = new System.Drawing.Size(837, 30);
            this.ssRepresentative.TabIndex = 7;
            this.ssRepresentative.Text = "statusStrip1";
            // 
            // MainCount
            // 
            this.MainCount.Name = "MainCount";
            this.MainCount.Size = new System.Drawing.Size(37, 25);
            this.MainCount.Text = "Main:";
            // 
            // SubCount
            // 
            this.SubCount.Name = "SubCount";
            this.SubCount.Size = new System.Drawing.Size(27, 25);
            this.SubCount.Text = "Sub";
            // 
            // gcRepresentative
            // 
            this.gcRepresentative.Location = new System.Drawing.Point(163, 2);
            this.gcRepresentative.MainView = this.gvRepresentative;
            this.gcRepresentative.Name = "gcRepresentative";
            this.gcRepresentative.Size = new System.Drawing.Size(676, 446);
            this.gcRepresentative.TabIndex = 5;
            this.gcRepresentative.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRepresentative});
            // 
            // gvRepresentative
            // 
            this.gvRepresentative.GridControl = this.gcRepresentative;
            this.gvRepresentative.Name = "gvRepresentative";
            // 
            // tvRepresentative
            // 
            this.tvRepresentative.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvRepresentative.Location = new System.Drawing.Point(2, 2);
            this.tvRepresentative.Name = "tvRepresentative";
            this.tvRepresentative.Size = new System.Drawing.Size(152, 446);
            this.tvRepresentative.TabIndex = 4;
            this.tvRepresentative.Click += new System.EventHandler(this.tvRepresentative_Click);
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlMain.GroupBordersVisible = false;
            this.layoutControlMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlTreeView,
            this.layoutControlGrid,
            this.layoutControlStatus,
            this.splitterItem1,
            this.splitterItem2});
            this.layoutControlMain.Name = "Root";
            this.layoutControlMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlMain.Size = new System.Drawing.Size(841, 489);
            this.layoutControlMain.TextVisible = false;
            // 
            // layoutControlTreeView
            // 
            this.layoutControlTreeView.Control = this.tvRepresentative;
            this.layoutControlTreeView.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTreeView.Name = "layoutControlTreeView";
            this.layoutControlTreeView.Size = new System.Drawing.Size(156, 450);
            this.layoutControlTreeView.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlTreeView.TextVisible = false;
            // 
            // layoutControlGrid
            // 
            this.layoutControlGrid.Control = this.gcRepresentative;
            this.layoutControlGrid.Location = new System.Drawing.Point(161, 0);
            this.layoutControlGrid.Name = "layoutControlGrid";
            this.layoutControlGrid.Size = new System.Drawing.Size(680, 450);
            this.layoutControlGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlGrid.TextVisible = false;
            // 
            // layoutControlStatus
            // 
            this.layoutControlStatus.Control = this.ssRepresentative;
            this.layoutControlStatus.Location = new System.Drawing.Point(0, 455);
            this.layoutControlStatus.Name = "layoutControlStatus";
            this.layoutControlStatus.Size = new System.Drawing.Size(841, 34);
            this.layoutControlStatus.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlStatus.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(156, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(5, 450);
            // 
            // tsRepresentative
            // 
            this.tsRepresentative.AutoSize = false;
            this.tsRepresentative.Location = new System.Drawing.Point(0, 0);
            this.tsRepresentative.Name = "tsRepresentative";
            this.tsRepresentative.Size = new System.Drawing.Size(841, 42);
            this.tsRepresentative.TabIndex = 7;
            this.tsRepresentative.Text = "winToolStripIndex1";
            this.tsRepresentative.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsRepresentative_ItemClicked);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 450);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(841, 5);
            // 
            // frmRepresentativeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 534);
            this.Controls.Add(this.tsRepresentative);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmRepresentativeList";
            this.Text = "RepresentativeList";
            this.Load += new System.EventHandler(this.frmRepresentativeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ssRepresentative.ResumeLayout(false);
            this.ssRepresentative.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRepresentative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRepresentative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvRepresentative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlMain;
        private DevExpress.XtraGrid.GridControl gcRepresentative;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRepresentative;
        private DevExpress.XtraTreeList.TreeList tvRepresentative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlTreeView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlGrid;
        private System.Windows.Forms.StatusStrip ssRepresentative;
        private System.Windows.Forms.ToolStripStatusLabel MainCount;
        private System.Windows.Forms.ToolStripStatusLabel SubCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlStatus;
        private WinControls.WinToolStripIndex tsRepresentative;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
    }
}
