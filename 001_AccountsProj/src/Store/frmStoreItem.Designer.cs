namespace AccountsProj.Store
{
    partial class frmStoreItem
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsStore = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.cbType = new WinControls.WinComboBox();
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.stbParent = new WinControls.WinSelectionTextbox();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.tbArgbColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.cbitemGroupRootSave = new WinControls.WinCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbArgbColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsStore
            // 
            this.tsStore.Location = new System.Drawing.Point(0, 0);
            this.tsStore.Name = "tsStore";
            this.tsStore.Size = new System.Drawing.Size(649, 38);
            this.tsStore.TabIndex = 0;
            this.tsStore.tb_KeyDown = null;
            this.tsStore.Text = "winToolStripItm1";
            this.tsStore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsStore_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(88, 59);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 0;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(88, 85);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 1;
            // 
            // cbType
            // 
            this.cbType.ChekForItemExists = false;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemsDataSource = null;
            this.cbType.Label = "Type";
            this.cbType.LabelArabic = "النوع";
            this.cbType.Location = new System.Drawing.Point(354, 59);
            this.cbType.Name = "cbType";
            this.cbType.ShowUnselectedItem = false;
            this.cbType.Size = new System.Drawing.Size(165, 21);
            this.cbType.TabIndex = 3;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(354, 85);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 4;
            // 
            // stbParent
            // 
            this.stbParent.DecmailRound = 2;
            this.stbParent.DelayedTextChangedTimeout = 0;
            this.stbParent.IsDecmailRound = false;
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(88, 111);
            this.stbParent.Name = "stbParent";
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 2;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(354, 111);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(165, 20);
            this.stbBranch.TabIndex = 5;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit.Location = new System.Drawing.Point(88, 137);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(161, 98);
            this.pictureEdit.TabIndex = 49;
            this.pictureEdit.EditValueChanged += new System.EventHandler(this.pictureEdit_EditValueChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // tbArgbColor
            // 
            this.tbArgbColor.EditValue = System.Drawing.Color.Empty;
            this.tbArgbColor.Location = new System.Drawing.Point(354, 137);
            this.tbArgbColor.Name = "tbArgbColor";
            this.tbArgbColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.tbArgbColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tbArgbColor.Size = new System.Drawing.Size(165, 20);
            this.tbArgbColor.TabIndex = 56;
            this.tbArgbColor.ColorChanged += new System.EventHandler(this.tbArgbColor_ColorChanged);
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(354, 163);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(165, 72);
            this.tbNote.TabIndex = 64;
            // 
            // cbitemGroupRootSave
            // 
            this.cbitemGroupRootSave.AutoSize = true;
            this.cbitemGroupRootSave.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbitemGroupRootSave.IsLabelTop = false;
            this.cbitemGroupRootSave.Label = "Save item Group Root";
            this.cbitemGroupRootSave.LabelArabic = "حفظ أصل الماده";
            this.cbitemGroupRootSave.Location = new System.Drawing.Point(354, 242);
            this.cbitemGroupRootSave.Name = "cbitemGroupRootSave";
            this.cbitemGroupRootSave.Size = new System.Drawing.Size(15, 14);
            this.cbitemGroupRootSave.TabIndex = 74;
            this.cbitemGroupRootSave.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbitemGroupRootSave.UseVisualStyleBackColor = true;
            // 
            // frmStoreItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 278);
            this.Controls.Add(this.cbitemGroupRootSave);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbArgbColor);
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.stbBranch);
            this.Controls.Add(this.stbParent);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.tsStore);
            this.MaximizeBox = false;
            this.Name = "frmStoreItem";
            this.Text = "Store Item";
            this.Load += new System.EventHandler(this.frmStoreItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbArgbColor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripItm tsStore;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinComboBox cbType;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinSelectionTextbox stbParent;
        private WinControls.WinSelectionTextbox stbBranch;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraEditors.ColorPickEdit tbArgbColor;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinCheckBox cbitemGroupRootSave;
    }
}
