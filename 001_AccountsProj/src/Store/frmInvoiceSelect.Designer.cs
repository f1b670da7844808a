namespace AccountsProj.Store
{
    partial class frmInvoiceSelect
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
            this.gcInvoiceSelect = new DevExpress.XtraGrid.GridControl();
            this.gvInvoiceSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSelect = new System.Windows.Forms.Button();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcInvoiceItem = new DevExpress.XtraGrid.GridControl();
            this.gvInvoiceItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.dtToDate = new WinControls.WinDateTime(this.components);
            this.dtFrom = new WinControls.WinDateTime(this.components);
            this.stbCustomer = new WinControls.WinSelectionTextbox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoiceSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoiceSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoiceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoiceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // gcInvoiceSelect
            // 
            this.gcInvoiceSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcInvoiceSelect.Location = new System.Drawing.Point(12, 12);
            this.gcInvoiceSelect.MainView = this.gvInvoiceSelect;
            this.gcInvoiceSelect.Name = "gcInvoiceSelect";
            this.gcInvoiceSelect.Size = new System.Drawing.Size(681, 223);
            this.gcInvoiceSelect.TabIndex = 0;
            this.gcInvoiceSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoiceSelect});
            // 
            // gvInvoiceSelect
            // 
            this.gvInvoiceSelect.GridControl = this.gcInvoiceSelect;
            this.gvInvoiceSelect.Name = "gvInvoiceSelect";
            this.gvInvoiceSelect.OptionsView.ShowFooter = true;
            this.gvInvoiceSelect.OptionsView.ShowGroupPanel = false;
            this.gvInvoiceSelect.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInvoiceSelect_FocusedRowChanged);
            this.gvInvoiceSelect.DoubleClick += new System.EventHandler(this.gvInvoiceSelect_DoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Image = global::AccountsProj.Properties.Resources.add;
            this.btnSelect.Location = new System.Drawing.Point(2, 2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(34, 34);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.gcInvoiceItem);
            this.layoutControl1.Controls.Add(this.gcInvoiceSelect);
            this.layoutControl1.Location = new System.Drawing.Point(-8, 62);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(705, 507);
            this.layoutControl1.TabIndex = 2;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcInvoiceItem
            // 
            this.gcInvoiceItem.Location = new System.Drawing.Point(12, 239);
            this.gcInvoiceItem.MainView = this.gvInvoiceItem;
            this.gcInvoiceItem.Name = "gcInvoiceItem";
            this.gcInvoiceItem.Size = new System.Drawing.Size(681, 256);
            this.gcInvoiceItem.TabIndex = 4;
            this.gcInvoiceItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoiceItem});
            // 
            // gvInvoiceItem
            // 
            this.gvInvoiceItem.GridControl = this.gcInvoiceItem;
            this.gvInvoiceItem.Name = "gvInvoiceItem";
            this.gvInvoiceItem.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvInvoiceItem_RowCellClick);
            this.gvInvoiceItem.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvInvoiceItem_RowStyle);
            this.gvInvoiceItem.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gvInvoiceItem_SelectionChanged);
            this.gvInvoiceItem.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvInvoiceItem_ShowingEditor);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(705, 507);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcInvoiceSelect;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(685, 227);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcInvoiceItem;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 227);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(685, 260);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "dd/MM/yyyy";
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.IsNull = false;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(106, 41);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 4;
            this.dtToDate.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.IsNull = false;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(106, 16);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 5;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // stbCustomer
            // 
            this.stbCustomer.DecmailRound = 2;
            this.stbCustomer.DelayedTextChangedTimeout = 0;
            this.stbCustomer.IsDecmailRound = false;
            this.stbCustomer.Label = "Client";
            this.stbCustomer.LabelArabic = "العميل";
            this.stbCustomer.Location = new System.Drawing.Point(387, 16);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Size = new System.Drawing.Size(119, 20);
            this.stbCustomer.TabIndex = 424;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            this.stbCustomer.TextChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(387, 41);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(120, 20);
            this.tbCode.TabIndex = 1827;
            this.tbCode.TextChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // frmInvoiceSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 562);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.stbCustomer);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.btnSelect);
            this.MinimizeBox = false;
            this.Name = "frmInvoiceSelect";
            this.Text = "Invoice Select";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoiceSelect_FormClosing);
            this.Load += new System.EventHandler(this.frmInvoiceSelect_Load);
            this.Shown += new System.EventHandler(this.frmInvoiceSelect_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoiceSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoiceSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoiceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoiceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcInvoiceSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoiceSelect;
        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gcInvoiceItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoiceItem;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private WinControls.WinDateTime dtToDate;
        private WinControls.WinDateTime dtFrom;
        private WinControls.WinSelectionTextbox stbCustomer;
        private WinControls.WinTextBox tbCode;
    }
}
