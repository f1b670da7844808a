namespace AccountsProj.Accounts
{
    partial class frmCustSuppIndex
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustSuppIndex));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ssCustSuppIndex = new System.Windows.Forms.StatusStrip();
            this.sslCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsCustSuppIndex = new WinControls.WinToolStripIndex(this.components);
            this.tvCustSuppIndex = new System.Windows.Forms.TreeView();
            this.gcCustSuppIndex = new DevExpress.XtraGrid.GridControl();
            this.gvCustSuppIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.radialMenu1 = new DevExpress.XtraBars.Ribbon.RadialMenu(this.components);
            this.btnMenuAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuLedger = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.cbRepresentative = new WinControls.WinCheckedComboBoxEdit();
            this.ssCustSuppIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustSuppIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSuppIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRepresentative.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "User-Group-icon.png");
            // 
            // ssCustSuppIndex
            // 
            this.ssCustSuppIndex.AutoSize = false;
            this.ssCustSuppIndex.Dock = System.Windows.Forms.DockStyle.None;
            this.ssCustSuppIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sslCount});
            this.ssCustSuppIndex.Location = new System.Drawing.Point(0, 516);
            this.ssCustSuppIndex.Name = "ssCustSuppIndex";
            this.ssCustSuppIndex.Size = new System.Drawing.Size(1193, 25);
            this.ssCustSuppIndex.TabIndex = 3;
            this.ssCustSuppIndex.Text = "statusStrip1";
            // 
            // sslCount
            // 
            this.sslCount.Name = "sslCount";
            this.sslCount.Size = new System.Drawing.Size(118, 20);
            this.sslCount.Text = "toolStripStatusLabel1";
            // 
            // tsCustSuppIndex
            // 
            this.tsCustSuppIndex.Location = new System.Drawing.Point(0, 0);
            this.tsCustSuppIndex.Name = "tsCustSuppIndex";
            this.tsCustSuppIndex.Size = new System.Drawing.Size(1193, 38);
            this.tsCustSuppIndex.TabIndex = 2;
            this.tsCustSuppIndex.Text = "winToolStripIndex1";
            this.tsCustSuppIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCustSuppIndex_ItemClicked);
            // 
            // tvCustSuppIndex
            // 
            this.tvCustSuppIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvCustSuppIndex.ImageIndex = 0;
            this.tvCustSuppIndex.ImageList = this.imageList1;
            this.tvCustSuppIndex.Location = new System.Drawing.Point(0, 0);
            this.tvCustSuppIndex.Name = "tvCustSuppIndex";
            this.tvCustSuppIndex.SelectedImageIndex = 0;
            this.tvCustSuppIndex.Size = new System.Drawing.Size(319, 506);
            this.tvCustSuppIndex.TabIndex = 1;
            this.tvCustSuppIndex.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCustSuppIndex_AfterSelect);
            // 
            // gcCustSuppIndex
            // 
            this.gcCustSuppIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcCustSuppIndex.Location = new System.Drawing.Point(329, 0);
            this.gcCustSuppIndex.MainView = this.gvCustSuppIndex;
            this.gcCustSuppIndex.Name = "gcCustSuppIndex";
            this.gcCustSuppIndex.Size = new System.Drawing.Size(864, 506);
            this.gcCustSuppIndex.TabIndex = 4;
            this.gcCustSuppIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustSuppIndex});
            this.gcCustSuppIndex.DoubleClick += new System.EventHandler(this.gcCustSuppIndex_DoubleClick);
            this.gcCustSuppIndex.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gcCustSuppIndex_MouseClick);
            // 
            // gvCustSuppIndex
            // 
            this.gvCustSuppIndex.GridControl = this.gcCustSuppIndex;
            this.gvCustSuppIndex.Name = "gvCustSuppIndex";
            this.gvCustSuppIndex.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvCustSuppIndex_CalcRowHeight);
            // 
            // radialMenu1
            // 
            this.radialMenu1.Glyph = ((System.Drawing.Image)(resources.GetObject("radialMenu1.Glyph")));
            this.radialMenu1.InnerRadius = 15;
            this.radialMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuLedger),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.radialMenu1.Manager = this.barManager1;
            this.radialMenu1.Name = "radialMenu1";
            // 
            // btnMenuAdd
            // 
            this.radialMenu1.SetAutoSize(this.btnMenuAdd, DevExpress.XtraBars.Ribbon.RadialMenuContainerItemAutoSize.None);
            this.btnMenuAdd.Caption = "Add";
            this.btnMenuAdd.Id = 0;
            this.btnMenuAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuAdd.ImageOptions.Image")));
            this.btnMenuAdd.Name = "btnMenuAdd";
            this.btnMenuAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuAdd_ItemClick);
            // 
            // btnMenuEdit
            // 
            this.radialMenu1.SetAutoSize(this.btnMenuEdit, DevExpress.XtraBars.Ribbon.RadialMenuContainerItemAutoSize.None);
            this.btnMenuEdit.Caption = "Edit";
            this.btnMenuEdit.Id = 1;
            this.btnMenuEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuEdit.ImageOptions.Image")));
            this.btnMenuEdit.Name = "btnMenuEdit";
            this.btnMenuEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuEdit_ItemClick);
            // 
            // btnMenuDelete
            // 
            this.radialMenu1.SetAutoSize(this.btnMenuDelete, DevExpress.XtraBars.Ribbon.RadialMenuContainerItemAutoSize.None);
            this.btnMenuDelete.Caption = "Delete";
            this.btnMenuDelete.Id = 2;
            this.btnMenuDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuDelete.ImageOptions.Image")));
            this.btnMenuDelete.Name = "btnMenuDelete";
            this.btnMenuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuDelete_ItemClick);
            // 
            // btnMenuLedger
            // 
            this.radialMenu1.SetAutoSize(this.btnMenuLedger, DevExpress.XtraBars.Ribbon.RadialMenuContainerItemAutoSize.None);
            this.btnMenuLedger.Caption = "Ledger";
            this.btnMenuLedger.Id = 3;
            this.btnMenuLedger.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuLedger.ImageOptions.Image")));
            this.btnMenuLedger.Name = "btnMenuLedger";
            this.btnMenuLedger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuLedger_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Payment";
            this.barButtonItem1.Id = 9;
            this.barButtonItem1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem1.ImageOptions.Image")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Receipt";
            this.barButtonItem2.Id = 11;
            this.barButtonItem2.ImageOptions.Image = global::AccountsProj.Properties.Resources.Receive_Cash_32;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnMenuAdd,
            this.btnMenuEdit,
            this.btnMenuDelete,
            this.btnMenuLedger,
            this.barButtonItem1,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 12;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1193, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 579);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1193, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 579);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1193, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 579);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ssCustSuppIndex);
            this.layoutControl1.Controls.Add(this.gcCustSuppIndex);
            this.layoutControl1.Controls.Add(this.tvCustSuppIndex);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 38);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1248, 331, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1193, 541);
            this.layoutControl1.TabIndex = 9;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.splitterItem1,
            this.splitterItem2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1193, 541);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tvCustSuppIndex;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(319, 506);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcCustSuppIndex;
            this.layoutControlItem2.Location = new System.Drawing.Point(329, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(864, 506);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ssCustSuppIndex;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 516);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem3.Size = new System.Drawing.Size(1193, 25);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(319, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 506);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(0, 506);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(1193, 10);
            // 
            // cbRepresentative
            // 
            this.cbRepresentative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRepresentative.EditValue = "Representative";
            this.cbRepresentative.Label = "Representative";
            this.cbRepresentative.LabelArabic = "مندوب";
            this.cbRepresentative.Location = new System.Drawing.Point(1053, 9);
            this.cbRepresentative.MenuManager = this.barManager1;
            this.cbRepresentative.Name = "cbRepresentative";
            this.cbRepresentative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbRepresentative.Size = new System.Drawing.Size(128, 20);
            this.cbRepresentative.TabIndex = 14;
            // 
            // frmCustSuppIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1193, 579);
            this.Controls.Add(this.cbRepresentative);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.tsCustSuppIndex);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmCustSuppIndex";
            this.Text = "Supp. List";
            this.Load += new System.EventHandler(this.CustSuppIndex_Load);
            this.ssCustSuppIndex.ResumeLayout(false);
            this.ssCustSuppIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustSuppIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustSuppIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRepresentative.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TreeView tvCustSuppIndex;
        private WinControls.WinToolStripIndex tsCustSuppIndex;
        private System.Windows.Forms.StatusStrip ssCustSuppIndex;
        private System.Windows.Forms.ToolStripStatusLabel sslCount;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.GridControl gcCustSuppIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustSuppIndex;
        private DevExpress.XtraBars.Ribbon.RadialMenu radialMenu1;
        private DevExpress.XtraBars.BarButtonItem btnMenuAdd;
        private DevExpress.XtraBars.BarButtonItem btnMenuEdit;
        private DevExpress.XtraBars.BarButtonItem btnMenuDelete;
        private DevExpress.XtraBars.BarButtonItem btnMenuLedger;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private WinControls.WinCheckedComboBoxEdit cbRepresentative;
    }
}
