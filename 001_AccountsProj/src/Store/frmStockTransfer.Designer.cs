namespace AccountsProj.Store
{
    partial class frmStockTransfer
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsTransfer;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblTbCode;
        private DevExpress.XtraEditors.DateEdit dtTransferDate;
        private System.Windows.Forms.Label lblDtTransferDate;
        private DevExpress.XtraEditors.LookUpEdit lueStoreFrom;
        private System.Windows.Forms.Label lblLueStoreFrom;
        private DevExpress.XtraEditors.LookUpEdit lueStoreTo;
        private System.Windows.Forms.Label lblLueStoreTo;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblTbNote;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnAddItems;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;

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
            this.tsTransfer = new WinControls.WinToolStripItm(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblTbCode = new System.Windows.Forms.Label();
            this.dtTransferDate = new DevExpress.XtraEditors.DateEdit();
            this.lblDtTransferDate = new System.Windows.Forms.Label();
            this.lueStoreFrom = new DevExpress.XtraEditors.LookUpEdit();
            this.lblLueStoreFrom = new System.Windows.Forms.Label();
            this.lueStoreTo = new DevExpress.XtraEditors.LookUpEdit();
            this.lblLueStoreTo = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblTbNote = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnAddItems = new System.Windows.Forms.Button();
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsTransfer
            // 
            this.tsTransfer.Location = new System.Drawing.Point(0, 0);
            this.tsTransfer.Name = "tsTransfer";
            this.tsTransfer.Size = new System.Drawing.Size(700, 38);
            this.tsTransfer.TabIndex = 0;
            this.tsTransfer.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTransfer_ItemClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTbCode);
            this.pnlHeader.Controls.Add(this.tbCode);
            this.pnlHeader.Controls.Add(this.lblDtTransferDate);
            this.pnlHeader.Controls.Add(this.dtTransferDate);
            this.pnlHeader.Controls.Add(this.lblLueStoreFrom);
            this.pnlHeader.Controls.Add(this.lueStoreFrom);
            this.pnlHeader.Controls.Add(this.lblLueStoreTo);
            this.pnlHeader.Controls.Add(this.lueStoreTo);
            this.pnlHeader.Controls.Add(this.lblTbNote);
            this.pnlHeader.Controls.Add(this.tbNote);
            this.pnlHeader.Controls.Add(this.btnNew);
            this.pnlHeader.Controls.Add(this.btnAddItems);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 38);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(700, 134);
            this.pnlHeader.TabIndex = 1;
            // 
            // lblTbCode
            // 
            this.lblTbCode.AutoSize = true;
            this.lblTbCode.Location = new System.Drawing.Point(8, 12);
            this.lblTbCode.Name = "lblTbCode";
            this.lblTbCode.Text = "Code";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(118, 8);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(200, 20);
            this.tbCode.TabIndex = 1;
            // 
            // lblDtTransferDate
            // 
            this.lblDtTransferDate.AutoSize = true;
            this.lblDtTransferDate.Location = new System.Drawing.Point(338, 12);
            this.lblDtTransferDate.Name = "lblDtTransferDate";
            this.lblDtTransferDate.Text = "Date";
            // 
            // dtTransferDate
            // 
            this.dtTransferDate.Location = new System.Drawing.Point(448, 8);
            this.dtTransferDate.Name = "dtTransferDate";
            this.dtTransferDate.Size = new System.Drawing.Size(200, 20);
            this.dtTransferDate.TabIndex = 2;
            // 
            // lblLueStoreFrom
            // 
            this.lblLueStoreFrom.AutoSize = true;
            this.lblLueStoreFrom.Location = new System.Drawing.Point(8, 42);
            this.lblLueStoreFrom.Name = "lblLueStoreFrom";
            this.lblLueStoreFrom.Text = "Store From";
            // 
            // lueStoreFrom
            // 
            this.lueStoreFrom.Location = new System.Drawing.Point(118, 38);
            this.lueStoreFrom.Name = "lueStoreFrom";
            this.lueStoreFrom.Size = new System.Drawing.Size(200, 20);
            this.lueStoreFrom.TabIndex = 3;
            // 
            // lblLueStoreTo
            // 
            this.lblLueStoreTo.AutoSize = true;
            this.lblLueStoreTo.Location = new System.Drawing.Point(338, 42);
            this.lblLueStoreTo.Name = "lblLueStoreTo";
            this.lblLueStoreTo.Text = "Store To";
            // 
            // lueStoreTo
            // 
            this.lueStoreTo.Location = new System.Drawing.Point(448, 38);
            this.lueStoreTo.Name = "lueStoreTo";
            this.lueStoreTo.Size = new System.Drawing.Size(200, 20);
            this.lueStoreTo.TabIndex = 4;
            // 
            // lblTbNote
            // 
            this.lblTbNote.AutoSize = true;
            this.lblTbNote.Location = new System.Drawing.Point(8, 72);
            this.lblTbNote.Name = "lblTbNote";
            this.lblTbNote.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(118, 68);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(200, 20);
            this.tbNote.TabIndex = 5;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(338, 68);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 26);
            this.btnNew.TabIndex = 6;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnAddItems
            // 
            this.btnAddItems.Location = new System.Drawing.Point(8, 98);
            this.btnAddItems.Name = "btnAddItems";
            this.btnAddItems.Size = new System.Drawing.Size(120, 26);
            this.btnAddItems.TabIndex = 7;
            this.btnAddItems.Text = "Add Items";
            this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
            // 
            // gcItems
            // 
            this.gcItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcItems.Location = new System.Drawing.Point(0, 172);
            this.gcItems.MainView = this.gvItems;
            this.gcItems.Name = "gcItems";
            this.gcItems.Size = new System.Drawing.Size(700, 300);
            this.gcItems.TabIndex = 2;
            this.gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            // 
            // gvItems
            // 
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.Name = "gvItems";
            // 
            // frmStockTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 472);
            this.Controls.Add(this.gcItems);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tsTransfer);
            this.Name = "frmStockTransfer";
            this.Text = "Stock Transfer";
            this.Load += new System.EventHandler(this.frmStockTransfer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

