namespace AccountsProj.Accounts
{
    partial class frmCostCenterIndex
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
            this.tsCostCenter = new WinControls.WinToolStripIndex(this.components);
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblParent = new DevExpress.XtraEditors.LabelControl();
            this.lkpParent = new DevExpress.XtraEditors.LookUpEdit();
            this.chkMain = new DevExpress.XtraEditors.CheckEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.gcCostCenter = new DevExpress.XtraGrid.GridControl();
            this.gvCostCenter = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gcCostCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCostCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // tsCostCenter
            // 
            this.tsCostCenter.Location = new System.Drawing.Point(0, 0);
            this.tsCostCenter.Name = "tsCostCenter";
            this.tsCostCenter.Size = new System.Drawing.Size(900, 38);
            this.tsCostCenter.TabIndex = 0;
            this.tsCostCenter.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCostCenter_ItemClicked);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 48);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 20);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(55, 45);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(80, 20);
            this.txtCode.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(145, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 20);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(190, 45);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(160, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblParent
            // 
            this.lblParent.Location = new System.Drawing.Point(360, 48);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(45, 20);
            this.lblParent.TabIndex = 5;
            this.lblParent.Text = "Parent";
            // 
            // lkpParent
            // 
            this.lkpParent.Location = new System.Drawing.Point(410, 45);
            this.lkpParent.Name = "lkpParent";
            this.lkpParent.Size = new System.Drawing.Size(150, 20);
            this.lkpParent.TabIndex = 6;
            // 
            // chkMain
            // 
            this.chkMain.Location = new System.Drawing.Point(570, 45);
            this.chkMain.Name = "chkMain";
            this.chkMain.Size = new System.Drawing.Size(70, 20);
            this.chkMain.TabIndex = 7;
            this.chkMain.Text = "Main";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 76);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(40, 20);
            this.lblNote.TabIndex = 8;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(55, 73);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(505, 20);
            this.txtNote.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(570, 71);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 24);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gcCostCenter
            // 
            this.gcCostCenter.Location = new System.Drawing.Point(12, 104);
            this.gcCostCenter.Name = "gcCostCenter";
            this.gcCostCenter.Size = new System.Drawing.Size(876, 456);
            this.gcCostCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gcCostCenter.TabIndex = 11;
            this.gcCostCenter.MainView = this.gvCostCenter;
            this.gcCostCenter.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCostCenter});
            // 
            // gvCostCenter
            // 
            this.gvCostCenter.GridControl = this.gcCostCenter;
            this.gvCostCenter.Name = "gvCostCenter";
            this.gvCostCenter.DoubleClick += new System.EventHandler(this.gvCostCenter_DoubleClick);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(12, 570);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(600, 20);
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotal.TabIndex = 12;
            this.lblTotal.Text = "";
            // 
            // frmCostCenterIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tsCostCenter);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.lkpParent);
            this.Controls.Add(this.chkMain);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gcCostCenter);
            this.Controls.Add(this.lblTotal);
            this.Name = "frmCostCenterIndex";
            this.Text = "Cost Centers";
            this.Load += new System.EventHandler(this.frmCostCenterIndex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCostCenterIndex_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gcCostCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCostCenter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripIndex tsCostCenter;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblParent;
        private DevExpress.XtraEditors.LookUpEdit lkpParent;
        private DevExpress.XtraEditors.CheckEdit chkMain;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.GridControl gcCostCenter;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCostCenter;
        private DevExpress.XtraEditors.LabelControl lblTotal;
    }
}
