namespace AccountsProj.Accounts
{
    partial class frmAccountIndex
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripIndex tsAccountIndex;
        private System.Windows.Forms.StatusStrip ssAccountIndex;
        private System.Windows.Forms.ToolStripStatusLabel tssl;
        private System.Windows.Forms.TabControl tcAccountsLevel;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private DevExpress.XtraTreeList.TreeList treeListAccounts;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountIndex));
            this.ssAccountIndex = new System.Windows.Forms.StatusStrip();
            this.tssl = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsAccountIndex = new WinControls.WinToolStripIndex();
            this.tcAccountsLevel = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.treeListAccounts = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.radialMenu1 = new DevExpress.XtraBars.Ribbon.RadialMenu();
            this.btnMenuAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuLedger = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuReceipt = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.ssAccountIndex.SuspendLayout();
            this.tcAccountsLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ssAccountIndex
            // 
            this.ssAccountIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl});
            this.ssAccountIndex.Location = new System.Drawing.Point(0, 525);
            this.ssAccountIndex.Name = "ssAccountIndex";
            this.ssAccountIndex.Size = new System.Drawing.Size(710, 22);
            this.ssAccountIndex.TabIndex = 3;
            this.ssAccountIndex.Text = "statusStrip1";
            // 
            // tssl
            // 
            this.tssl.Name = "tssl";
            this.tssl.Size = new System.Drawing.Size(24, 17);
            this.tssl.Text = "tssl";
            // 
            // tsAccountIndex
            // 
            this.tsAccountIndex.Location = new System.Drawing.Point(0, 0);
            this.tsAccountIndex.Name = "tsAccountIndex";
            this.tsAccountIndex.Size = new System.Drawing.Size(710, 38);
            this.tsAccountIndex.TabIndex = 1;
            this.tsAccountIndex.Text = "winToolStripIndex1";
            this.tsAccountIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAccountIndex_ItemClicked);
            // 
            // tcAccountsLevel
            // 
            this.tcAccountsLevel.Controls.Add(this.tabPage1);
            this.tcAccountsLevel.Controls.Add(this.tabPage2);
            this.tcAccountsLevel.Controls.Add(this.tabPage3);
            this.tcAccountsLevel.Controls.Add(this.tabPage4);
            this.tcAccountsLevel.Controls.Add(this.tabPage5);
            this.tcAccountsLevel.Controls.Add(this.tabPage6);
            this.tcAccountsLevel.Controls.Add(this.tabPage7);
            this.tcAccountsLevel.Controls.Add(this.tabPage8);
            this.tcAccountsLevel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcAccountsLevel.Location = new System.Drawing.Point(0, 38);
            this.tcAccountsLevel.Multiline = true;
            this.tcAccountsLevel.Name = "tcAccountsLevel";
            this.tcAccountsLevel.SelectedIndex = 0;
            this.tcAccountsLevel.Size = new System.Drawing.Size(710, 27);
            this.tcAccountsLevel.TabIndex = 6;
            this.tcAccountsLevel.SelectedIndexChanged += new System.EventHandler(this.tcAccountsLevel_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage1.Font = new System.Drawing.Font("Segoe Script", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.ImageIndex = 4;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(702, 1);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(702, 1);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(702, 1);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(702, 1);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(702, 1);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(702, 1);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(702, 1);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(702, 1);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "...";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // treeListAccounts
            // 
            this.treeListAccounts.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.treeListAccounts.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.treeListAccounts.Appearance.FocusedRow.BorderColor = System.Drawing.Color.Black;
            this.treeListAccounts.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeListAccounts.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListAccounts.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.treeListAccounts.Appearance.FocusedRow.Options.UseFont = true;
            this.treeListAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListAccounts.Location = new System.Drawing.Point(0, 65);
            this.treeListAccounts.Name = "treeListAccounts";
            this.treeListAccounts.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListAccounts.OptionsClipboard.CopyNodeHierarchy = DevExpress.Utils.DefaultBoolean.True;
            this.treeListAccounts.Size = new System.Drawing.Size(710, 460);
            this.treeListAccounts.StateImageList = this.imageCollection1;
            this.treeListAccounts.TabIndex = 7;
            this.treeListAccounts.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListAccounts_GetStateImage);
            this.treeListAccounts.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListAccounts_NodeCellStyle);
            this.treeListAccounts.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListAccounts_AfterExpand);
            this.treeListAccounts.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListAccounts_CustomDrawNodeCell);
            this.treeListAccounts.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeListAccounts_PopupMenuShowing);
            this.treeListAccounts.VirtualTreeGetCellValue += new DevExpress.XtraTreeList.VirtualTreeGetCellValueEventHandler(this.treeListAccounts_VirtualTreeGetCellValue);
            this.treeListAccounts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListAccounts_MouseClick);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("bofolder_32x32.png", "images/business%20objects/bofolder_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/business%20objects/bofolder_32x32.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "bofolder_32x32.png");
            this.imageCollection1.InsertGalleryImage("statistical_32x32.png", "images/function%20library/statistical_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/function%20library/statistical_32x32.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "statistical_32x32.png");
            // 
            // radialMenu1
            // 
            this.radialMenu1.AutoExpand = true;
            this.radialMenu1.Glyph = ((System.Drawing.Image)(resources.GetObject("radialMenu1.Glyph")));
            this.radialMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuLedger),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuPayment),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnMenuReceipt)});
            this.radialMenu1.Manager = this.barManager1;
            this.radialMenu1.Name = "radialMenu1";
            // 
            // btnMenuAdd
            // 
            this.btnMenuAdd.Caption = "Add";
            this.btnMenuAdd.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMenuAdd.Glyph")));
            this.btnMenuAdd.Id = 6;
            this.btnMenuAdd.Name = "btnMenuAdd";
            this.btnMenuAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuAdd_ItemClick);
            // 
            // btnMenuEdit
            // 
            this.btnMenuEdit.Caption = "Edit";
            this.btnMenuEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMenuEdit.Glyph")));
            this.btnMenuEdit.Id = 7;
            this.btnMenuEdit.Name = "btnMenuEdit";
            this.btnMenuEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuEdit_ItemClick);
            // 
            // btnMenuDelete
            // 
            this.btnMenuDelete.Caption = "Delete";
            this.btnMenuDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMenuDelete.Glyph")));
            this.btnMenuDelete.Id = 8;
            this.btnMenuDelete.Name = "btnMenuDelete";
            this.btnMenuDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuDelete_ItemClick);
            // 
            // btnMenuLedger
            // 
            this.btnMenuLedger.Caption = "Ledger";
            this.btnMenuLedger.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMenuLedger.Glyph")));
            this.btnMenuLedger.Id = 9;
            this.btnMenuLedger.Name = "btnMenuLedger";
            this.btnMenuLedger.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuLedger_ItemClick);
            // 
            // btnMenuPayment
            // 
            this.btnMenuPayment.Caption = "Payment";
            this.btnMenuPayment.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMenuPayment.Glyph")));
            this.btnMenuPayment.Id = 10;
            this.btnMenuPayment.Name = "btnMenuPayment";
            this.btnMenuPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuPayment_ItemClick);
            // 
            // btnMenuReceipt
            // 
            this.btnMenuReceipt.Caption = "Receipt";
            this.btnMenuReceipt.Glyph = ((System.Drawing.Image)(resources.GetObject("btnMenuReceipt.Glyph")));
            this.btnMenuReceipt.Id = 11;
            this.btnMenuReceipt.Name = "btnMenuReceipt";
            this.btnMenuReceipt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMenuReceipt_ItemClick);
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
            this.btnMenuPayment,
            this.btnMenuReceipt});
            this.barManager1.MaxItemId = 12;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(710, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 547);
            this.barDockControlBottom.Size = new System.Drawing.Size(710, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 547);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(710, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 547);
            // 
            // frmAccountIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 547);
            this.Controls.Add(this.treeListAccounts);
            this.Controls.Add(this.tcAccountsLevel);
            this.Controls.Add(this.ssAccountIndex);
            this.Controls.Add(this.tsAccountIndex);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccountIndex";
            this.Text = "Chart of Account";
            this.Load += new System.EventHandler(this.frmAccountIndex_Load);
            this.ssAccountIndex.ResumeLayout(false);
            this.ssAccountIndex.PerformLayout();
            this.tcAccountsLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radialMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.Ribbon.RadialMenu radialMenu1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnMenuAdd;
        private DevExpress.XtraBars.BarButtonItem btnMenuEdit;
        private DevExpress.XtraBars.BarButtonItem btnMenuDelete;
        private DevExpress.XtraBars.BarButtonItem btnMenuLedger;
        private DevExpress.XtraBars.BarButtonItem btnMenuPayment;
        private DevExpress.XtraBars.BarButtonItem btnMenuReceipt;
    }
}
