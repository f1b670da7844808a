namespace AccountsProj.Store.Imports
{
    partial class frmItemPriceChange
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
            this.tsItem = new WinControls.WinToolStripItm(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbItemsCount = new WinControls.WinTextBox(this.components);
            this.gcItemPriceChange = new DevExpress.XtraGrid.GridControl();
            this.gvItemPriceChange = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbStatus = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tbChangedDate = new WinControls.WinTextBox(this.components);
            this.dtEffectDate = new WinControls.DevExpressControls.DevDateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcItemPriceChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemPriceChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectDate.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsItem
            // 
            this.tsItem.Location = new System.Drawing.Point(0, 0);
            this.tsItem.Name = "tsItem";
            this.tsItem.Size = new System.Drawing.Size(800, 38);
            this.tsItem.TabIndex = 0;
            this.tsItem.tb_KeyDown = null;
            this.tsItem.Text = "winToolStripItm1";
            this.tsItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItem_ItemClicked);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 0;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(119, 60);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(147, 20);
            this.tbCode.TabIndex = 1;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 0;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(447, 60);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(147, 20);
            this.tbNumber.TabIndex = 3;
            // 
            // tbItemsCount
            // 
            this.tbItemsCount.DecmailRound = 0;
            this.tbItemsCount.DelayedTextChangedTimeout = 0;
            this.tbItemsCount.IsDecmailRound = false;
            this.tbItemsCount.Label = "Items Count";
            this.tbItemsCount.LabelArabic = "عدد العناصر";
            this.tbItemsCount.Location = new System.Drawing.Point(119, 138);
            this.tbItemsCount.Name = "tbItemsCount";
            this.tbItemsCount.ReadOnly = true;
            this.tbItemsCount.Size = new System.Drawing.Size(147, 20);
            this.tbItemsCount.TabIndex = 6;
            // 
            // gcItemPriceChange
            // 
            this.gcItemPriceChange.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gcItemPriceChange.Location = new System.Drawing.Point(0, 235);
            this.gcItemPriceChange.MainView = this.gvItemPriceChange;
            this.gcItemPriceChange.Name = "gcItemPriceChange";
            this.gcItemPriceChange.Size = new System.Drawing.Size(800, 266);
            this.gcItemPriceChange.TabIndex = 8;
            this.gcItemPriceChange.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItemPriceChange});
            // 
            // gvItemPriceChange
            // 
            this.gvItemPriceChange.GridControl = this.gcItemPriceChange;
            this.gvItemPriceChange.Name = "gvItemPriceChange";
            this.gvItemPriceChange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvItemPriceChange_KeyDown);
            // 
            // tbStatus
            // 
            this.tbStatus.DecmailRound = 0;
            this.tbStatus.DelayedTextChangedTimeout = 0;
            this.tbStatus.IsDecmailRound = false;
            this.tbStatus.Label = "Status";
            this.tbStatus.LabelArabic = "الحالة";
            this.tbStatus.Location = new System.Drawing.Point(447, 138);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.ReadOnly = true;
            this.tbStatus.Size = new System.Drawing.Size(147, 20);
            this.tbStatus.TabIndex = 25;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 0;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم المحلي";
            this.tbLocalName.Location = new System.Drawing.Point(119, 86);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(147, 20);
            this.tbLocalName.TabIndex = 26;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 0;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الإنجليزي";
            this.tbEnglishName.Location = new System.Drawing.Point(447, 86);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(147, 20);
            this.tbEnglishName.TabIndex = 34;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tbChangedDate
            // 
            this.tbChangedDate.DecmailRound = 0;
            this.tbChangedDate.DelayedTextChangedTimeout = 0;
            this.tbChangedDate.IsDecmailRound = false;
            this.tbChangedDate.Label = "Changed Date";
            this.tbChangedDate.LabelArabic = "تاريخ التغيير";
            this.tbChangedDate.Location = new System.Drawing.Point(447, 112);
            this.tbChangedDate.Name = "tbChangedDate";
            this.tbChangedDate.ReadOnly = true;
            this.tbChangedDate.Size = new System.Drawing.Size(147, 20);
            this.tbChangedDate.TabIndex = 43;
            // 
            // dtEffectDate
            // 
            this.dtEffectDate.DateTypes = WinControls.DevExpressControls.DateTypes.DateTime;
            this.dtEffectDate.EditValue = new System.DateTime(2024, 3, 11, 11, 16, 5, 393);
            this.dtEffectDate.Label = "Effect Date";
            this.dtEffectDate.LabelArabic = "تاريخ التأثير";
            this.dtEffectDate.Location = new System.Drawing.Point(119, 112);
            this.dtEffectDate.Name = "dtEffectDate";
            this.dtEffectDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dtEffectDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEffectDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtEffectDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtEffectDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtEffectDate.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm";
            this.dtEffectDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtEffectDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtEffectDate.Properties.MaskSettings.Set("mask", "G");
            this.dtEffectDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtEffectDate.Size = new System.Drawing.Size(147, 20);
            this.dtEffectDate.TabIndex = 52;
            // 
            // frmItemPriceChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 501);
            this.Controls.Add(this.dtEffectDate);
            this.Controls.Add(this.tbChangedDate);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.gcItemPriceChange);
            this.Controls.Add(this.tbItemsCount);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tsItem);
            this.Name = "frmItemPriceChange";
            this.Text = "Item Price Change";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmItemPriceChange_FormClosing);
            this.Load += new System.EventHandler(this.frmItemPriceChange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcItemPriceChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItemPriceChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEffectDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripItm tsItem;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbItemsCount;
        private DevExpress.XtraGrid.GridControl gcItemPriceChange;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItemPriceChange;
        private WinControls.WinTextBox tbStatus;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private WinControls.WinTextBox tbChangedDate;
        private WinControls.DevExpressControls.DevDateEdit dtEffectDate;
    }
}
