namespace RealEstateApp.RealEstates
{
    partial class frmRealEstateItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            this.tsMain = new WinControls.WinToolStripItm(this.components);
            this.panelEdit = new System.Windows.Forms.Panel();
            this.tbCode = new WinControls.WinTextBox();
            this.lbltbCode = new System.Windows.Forms.Label();
            this.tbParent = new WinControls.WinTextBox();
            this.lbltbParent = new System.Windows.Forms.Label();
            this.tbLocalName = new WinControls.WinTextBox();
            this.lbltbLocalName = new System.Windows.Forms.Label();
            this.tbEnglishName = new WinControls.WinTextBox();
            this.lbltbEnglishName = new System.Windows.Forms.Label();
            this.cbNodeType = new WinControls.WinComboBox();
            this.lblcbNodeType = new System.Windows.Forms.Label();
            this.cbKind = new WinControls.WinComboBox();
            this.lblcbKind = new System.Windows.Forms.Label();
            this.tbNote = new WinControls.WinTextBox();
            this.lbltbNote = new System.Windows.Forms.Label();
            this.stbPropertyOwner = new WinControls.WinButtonEdit();
            this.stbPropertyRevenue = new WinControls.WinButtonEdit();
            this.stbUnearnedRevenue = new WinControls.WinButtonEdit();
            this.stbTenantInsurance = new WinControls.WinButtonEdit();
            this.stbManagementRevenue = new WinControls.WinButtonEdit();
            this.stbOtherRevenue = new WinControls.WinButtonEdit();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(800, 38);
            this.tsMain.TabIndex = 0;
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMain_ItemClicked);
            // 
            // panelEdit
            // 
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEdit.Location = new System.Drawing.Point(0, 38);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(800, 220);
            this.panelEdit.TabIndex = 1;
            // 
            // lbltbCode
            // 
            this.lbltbCode.Location = new System.Drawing.Point(10, 13);
            this.lbltbCode.Name = "lbltbCode";
            this.lbltbCode.Size = new System.Drawing.Size(120, 22);
            this.lbltbCode.Text = "Code";
            this.panelEdit.Controls.Add(this.lbltbCode);
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(135, 10);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(240, 22);
            this.tbCode.TabIndex = 1;
            this.panelEdit.Controls.Add(this.tbCode);
            // 
            // lbltbParent
            // 
            this.lbltbParent.Location = new System.Drawing.Point(400, 13);
            this.lbltbParent.Name = "lbltbParent";
            this.lbltbParent.Size = new System.Drawing.Size(120, 22);
            this.lbltbParent.Text = "Parent";
            this.panelEdit.Controls.Add(this.lbltbParent);
            // 
            // tbParent
            // 
            this.tbParent.Location = new System.Drawing.Point(525, 10);
            this.tbParent.Name = "tbParent";
            this.tbParent.Size = new System.Drawing.Size(240, 22);
            this.tbParent.TabIndex = 2;
            this.panelEdit.Controls.Add(this.tbParent);
            // 
            // lbltbLocalName
            // 
            this.lbltbLocalName.Location = new System.Drawing.Point(10, 43);
            this.lbltbLocalName.Name = "lbltbLocalName";
            this.lbltbLocalName.Size = new System.Drawing.Size(120, 22);
            this.lbltbLocalName.Text = "Local name";
            this.panelEdit.Controls.Add(this.lbltbLocalName);
            // 
            // tbLocalName
            // 
            this.tbLocalName.Location = new System.Drawing.Point(135, 40);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(240, 22);
            this.tbLocalName.TabIndex = 3;
            this.panelEdit.Controls.Add(this.tbLocalName);
            // 
            // lbltbEnglishName
            // 
            this.lbltbEnglishName.Location = new System.Drawing.Point(400, 43);
            this.lbltbEnglishName.Name = "lbltbEnglishName";
            this.lbltbEnglishName.Size = new System.Drawing.Size(120, 22);
            this.lbltbEnglishName.Text = "English name";
            this.panelEdit.Controls.Add(this.lbltbEnglishName);
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.Location = new System.Drawing.Point(525, 40);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(240, 22);
            this.tbEnglishName.TabIndex = 4;
            this.panelEdit.Controls.Add(this.tbEnglishName);
            // 
            // lblcbNodeType
            // 
            this.lblcbNodeType.Location = new System.Drawing.Point(10, 73);
            this.lblcbNodeType.Name = "lblcbNodeType";
            this.lblcbNodeType.Size = new System.Drawing.Size(120, 22);
            this.lblcbNodeType.Text = "Node type";
            this.panelEdit.Controls.Add(this.lblcbNodeType);
            // 
            // cbNodeType
            // 
            this.cbNodeType.Location = new System.Drawing.Point(135, 70);
            this.cbNodeType.Name = "cbNodeType";
            this.cbNodeType.Size = new System.Drawing.Size(240, 22);
            this.cbNodeType.TabIndex = 5;
            this.panelEdit.Controls.Add(this.cbNodeType);
            // 
            // lblcbKind
            // 
            this.lblcbKind.Location = new System.Drawing.Point(400, 73);
            this.lblcbKind.Name = "lblcbKind";
            this.lblcbKind.Size = new System.Drawing.Size(120, 22);
            this.lblcbKind.Text = "Kind";
            this.panelEdit.Controls.Add(this.lblcbKind);
            // 
            // cbKind
            // 
            this.cbKind.Location = new System.Drawing.Point(525, 70);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(240, 22);
            this.cbKind.TabIndex = 6;
            this.panelEdit.Controls.Add(this.cbKind);
            // 
            // lbltbNote
            // 
            this.lbltbNote.Location = new System.Drawing.Point(10, 103);
            this.lbltbNote.Name = "lbltbNote";
            this.lbltbNote.Size = new System.Drawing.Size(120, 22);
            this.lbltbNote.Text = "Note";
            this.panelEdit.Controls.Add(this.lbltbNote);
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(135, 100);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(240, 22);
            this.tbNote.TabIndex = 7;
            this.panelEdit.Controls.Add(this.tbNote);
            // 
            // stbPropertyOwner
            // 
            this.stbPropertyOwner.Label = "Ac\\ Owner";
            this.stbPropertyOwner.LabelArabic = "ح/مالك العقار";
            this.stbPropertyOwner.Location = new System.Drawing.Point(135, 130);
            this.stbPropertyOwner.Name = "stbPropertyOwner";
            this.stbPropertyOwner.Size = new System.Drawing.Size(240, 22);
            this.stbPropertyOwner.TabIndex = 8;
            this.stbPropertyOwner.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            this.panelEdit.Controls.Add(this.stbPropertyOwner);
            // 
            // stbPropertyRevenue
            // 
            this.stbPropertyRevenue.Label = "Ac\\Revenue";
            this.stbPropertyRevenue.LabelArabic = "ح/ايرادات العقار";
            this.stbPropertyRevenue.Location = new System.Drawing.Point(525, 130);
            this.stbPropertyRevenue.Name = "stbPropertyRevenue";
            this.stbPropertyRevenue.Size = new System.Drawing.Size(240, 22);
            this.stbPropertyRevenue.TabIndex = 9;
            this.stbPropertyRevenue.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            this.panelEdit.Controls.Add(this.stbPropertyRevenue);
            // 
            // stbUnearnedRevenue
            // 
            this.stbUnearnedRevenue.Label = "Ac\\Unearned Revenue";
            this.stbUnearnedRevenue.LabelArabic = "ح/ايرادات مقدمة";
            this.stbUnearnedRevenue.Location = new System.Drawing.Point(135, 160);
            this.stbUnearnedRevenue.Name = "stbUnearnedRevenue";
            this.stbUnearnedRevenue.Size = new System.Drawing.Size(240, 22);
            this.stbUnearnedRevenue.TabIndex = 10;
            this.stbUnearnedRevenue.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            this.panelEdit.Controls.Add(this.stbUnearnedRevenue);
            // 
            // stbTenantInsurance
            // 
            this.stbTenantInsurance.Label = "Ac\\ Insurance";
            this.stbTenantInsurance.LabelArabic = "ح/تامينات";
            this.stbTenantInsurance.Location = new System.Drawing.Point(525, 160);
            this.stbTenantInsurance.Name = "stbTenantInsurance";
            this.stbTenantInsurance.Size = new System.Drawing.Size(240, 22);
            this.stbTenantInsurance.TabIndex = 11;
            this.stbTenantInsurance.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            this.panelEdit.Controls.Add(this.stbTenantInsurance);
            // 
            // stbManagementRevenue
            // 
            this.stbManagementRevenue.Label = "Ac\\Management Revenue";
            this.stbManagementRevenue.LabelArabic = "ح/ايرادات إيدارية";
            this.stbManagementRevenue.Location = new System.Drawing.Point(135, 190);
            this.stbManagementRevenue.Name = "stbManagementRevenue";
            this.stbManagementRevenue.Size = new System.Drawing.Size(240, 22);
            this.stbManagementRevenue.TabIndex = 12;
            this.stbManagementRevenue.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            this.panelEdit.Controls.Add(this.stbManagementRevenue);
            // 
            // stbOtherRevenue
            // 
            this.stbOtherRevenue.Label = "Ac\\Other Revenue";
            this.stbOtherRevenue.LabelArabic = "ح/ايرادات أخرى";
            this.stbOtherRevenue.Location = new System.Drawing.Point(525, 190);
            this.stbOtherRevenue.Name = "stbOtherRevenue";
            this.stbOtherRevenue.Size = new System.Drawing.Size(240, 22);
            this.stbOtherRevenue.TabIndex = 13;
            this.stbOtherRevenue.SelectClick += new System.EventHandler(this.stbAccount_SelectClick);
            this.panelEdit.Controls.Add(this.stbOtherRevenue);
            // 
            // frmRealEstateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.tsMain);
            this.Name = "frmRealEstateItem";
            this.Text = "Real estate";
            this.Load += new System.EventHandler(this.frmRealEstateItem_Load);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WinControls.WinToolStripItm tsMain;
        private System.Windows.Forms.Panel panelEdit;
        private WinControls.WinTextBox tbCode;
        private System.Windows.Forms.Label lbltbCode;
        private WinControls.WinTextBox tbParent;
        private System.Windows.Forms.Label lbltbParent;
        private WinControls.WinTextBox tbLocalName;
        private System.Windows.Forms.Label lbltbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private System.Windows.Forms.Label lbltbEnglishName;
        private WinControls.WinComboBox cbNodeType;
        private System.Windows.Forms.Label lblcbNodeType;
        private WinControls.WinComboBox cbKind;
        private System.Windows.Forms.Label lblcbKind;
        private WinControls.WinTextBox tbNote;
        private System.Windows.Forms.Label lbltbNote;
        private WinControls.WinButtonEdit stbPropertyOwner;
        private WinControls.WinButtonEdit stbPropertyRevenue;
        private WinControls.WinButtonEdit stbUnearnedRevenue;
        private WinControls.WinButtonEdit stbTenantInsurance;
        private WinControls.WinButtonEdit stbManagementRevenue;
        private WinControls.WinButtonEdit stbOtherRevenue;
    }
}
