namespace AppServer.Commons
{
    partial class frmPrintDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintDialog));
            this.gcPrintDialog = new DevExpress.XtraGrid.GridControl();
            this.gvPrintDialog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsPrintDialog = new WinControls.WinToolStripItm(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.TabPageReceivers = new DevExpress.XtraTab.XtraTabPage();
            this.tbEmailTo = new WinControls.WinTextBox(this.components);
            this.cbSendToCustomerSupplier = new WinControls.WinCheckBox();
            this.cbSendToEmployee = new WinControls.WinCheckBox();
            this.gcReceivers = new DevExpress.XtraGrid.GridControl();
            this.gvReceivers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnDeleteReceivers = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddReceivers = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintDialog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.TabPageInfo.SuspendLayout();
            this.TabPageReceivers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcReceivers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceivers)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPrintDialog
            // 
            this.gcPrintDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPrintDialog.Location = new System.Drawing.Point(0, 0);
            this.gcPrintDialog.MainView = this.gvPrintDialog;
            this.gcPrintDialog.Name = "gcPrintDialog";
            this.gcPrintDialog.Size = new System.Drawing.Size(726, 359);
            this.gcPrintDialog.TabIndex = 1;
            this.gcPrintDialog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrintDialog});
            // 
            // gvPrintDialog
            // 
            this.gvPrintDialog.GridControl = this.gcPrintDialog;
            this.gvPrintDialog.Name = "gvPrintDialog";
            this.gvPrintDialog.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.gvPrintDialog.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvPrintDialog.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditForm;
            this.gvPrintDialog.OptionsDetail.EnableMasterViewMode = false;
            this.gvPrintDialog.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrintDialog.OptionsEditForm.ShowOnEnterKey = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrintDialog.OptionsEditForm.ShowOnF2Key = DevExpress.Utils.DefaultBoolean.False;
            this.gvPrintDialog.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvPrintDialog_RowCellClick);
            this.gvPrintDialog.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvPrintDialog_CellValueChanged);
            this.gvPrintDialog.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvPrintDialog_RowUpdated);
            this.gvPrintDialog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPrintDialog_KeyDown);
            this.gvPrintDialog.Click += new System.EventHandler(this.gvPrintDialog_Click);
            this.gvPrintDialog.DoubleClick += new System.EventHandler(this.gvPrintDialog_DoubleClick);
            // 
            // tsPrintDialog
            // 
            this.tsPrintDialog.Location = new System.Drawing.Point(0, 0);
            this.tsPrintDialog.Name = "tsPrintDialog";
            this.tsPrintDialog.ShowNavigation = false;
            this.tsPrintDialog.Size = new System.Drawing.Size(728, 38);
            this.tsPrintDialog.TabIndex = 2;
            this.tsPrintDialog.tb_KeyDown = null;
            this.tsPrintDialog.Text = "winToolStripItm1";
            this.tsPrintDialog.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsPrintDialog_ItemClicked);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 38);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.TabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(728, 387);
            this.xtraTabControl1.TabIndex = 350;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageInfo,
            this.TabPageReceivers});
            // 
            // TabPageInfo
            // 
            this.TabPageInfo.Controls.Add(this.gcPrintDialog);
            this.TabPageInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageInfo.ImageOptions.Image")));
            this.TabPageInfo.Name = "TabPageInfo";
            this.TabPageInfo.Size = new System.Drawing.Size(726, 359);
            this.TabPageInfo.Text = "Info";
            // 
            // TabPageReceivers
            // 
            this.TabPageReceivers.Controls.Add(this.tbEmailTo);
            this.TabPageReceivers.Controls.Add(this.cbSendToCustomerSupplier);
            this.TabPageReceivers.Controls.Add(this.cbSendToEmployee);
            this.TabPageReceivers.Controls.Add(this.gcReceivers);
            this.TabPageReceivers.Controls.Add(this.btnDeleteReceivers);
            this.TabPageReceivers.Controls.Add(this.btnAddReceivers);
            this.TabPageReceivers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageReceivers.ImageOptions.Image")));
            this.TabPageReceivers.Name = "TabPageReceivers";
            this.TabPageReceivers.Size = new System.Drawing.Size(726, 359);
            this.TabPageReceivers.Text = "Receivers";
            // 
            // tbEmailTo
            // 
            this.tbEmailTo.DecmailRound = 2;
            this.tbEmailTo.DelayedTextChangedTimeout = 0;
            this.tbEmailTo.IsDecmailRound = false;
            this.tbEmailTo.Label = "Email To";
            this.tbEmailTo.LabelArabic = "أرسل الى-أيميل";
            this.tbEmailTo.Location = new System.Drawing.Point(138, 56);
            this.tbEmailTo.Multiline = true;
            this.tbEmailTo.Name = "tbEmailTo";
            this.tbEmailTo.Size = new System.Drawing.Size(383, 50);
            this.tbEmailTo.TabIndex = 11;
            // 
            // cbSendToCustomerSupplier
            // 
            this.cbSendToCustomerSupplier.AutoSize = true;
            this.cbSendToCustomerSupplier.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSendToCustomerSupplier.IsLabelTop = false;
            this.cbSendToCustomerSupplier.Label = "Send To Client";
            this.cbSendToCustomerSupplier.LabelArabic = "أرسل لعميل";
            this.cbSendToCustomerSupplier.Location = new System.Drawing.Point(315, 25);
            this.cbSendToCustomerSupplier.Name = "cbSendToCustomerSupplier";
            this.cbSendToCustomerSupplier.Size = new System.Drawing.Size(15, 14);
            this.cbSendToCustomerSupplier.TabIndex = 6;
            this.cbSendToCustomerSupplier.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSendToCustomerSupplier.UseVisualStyleBackColor = true;
            // 
            // cbSendToEmployee
            // 
            this.cbSendToEmployee.AutoSize = true;
            this.cbSendToEmployee.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSendToEmployee.IsLabelTop = false;
            this.cbSendToEmployee.Label = "Send To Employee";
            this.cbSendToEmployee.LabelArabic = "ارسل لموظف";
            this.cbSendToEmployee.Location = new System.Drawing.Point(139, 25);
            this.cbSendToEmployee.Name = "cbSendToEmployee";
            this.cbSendToEmployee.Size = new System.Drawing.Size(15, 14);
            this.cbSendToEmployee.TabIndex = 7;
            this.cbSendToEmployee.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbSendToEmployee.UseVisualStyleBackColor = true;
            // 
            // gcReceivers
            // 
            this.gcReceivers.Location = new System.Drawing.Point(7, 146);
            this.gcReceivers.MainView = this.gvReceivers;
            this.gcReceivers.Name = "gcReceivers";
            this.gcReceivers.Size = new System.Drawing.Size(712, 205);
            this.gcReceivers.TabIndex = 1;
            this.gcReceivers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReceivers});
            // 
            // gvReceivers
            // 
            this.gvReceivers.GridControl = this.gcReceivers;
            this.gvReceivers.Name = "gvReceivers";
            // 
            // btnDeleteReceivers
            // 
            this.btnDeleteReceivers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteReceivers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteReceivers.ImageOptions.Image")));
            this.btnDeleteReceivers.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnDeleteReceivers.Location = new System.Drawing.Point(43, 107);
            this.btnDeleteReceivers.Name = "btnDeleteReceivers";
            this.btnDeleteReceivers.Size = new System.Drawing.Size(30, 31);
            this.btnDeleteReceivers.TabIndex = 0;
            this.btnDeleteReceivers.Click += new System.EventHandler(this.btnDeleteReceivers_Click);
            // 
            // btnAddReceivers
            // 
            this.btnAddReceivers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddReceivers.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddReceivers.ImageOptions.Image")));
            this.btnAddReceivers.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAddReceivers.Location = new System.Drawing.Point(7, 108);
            this.btnAddReceivers.Name = "btnAddReceivers";
            this.btnAddReceivers.Size = new System.Drawing.Size(30, 31);
            this.btnAddReceivers.TabIndex = 0;
            this.btnAddReceivers.Click += new System.EventHandler(this.btnAddReceivers_Click);
            // 
            // frmPrintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 425);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsPrintDialog);
            this.Name = "frmPrintDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Dialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPrintDialog_FormClosed);
            this.Load += new System.EventHandler(this.frmPrintDialog_Load);
            this.Shown += new System.EventHandler(this.frmPrintDialog_Shown);
            this.Enter += new System.EventHandler(this.frmPrintDialog_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvPrintDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.gcPrintDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPrintDialog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.TabPageInfo.ResumeLayout(false);
            this.TabPageReceivers.ResumeLayout(false);
            this.TabPageReceivers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcReceivers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReceivers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcPrintDialog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrintDialog;
        private WinControls.WinToolStripItm tsPrintDialog;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage TabPageInfo;
        private DevExpress.XtraTab.XtraTabPage TabPageReceivers;
        private DevExpress.XtraGrid.GridControl gcReceivers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReceivers;
        private DevExpress.XtraEditors.SimpleButton btnDeleteReceivers;
        private DevExpress.XtraEditors.SimpleButton btnAddReceivers;
        private WinControls.WinCheckBox cbSendToCustomerSupplier;
        private WinControls.WinCheckBox cbSendToEmployee;
        private WinControls.WinTextBox tbEmailTo;
    }
}
