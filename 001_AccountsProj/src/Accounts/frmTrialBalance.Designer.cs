namespace AccountsProj.Accounts
{
    partial class frmTrialBalance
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
            this.tsTrialBalance = new WinControls.WinToolStripReportIndex(this.components);
            this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
            this.dtFromDate = new DevExpress.XtraEditors.DateEdit();
            this.lblToDate = new DevExpress.XtraEditors.LabelControl();
            this.dtToDate = new DevExpress.XtraEditors.DateEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkShowZeroAccount = new DevExpress.XtraEditors.CheckEdit();
            this.chkShowParent = new DevExpress.XtraEditors.CheckEdit();
            this.gcTrialBalance = new DevExpress.XtraGrid.GridControl();
            this.gvTrialBalance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcTrialBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrialBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // tsTrialBalance
            // 
            this.tsTrialBalance.Location = new System.Drawing.Point(0, 0);
            this.tsTrialBalance.Name = "tsTrialBalance";
            this.tsTrialBalance.Size = new System.Drawing.Size(900, 38);
            this.tsTrialBalance.TabIndex = 0;
            this.tsTrialBalance.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTrialBalance_ItemClicked);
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
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(440, 48);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(50, 20);
            this.lblType.TabIndex = 5;
            this.lblType.Text = "Report";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(495, 45);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(130, 20);
            this.cmbType.TabIndex = 6;
            // 
            // chkShowZeroAccount
            // 
            this.chkShowZeroAccount.Location = new System.Drawing.Point(95, 74);
            this.chkShowZeroAccount.Name = "chkShowZeroAccount";
            this.chkShowZeroAccount.Size = new System.Drawing.Size(160, 20);
            this.chkShowZeroAccount.TabIndex = 7;
            this.chkShowZeroAccount.Text = "Show Zero Accounts";
            // 
            // chkShowParent
            // 
            this.chkShowParent.Location = new System.Drawing.Point(305, 74);
            this.chkShowParent.Name = "chkShowParent";
            this.chkShowParent.Size = new System.Drawing.Size(160, 20);
            this.chkShowParent.TabIndex = 8;
            this.chkShowParent.Text = "Show Main Accounts";
            // 
            // gcTrialBalance
            // 
            this.gcTrialBalance.Location = new System.Drawing.Point(12, 104);
            this.gcTrialBalance.Name = "gcTrialBalance";
            this.gcTrialBalance.Size = new System.Drawing.Size(876, 456);
            this.gcTrialBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTrialBalance.TabIndex = 9;
            this.gcTrialBalance.MainView = this.gvTrialBalance;
            this.gcTrialBalance.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTrialBalance});
            // 
            // gvTrialBalance
            // 
            this.gvTrialBalance.GridControl = this.gcTrialBalance;
            this.gvTrialBalance.Name = "gvTrialBalance";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 10;
            this.lblTotal.Text = "";
            // 
            // frmTrialBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsTrialBalance);
            this.Controls.Add(this.lblFromDate);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.lblToDate);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.chkShowZeroAccount);
            this.Controls.Add(this.chkShowParent);
            this.Controls.Add(this.gcTrialBalance);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmTrialBalance";
            this.Text = "Trial Balance";
            this.Load += new System.EventHandler(this.frmTrialBalance_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTrialBalance_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcTrialBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTrialBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripReportIndex tsTrialBalance;
        private DevExpress.XtraEditors.LabelControl lblFromDate;
        private DevExpress.XtraEditors.DateEdit dtFromDate;
        private DevExpress.XtraEditors.LabelControl lblToDate;
        private DevExpress.XtraEditors.DateEdit dtToDate;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbType;
        private DevExpress.XtraEditors.CheckEdit chkShowZeroAccount;
        private DevExpress.XtraEditors.CheckEdit chkShowParent;
        private DevExpress.XtraGrid.GridControl gcTrialBalance;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTrialBalance;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
