namespace AccountsProj.Orders
{
    partial class frmOrder
    {
        private System.ComponentModel.IContainer components = null;
        private WinControls.WinToolStripItm tsOrder;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.TextBox tbCode;
        private System.Windows.Forms.Label lblTbCode;
        private DevExpress.XtraEditors.DateEdit dtOrderDate;
        private System.Windows.Forms.Label lblDtOrderDate;
        private System.Windows.Forms.TextBox tbClientName;
        private System.Windows.Forms.Label lblTbClientName;
        private System.Windows.Forms.TextBox tbClientPhone;
        private System.Windows.Forms.Label lblTbClientPhone;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lblTbNote;
        private System.Windows.Forms.Label lblTotalValue;
        private System.Windows.Forms.Label lblLblTotalValue;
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
            this.tsOrder = new WinControls.WinToolStripItm(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tbCode = new System.Windows.Forms.TextBox();
            this.lblTbCode = new System.Windows.Forms.Label();
            this.dtOrderDate = new DevExpress.XtraEditors.DateEdit();
            this.lblDtOrderDate = new System.Windows.Forms.Label();
            this.tbClientName = new System.Windows.Forms.TextBox();
            this.lblTbClientName = new System.Windows.Forms.Label();
            this.tbClientPhone = new System.Windows.Forms.TextBox();
            this.lblTbClientPhone = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lblTbNote = new System.Windows.Forms.Label();
            this.lblTotalValue = new System.Windows.Forms.Label();
            this.lblLblTotalValue = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnAddItems = new System.Windows.Forms.Button();
            this.gcItems = new DevExpress.XtraGrid.GridControl();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsOrder
            // 
            this.tsOrder.Location = new System.Drawing.Point(0, 0);
            this.tsOrder.Name = "tsOrder";
            this.tsOrder.Size = new System.Drawing.Size(700, 38);
            this.tsOrder.TabIndex = 0;
            this.tsOrder.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsOrder_ItemClicked);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTbCode);
            this.pnlHeader.Controls.Add(this.tbCode);
            this.pnlHeader.Controls.Add(this.lblDtOrderDate);
            this.pnlHeader.Controls.Add(this.dtOrderDate);
            this.pnlHeader.Controls.Add(this.lblTbClientName);
            this.pnlHeader.Controls.Add(this.tbClientName);
            this.pnlHeader.Controls.Add(this.lblTbClientPhone);
            this.pnlHeader.Controls.Add(this.tbClientPhone);
            this.pnlHeader.Controls.Add(this.lblTbNote);
            this.pnlHeader.Controls.Add(this.tbNote);
            this.pnlHeader.Controls.Add(this.lblLblTotalValue);
            this.pnlHeader.Controls.Add(this.lblTotalValue);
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
            // lblDtOrderDate
            // 
            this.lblDtOrderDate.AutoSize = true;
            this.lblDtOrderDate.Location = new System.Drawing.Point(338, 12);
            this.lblDtOrderDate.Name = "lblDtOrderDate";
            this.lblDtOrderDate.Text = "Date";
            // 
            // dtOrderDate
            // 
            this.dtOrderDate.Location = new System.Drawing.Point(448, 8);
            this.dtOrderDate.Name = "dtOrderDate";
            this.dtOrderDate.Size = new System.Drawing.Size(200, 20);
            this.dtOrderDate.TabIndex = 2;
            // 
            // lblTbClientName
            // 
            this.lblTbClientName.AutoSize = true;
            this.lblTbClientName.Location = new System.Drawing.Point(8, 42);
            this.lblTbClientName.Name = "lblTbClientName";
            this.lblTbClientName.Text = "Client";
            // 
            // tbClientName
            // 
            this.tbClientName.Location = new System.Drawing.Point(118, 38);
            this.tbClientName.Name = "tbClientName";
            this.tbClientName.Size = new System.Drawing.Size(200, 20);
            this.tbClientName.TabIndex = 3;
            // 
            // lblTbClientPhone
            // 
            this.lblTbClientPhone.AutoSize = true;
            this.lblTbClientPhone.Location = new System.Drawing.Point(338, 42);
            this.lblTbClientPhone.Name = "lblTbClientPhone";
            this.lblTbClientPhone.Text = "Phone";
            // 
            // tbClientPhone
            // 
            this.tbClientPhone.Location = new System.Drawing.Point(448, 38);
            this.tbClientPhone.Name = "tbClientPhone";
            this.tbClientPhone.Size = new System.Drawing.Size(200, 20);
            this.tbClientPhone.TabIndex = 4;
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
            // lblLblTotalValue
            // 
            this.lblLblTotalValue.AutoSize = true;
            this.lblLblTotalValue.Location = new System.Drawing.Point(338, 72);
            this.lblLblTotalValue.Name = "lblLblTotalValue";
            this.lblLblTotalValue.Text = "Total";
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.Location = new System.Drawing.Point(448, 68);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(200, 20);
            this.lblTotalValue.TabIndex = 6;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(8, 98);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 26);
            this.btnNew.TabIndex = 7;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnAddItems
            // 
            this.btnAddItems.Location = new System.Drawing.Point(338, 98);
            this.btnAddItems.Name = "btnAddItems";
            this.btnAddItems.Size = new System.Drawing.Size(120, 26);
            this.btnAddItems.TabIndex = 8;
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
            // frmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 472);
            this.Controls.Add(this.gcItems);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tsOrder);
            this.Name = "frmOrder";
            this.Text = "Order";
            this.Load += new System.EventHandler(this.frmOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

