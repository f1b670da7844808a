namespace AppServer.DashBoard
{
    partial class frmMenuItem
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
            this.tsMenuItem = new WinControls.WinToolStripItm(this.components);
            this.cbMenuType = new WinControls.WinComboBox();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.stbImagePath = new WinControls.WinButtonEdit();
            this.stbParent = new WinControls.WinButtonEdit();
            this.stbFormId = new WinControls.WinButtonEdit();
            this.stbProperty = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stbImagePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFormId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbProperty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMenuItem
            // 
            this.tsMenuItem.Location = new System.Drawing.Point(0, 0);
            this.tsMenuItem.Name = "tsMenuItem";
            this.tsMenuItem.Size = new System.Drawing.Size(664, 38);
            this.tsMenuItem.TabIndex = 21;
            this.tsMenuItem.tb_KeyDown = null;
            this.tsMenuItem.Text = "winToolStripItm1";
            this.tsMenuItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMenuItem_ItemClicked);
            // 
            // cbMenuType
            // 
            this.cbMenuType.ChekForItemExists = false;
            this.cbMenuType.FormattingEnabled = true;
            this.cbMenuType.ItemsDataSource = null;
            this.cbMenuType.Label = "Menu Type";
            this.cbMenuType.LabelArabic = "النوع";
            this.cbMenuType.Location = new System.Drawing.Point(375, 46);
            this.cbMenuType.Name = "cbMenuType";
            this.cbMenuType.ShowUnselectedItem = false;
            this.cbMenuType.Size = new System.Drawing.Size(165, 21);
            this.cbMenuType.TabIndex = 19;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.Enabled = false;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(94, 46);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 16;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(94, 72);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 17;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(375, 72);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 18;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // stbImagePath
            // 
            this.stbImagePath.Label = "Image Path";
            this.stbImagePath.LabelArabic = "الصورة";
            this.stbImagePath.Location = new System.Drawing.Point(94, 99);
            this.stbImagePath.Name = "stbImagePath";
            this.stbImagePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbImagePath.Size = new System.Drawing.Size(165, 20);
            this.stbImagePath.TabIndex = 36;
            this.stbImagePath.SelectClick += new System.EventHandler(this.stbImagePath_SelectClick);
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(375, 99);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 38;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // stbFormId
            // 
            this.stbFormId.Label = "FormId";
            this.stbFormId.LabelArabic = "FormId";
            this.stbFormId.Location = new System.Drawing.Point(94, 125);
            this.stbFormId.Name = "stbFormId";
            this.stbFormId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbFormId.Size = new System.Drawing.Size(165, 20);
            this.stbFormId.TabIndex = 39;
            this.stbFormId.SelectClick += new System.EventHandler(this.stbFormId_SelectClick);
            // 
            // stbProperty
            // 
            this.stbProperty.Label = "Property";
            this.stbProperty.LabelArabic = "خاصية";
            this.stbProperty.Location = new System.Drawing.Point(375, 125);
            this.stbProperty.Name = "stbProperty";
            this.stbProperty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbProperty.Size = new System.Drawing.Size(165, 20);
            this.stbProperty.TabIndex = 40;
            this.stbProperty.SelectClick += new System.EventHandler(this.stbProperty_SelectClick);
            // 
            // frmMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 153);
            this.Controls.Add(this.stbProperty);
            this.Controls.Add(this.stbFormId);
            this.Controls.Add(this.stbParent);
            this.Controls.Add(this.stbImagePath);
            this.Controls.Add(this.tsMenuItem);
            this.Controls.Add(this.cbMenuType);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Name = "frmMenuItem";
            this.Text = "Menu Item";
            this.Load += new System.EventHandler(this.frmMenuItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbImagePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFormId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbProperty.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinComboBox cbMenuType;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinToolStripItm tsMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private WinControls.WinButtonEdit stbImagePath;
        private WinControls.WinButtonEdit stbParent;
        private WinControls.WinButtonEdit stbFormId;
        private WinControls.WinButtonEdit stbProperty;
    }
}
