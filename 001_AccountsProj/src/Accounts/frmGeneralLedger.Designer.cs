namespace AccountsProj.Accounts
{
    partial class frmGeneralLedger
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
            this.tsTeacher = new WinControls.WinToolStripReportIndex(this.components);
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtToDate = new DevExpress.XtraEditors.DateEdit();
            this.chkPreviousBalance = new DevExpress.XtraEditors.CheckEdit();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCostCenter = new DevExpress.XtraEditors.LabelControl();
            this.lkpCostCenter = new DevExpress.XtraEditors.LookUpEdit();
            this.lblCustomerSupplier = new DevExpress.XtraEditors.LabelControl();
            this.lkpCustomerSupplier = new DevExpress.XtraEditors.LookUpEdit();
            this.gcTeacher = new DevExpress.XtraGrid.GridControl();
            this.gvTeacher = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcTeacher)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTeacher)).BeginInit();
            this.SuspendLayout();
            // 
            // tsTeacher
            // 
            this.tsTeacher.Location = new System.Drawing.Point(0, 0);
            this.tsTeacher.Name = "tsTeacher";
            this.tsTeacher.Size = new System.Drawing.Size(900, 38);
            this.tsTeacher.TabIndex = 0;
            this.tsTeacher.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTeacher_ItemClicked);
            // 
            // lblFromDate
            // 
            this.lblFromDate.Location = new System.Drawing.Point(12, 48);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.Size = new System.Drawing.Size(80, 20);
            this.lblFromDate.TabIndex = 1;
            this.lblFromDate.Text = "From Date";
            // 
            // dtFromDate
            // 
            this.dtFromDate.Location = new System.Drawing.Point(95, 45);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(120, 20);
            this.dtFromDate.TabIndex = 2;
            // 
            // lblToDate
            // 
            this.lblToDate.Location = new System.Drawing.Point(230, 48);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(70, 20);
            this.lblToDate.TabIndex = 3;
            this.lblToDate.Text = "To Date";
            // 
            // dtToDate
            // 
            this.dtToDate.Location = new System.Drawing.Point(305, 45);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 4;
            // 
            // chkPreviousBalance
            // 
            this.chkPreviousBalance.Location = new System.Drawing.Point(440, 45);
            this.chkPreviousBalance.Name = "chkPreviousBalance";
            this.chkPreviousBalance.Size = new System.Drawing.Size(160, 20);
            this.chkPreviousBalance.TabIndex = 5;
            this.chkPreviousBalance.Text = "Previous Balance";
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(12, 76);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 20);
            this.lblAccount.TabIndex = 6;
            this.lblAccount.Text = "Account";
            // 
            // lkpAccount
            // 
            this.lkpAccount.Location = new System.Drawing.Point(95, 73);
            this.lkpAccount.Name = "lkpAccount";
            this.lkpAccount.Size = new System.Drawing.Size(200, 20);
            this.lkpAccount.TabIndex = 7;
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.Location = new System.Drawing.Point(305, 76);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new System.Drawing.Size(80, 20);
            this.lblCostCenter.TabIndex = 8;
            this.lblCostCenter.Text = "Cost Center";
            // 
            // lkpCostCenter
            // 
            this.lkpCostCenter.Location = new System.Drawing.Point(390, 73);
            this.lkpCostCenter.Name = "lkpCostCenter";
            this.lkpCostCenter.Size = new System.Drawing.Size(160, 20);
            this.lkpCostCenter.TabIndex = 9;
            // 
            // lblCustomerSupplier
            // 
            this.lblCustomerSupplier.Location = new System.Drawing.Point(560, 76);
            this.lblCustomerSupplier.Name = "lblCustomerSupplier";
            this.lblCustomerSupplier.Size = new System.Drawing.Size(70, 20);
            this.lblCustomerSupplier.TabIndex = 10;
            this.lblCustomerSupplier.Text = "Customer";
            // 
            // lkpCustomerSupplier
            // 
            this.lkpCustomerSupplier.Location = new System.Drawing.Point(635, 73);
            this.lkpCustomerSupplier.Name = "lkpCustomerSupplier";
            this.lkpCustomerSupplier.Size = new System.Drawing.Size(200, 20);
            this.lkpCustomerSupplier.TabIndex = 11;
            // 
            // gcTeacher
            // 
            this.gcTeacher.Location = new System.Drawing.Point(12, 104);
            this.gcTeacher.Name = "gcTeacher";
            this.gcTeacher.Size = new System.Drawing.Size(876, 456);
            this.gcTeacher.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTeacher.TabIndex = 12;
            this.gcTeacher.MainView = this.gvTeacher;
            this.gcTeacher.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTeacher});
            // 
            // gvTeacher
            // 
            this.gvTeacher.GridControl = this.gcTeacher;
            this.gvTeacher.Name = "gvTeacher";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 13;
            this.lblTotal.Text = "";
            // 
            // frmGeneralLedger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsTeacher);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.chkPreviousBalance);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lkpAccount);
            this.Controls.Add(this.lblCostCenter);
            this.Controls.Add(this.lkpCostCenter);
            this.Controls.Add(this.lblCustomerSupplier);
            this.Controls.Add(this.lkpCustomerSupplier);
            this.Controls.Add(this.gcTeacher);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmGeneralLedger";
            this.Text = "General Ledger";
            this.Load += new System.EventHandler(this.frmGeneralLedger_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGeneralLedger_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcTeacher)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTeacher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsTeacher;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit dtFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtToDate;
        private DevExpress.XtraEditors.CheckEdit chkPreviousBalance;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpAccount;
        private DevExpress.XtraEditors.LabelControl lblCostCenter;
        private DevExpress.XtraEditors.LookUpEdit lkpCostCenter;
        private DevExpress.XtraEditors.LabelControl lblCustomerSupplier;
        private DevExpress.XtraEditors.LookUpEdit lkpCustomerSupplier;
        private DevExpress.XtraGrid.GridControl gcTeacher;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTeacher;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
