namespace AccountsProj.Accounts.BankReconciliation
{
    partial class frmReconciliation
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
            this.tsReconciliation = new WinControls.WinToolStripItm(this.components);
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblReconciliationDate = new DevExpress.XtraEditors.LabelControl();
            this.dtReconciliationDate = new DevExpress.XtraEditors.DateEdit();
            this.lblAccount = new DevExpress.XtraEditors.LabelControl();
            this.lkpAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBeginningBalance = new DevExpress.XtraEditors.LabelControl();
            this.txtBeginningBalance = new DevExpress.XtraEditors.TextEdit();
            this.lblEndingBalance = new DevExpress.XtraEditors.LabelControl();
            this.txtEndingBalance = new DevExpress.XtraEditors.TextEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.btnLoadMovements = new DevExpress.XtraEditors.SimpleButton();
            this.btnMark = new DevExpress.XtraEditors.SimpleButton();
            this.gcReconciliation = new DevExpress.XtraGrid.GridControl();
            this.gvReconciliation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcReconciliation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReconciliation)).BeginInit();
            this.SuspendLayout();
            // 
            // tsReconciliation
            // 
            this.tsReconciliation.Location = new System.Drawing.Point(0, 0);
            this.tsReconciliation.Name = "tsReconciliation";
            this.tsReconciliation.Size = new System.Drawing.Size(900, 38);
            this.tsReconciliation.TabIndex = 0;
            this.tsReconciliation.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsReconciliation_ItemClicked);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 48);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(90, 20);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Number";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(105, 45);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 2;
            this.txtCode.Properties.ReadOnly = true;
            // 
            // lblReconciliationDate
            // 
            this.lblReconciliationDate.Location = new System.Drawing.Point(220, 48);
            this.lblReconciliationDate.Name = "lblReconciliationDate";
            this.lblReconciliationDate.Size = new System.Drawing.Size(50, 20);
            this.lblReconciliationDate.TabIndex = 3;
            this.lblReconciliationDate.Text = "Date";
            // 
            // dtReconciliationDate
            // 
            this.dtReconciliationDate.Location = new System.Drawing.Point(275, 45);
            this.dtReconciliationDate.Name = "dtReconciliationDate";
            this.dtReconciliationDate.Size = new System.Drawing.Size(120, 20);
            this.dtReconciliationDate.TabIndex = 4;
            // 
            // lblAccount
            // 
            this.lblAccount.Location = new System.Drawing.Point(410, 48);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(60, 20);
            this.lblAccount.TabIndex = 5;
            this.lblAccount.Text = "Account";
            // 
            // lkpAccount
            // 
            this.lkpAccount.Location = new System.Drawing.Point(475, 45);
            this.lkpAccount.Name = "lkpAccount";
            this.lkpAccount.Size = new System.Drawing.Size(250, 20);
            this.lkpAccount.TabIndex = 6;
            this.lkpAccount.EditValueChanged += new System.EventHandler(this.lkpAccount_EditValueChanged);
            // 
            // lblBeginningBalance
            // 
            this.lblBeginningBalance.Location = new System.Drawing.Point(12, 76);
            this.lblBeginningBalance.Name = "lblBeginningBalance";
            this.lblBeginningBalance.Size = new System.Drawing.Size(90, 20);
            this.lblBeginningBalance.TabIndex = 7;
            this.lblBeginningBalance.Text = "Beginning Balance";
            // 
            // txtBeginningBalance
            // 
            this.txtBeginningBalance.Location = new System.Drawing.Point(105, 73);
            this.txtBeginningBalance.Name = "txtBeginningBalance";
            this.txtBeginningBalance.Size = new System.Drawing.Size(100, 20);
            this.txtBeginningBalance.TabIndex = 8;
            // 
            // lblEndingBalance
            // 
            this.lblEndingBalance.Location = new System.Drawing.Point(220, 76);
            this.lblEndingBalance.Name = "lblEndingBalance";
            this.lblEndingBalance.Size = new System.Drawing.Size(50, 20);
            this.lblEndingBalance.TabIndex = 9;
            this.lblEndingBalance.Text = "Ending";
            // 
            // txtEndingBalance
            // 
            this.txtEndingBalance.Location = new System.Drawing.Point(275, 73);
            this.txtEndingBalance.Name = "txtEndingBalance";
            this.txtEndingBalance.Size = new System.Drawing.Size(120, 20);
            this.txtEndingBalance.TabIndex = 10;
            this.txtEndingBalance.Properties.ReadOnly = true;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(410, 76);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(60, 20);
            this.lblNote.TabIndex = 11;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(475, 73);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(250, 20);
            this.txtNote.TabIndex = 12;
            // 
            // btnLoadMovements
            // 
            this.btnLoadMovements.Location = new System.Drawing.Point(12, 102);
            this.btnLoadMovements.Name = "btnLoadMovements";
            this.btnLoadMovements.Size = new System.Drawing.Size(150, 24);
            this.btnLoadMovements.TabIndex = 13;
            this.btnLoadMovements.Text = "Load Movements";
            this.btnLoadMovements.Click += new System.EventHandler(this.btnLoadMovements_Click);
            // 
            // btnMark
            // 
            this.btnMark.Location = new System.Drawing.Point(170, 102);
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(150, 24);
            this.btnMark.TabIndex = 14;
            this.btnMark.Text = "Reconciled / Not";
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
            // 
            // gcReconciliation
            // 
            this.gcReconciliation.Location = new System.Drawing.Point(12, 132);
            this.gcReconciliation.Name = "gcReconciliation";
            this.gcReconciliation.Size = new System.Drawing.Size(876, 428);
            this.gcReconciliation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcReconciliation.TabIndex = 15;
            this.gcReconciliation.MainView = this.gvReconciliation;
            this.gcReconciliation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvReconciliation});
            // 
            // gvReconciliation
            // 
            this.gvReconciliation.GridControl = this.gcReconciliation;
            this.gvReconciliation.Name = "gvReconciliation";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 16;
            this.lblTotal.Text = "";
            // 
            // frmReconciliation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsReconciliation);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblReconciliationDate);
            this.Controls.Add(this.dtReconciliationDate);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lkpAccount);
            this.Controls.Add(this.lblBeginningBalance);
            this.Controls.Add(this.txtBeginningBalance);
            this.Controls.Add(this.lblEndingBalance);
            this.Controls.Add(this.txtEndingBalance);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnLoadMovements);
            this.Controls.Add(this.btnMark);
            this.Controls.Add(this.gcReconciliation);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmReconciliation";
            this.Text = "Bank Reconciliation";
            this.Load += new System.EventHandler(this.frmReconciliation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcReconciliation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvReconciliation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsReconciliation;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblReconciliationDate;
        private DevExpress.XtraEditors.DateEdit dtReconciliationDate;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LookUpEdit lkpAccount;
        private DevExpress.XtraEditors.LabelControl lblBeginningBalance;
        private DevExpress.XtraEditors.TextEdit txtBeginningBalance;
        private DevExpress.XtraEditors.LabelControl lblEndingBalance;
        private DevExpress.XtraEditors.TextEdit txtEndingBalance;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.SimpleButton btnLoadMovements;
        private DevExpress.XtraEditors.SimpleButton btnMark;
        private DevExpress.XtraGrid.GridControl gcReconciliation;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReconciliation;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
