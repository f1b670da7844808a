namespace AccountsProj.Accounts
{
    partial class frmCostCenterItem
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
            this.tsItem = new WinControls.WinToolStripItm(this.components);
            this.lblCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblEnglishName = new DevExpress.XtraEditors.LabelControl();
            this.txtEnglishName = new DevExpress.XtraEditors.TextEdit();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.cmbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblParent = new DevExpress.XtraEditors.LabelControl();
            this.lkpParent = new DevExpress.XtraEditors.LookUpEdit();
            this.lblManager = new DevExpress.XtraEditors.LabelControl();
            this.txtManager = new DevExpress.XtraEditors.TextEdit();
            this.lblApproximateCost = new DevExpress.XtraEditors.LabelControl();
            this.txtApproximateCost = new DevExpress.XtraEditors.TextEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.txtNote = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // 
            // tsItem
            // 
            this.tsItem.Location = new System.Drawing.Point(0, 0);
            this.tsItem.Name = "tsItem";
            this.tsItem.Size = new System.Drawing.Size(420, 38);
            this.tsItem.TabIndex = 0;
            this.tsItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItem_ItemClicked);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(12, 51);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(115, 20);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(130, 48);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(250, 20);
            this.txtCode.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 79);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(115, 20);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 76);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 4;
            // 
            // lblEnglishName
            // 
            this.lblEnglishName.Location = new System.Drawing.Point(12, 107);
            this.lblEnglishName.Name = "lblEnglishName";
            this.lblEnglishName.Size = new System.Drawing.Size(115, 20);
            this.lblEnglishName.TabIndex = 5;
            this.lblEnglishName.Text = "English Name";
            // 
            // txtEnglishName
            // 
            this.txtEnglishName.Location = new System.Drawing.Point(130, 104);
            this.txtEnglishName.Name = "txtEnglishName";
            this.txtEnglishName.Size = new System.Drawing.Size(250, 20);
            this.txtEnglishName.TabIndex = 6;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(12, 135);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(115, 20);
            this.lblType.TabIndex = 7;
            this.lblType.Text = "Type";
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(130, 132);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(250, 20);
            this.cmbType.TabIndex = 8;
            // 
            // lblParent
            // 
            this.lblParent.Location = new System.Drawing.Point(12, 163);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(115, 20);
            this.lblParent.TabIndex = 9;
            this.lblParent.Text = "Parent";
            // 
            // lkpParent
            // 
            this.lkpParent.Location = new System.Drawing.Point(130, 160);
            this.lkpParent.Name = "lkpParent";
            this.lkpParent.Size = new System.Drawing.Size(250, 20);
            this.lkpParent.TabIndex = 10;
            // 
            // lblManager
            // 
            this.lblManager.Location = new System.Drawing.Point(12, 191);
            this.lblManager.Name = "lblManager";
            this.lblManager.Size = new System.Drawing.Size(115, 20);
            this.lblManager.TabIndex = 11;
            this.lblManager.Text = "Manager";
            // 
            // txtManager
            // 
            this.txtManager.Location = new System.Drawing.Point(130, 188);
            this.txtManager.Name = "txtManager";
            this.txtManager.Size = new System.Drawing.Size(250, 20);
            this.txtManager.TabIndex = 12;
            // 
            // lblApproximateCost
            // 
            this.lblApproximateCost.Location = new System.Drawing.Point(12, 219);
            this.lblApproximateCost.Name = "lblApproximateCost";
            this.lblApproximateCost.Size = new System.Drawing.Size(115, 20);
            this.lblApproximateCost.TabIndex = 13;
            this.lblApproximateCost.Text = "Approximate Cost";
            // 
            // txtApproximateCost
            // 
            this.txtApproximateCost.Location = new System.Drawing.Point(130, 216);
            this.txtApproximateCost.Name = "txtApproximateCost";
            this.txtApproximateCost.Size = new System.Drawing.Size(250, 20);
            this.txtApproximateCost.TabIndex = 14;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(12, 247);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(115, 20);
            this.lblNote.TabIndex = 15;
            this.lblNote.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(130, 244);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(250, 20);
            this.txtNote.TabIndex = 16;
            // 
            // frmCostCenterItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 292);
            this.Controls.Add(this.tsItem);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEnglishName);
            this.Controls.Add(this.txtEnglishName);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.lkpParent);
            this.Controls.Add(this.lblManager);
            this.Controls.Add(this.txtManager);
            this.Controls.Add(this.lblApproximateCost);
            this.Controls.Add(this.txtApproximateCost);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txtNote);
            this.Name = "frmCostCenterItem";
            this.Text = "Cost Center";
            this.Load += new System.EventHandler(this.frmCostCenterItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsItem;
        private DevExpress.XtraEditors.LabelControl lblCode;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblEnglishName;
        private DevExpress.XtraEditors.TextEdit txtEnglishName;
        private DevExpress.XtraEditors.LabelControl lblType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbType;
        private DevExpress.XtraEditors.LabelControl lblParent;
        private DevExpress.XtraEditors.LookUpEdit lkpParent;
        private DevExpress.XtraEditors.LabelControl lblManager;
        private DevExpress.XtraEditors.TextEdit txtManager;
        private DevExpress.XtraEditors.LabelControl lblApproximateCost;
        private DevExpress.XtraEditors.TextEdit txtApproximateCost;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.TextEdit txtNote;
    }
}
