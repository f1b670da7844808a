namespace AccountsProj.Store
{
    partial class frmItemAttribute
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemAttribute));
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tsItemAttribute = new WinControls.WinToolStripItm(this.components);
            this.cbStockEffect = new WinControls.WinCheckBox();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.cbIsLiveManufacturing = new WinControls.WinCheckBox();
            this.cbIsManufacturing = new WinControls.WinCheckBox();
            this.tabSubscription = new DevExpress.XtraTab.XtraTabPage();
            this.cbItemPriceEffectKind = new WinControls.WinLookUpEdit();
            this.cbSubscriptionEffectKind = new WinControls.WinLookUpEdit();
            this.tbSubscriptionDays = new WinControls.WinTextBox(this.components);
            this.cbSubscriptionDateTime = new WinControls.WinCheckBox();
            this.cbSubscription = new WinControls.WinCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabSubscription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemPriceEffectKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubscriptionEffectKind.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(356, 17);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 2;
            this.tbEnglishName.Leave += new System.EventHandler(this.tbEnglishName_Leave);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Number";
            this.tbCode.LabelArabic = "الرقم";
            this.tbCode.Location = new System.Drawing.Point(83, 17);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 0;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(83, 46);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 1;
            this.tbLocalName.Leave += new System.EventHandler(this.tbLocalName_Leave);
            // 
            // tsItemAttribute
            // 
            this.tsItemAttribute.Location = new System.Drawing.Point(0, 0);
            this.tsItemAttribute.Name = "tsItemAttribute";
            this.tsItemAttribute.Size = new System.Drawing.Size(611, 38);
            this.tsItemAttribute.TabIndex = 21;
            this.tsItemAttribute.tb_KeyDown = null;
            this.tsItemAttribute.Text = "winToolStripItm1";
            this.tsItemAttribute.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItemAttribute_ItemClicked);
            // 
            // cbStockEffect
            // 
            this.cbStockEffect.AutoSize = true;
            this.cbStockEffect.FromValue = ((long)(0));
            this.cbStockEffect.IsLabelTop = false;
            this.cbStockEffect.Label = "Stock Effect";
            this.cbStockEffect.LabelArabic = "تؤثر على المستودع";
            this.cbStockEffect.Location = new System.Drawing.Point(356, 46);
            this.cbStockEffect.Name = "cbStockEffect";
            this.cbStockEffect.Size = new System.Drawing.Size(15, 14);
            this.cbStockEffect.TabIndex = 3;
            this.cbStockEffect.ToValue = ((long)(0));
            this.cbStockEffect.UseVisualStyleBackColor = true;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 41);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabGeneral;
            this.xtraTabControl1.Size = new System.Drawing.Size(611, 199);
            this.xtraTabControl1.TabIndex = 26;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabSubscription});
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tbLocalName);
            this.tabGeneral.Controls.Add(this.cbIsLiveManufacturing);
            this.tabGeneral.Controls.Add(this.cbIsManufacturing);
            this.tabGeneral.Controls.Add(this.cbStockEffect);
            this.tabGeneral.Controls.Add(this.tbEnglishName);
            this.tabGeneral.Controls.Add(this.tbCode);
            this.tabGeneral.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabGeneral.ImageOptions.Image")));
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(609, 171);
            this.tabGeneral.Text = "General";
            // 
            // cbIsLiveManufacturing
            // 
            this.cbIsLiveManufacturing.AutoSize = true;
            this.cbIsLiveManufacturing.FromValue = ((long)(0));
            this.cbIsLiveManufacturing.IsLabelTop = false;
            this.cbIsLiveManufacturing.Label = "Live Manufacturing";
            this.cbIsLiveManufacturing.LabelArabic = "تصنيع فوري";
            this.cbIsLiveManufacturing.Location = new System.Drawing.Point(356, 73);
            this.cbIsLiveManufacturing.Name = "cbIsLiveManufacturing";
            this.cbIsLiveManufacturing.Size = new System.Drawing.Size(15, 14);
            this.cbIsLiveManufacturing.TabIndex = 3;
            this.cbIsLiveManufacturing.ToValue = ((long)(0));
            this.cbIsLiveManufacturing.UseVisualStyleBackColor = true;
            // 
            // cbIsManufacturing
            // 
            this.cbIsManufacturing.AutoSize = true;
            this.cbIsManufacturing.FromValue = ((long)(0));
            this.cbIsManufacturing.IsLabelTop = false;
            this.cbIsManufacturing.Label = "Manufacturing";
            this.cbIsManufacturing.LabelArabic = "تصنيع";
            this.cbIsManufacturing.Location = new System.Drawing.Point(83, 73);
            this.cbIsManufacturing.Name = "cbIsManufacturing";
            this.cbIsManufacturing.Size = new System.Drawing.Size(15, 14);
            this.cbIsManufacturing.TabIndex = 3;
            this.cbIsManufacturing.ToValue = ((long)(0));
            this.cbIsManufacturing.UseVisualStyleBackColor = true;
            this.cbIsManufacturing.CheckedChanged += new System.EventHandler(this.cbIsManufacturing_CheckedChanged);
            // 
            // tabSubscription
            // 
            this.tabSubscription.Controls.Add(this.cbItemPriceEffectKind);
            this.tabSubscription.Controls.Add(this.cbSubscriptionEffectKind);
            this.tabSubscription.Controls.Add(this.tbSubscriptionDays);
            this.tabSubscription.Controls.Add(this.cbSubscriptionDateTime);
            this.tabSubscription.Controls.Add(this.cbSubscription);
            this.tabSubscription.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabSubscription.ImageOptions.Image")));
            this.tabSubscription.Name = "tabSubscription";
            this.tabSubscription.Size = new System.Drawing.Size(609, 171);
            this.tabSubscription.Text = "Subscription";
            // 
            // cbItemPriceEffectKind
            // 
            this.cbItemPriceEffectKind.IsFinancialYear = false;
            this.cbItemPriceEffectKind.IsTaxPeriod = false;
            this.cbItemPriceEffectKind.Label = "Item Price Effect";
            this.cbItemPriceEffectKind.LabelArabic = "تأثير سعر المادة";
            this.cbItemPriceEffectKind.Location = new System.Drawing.Point(412, 44);
            this.cbItemPriceEffectKind.Name = "cbItemPriceEffectKind";
            this.cbItemPriceEffectKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbItemPriceEffectKind.ShowUnselectedItem = false;
            this.cbItemPriceEffectKind.Size = new System.Drawing.Size(146, 20);
            this.cbItemPriceEffectKind.TabIndex = 5;
            // 
            // cbSubscriptionEffectKind
            // 
            this.cbSubscriptionEffectKind.IsFinancialYear = false;
            this.cbSubscriptionEffectKind.IsTaxPeriod = false;
            this.cbSubscriptionEffectKind.Label = "Effect Kind";
            this.cbSubscriptionEffectKind.LabelArabic = "التأثير";
            this.cbSubscriptionEffectKind.Location = new System.Drawing.Point(412, 21);
            this.cbSubscriptionEffectKind.Name = "cbSubscriptionEffectKind";
            this.cbSubscriptionEffectKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSubscriptionEffectKind.ShowUnselectedItem = false;
            this.cbSubscriptionEffectKind.Size = new System.Drawing.Size(146, 20);
            this.cbSubscriptionEffectKind.TabIndex = 5;
            // 
            // tbSubscriptionDays
            // 
            this.tbSubscriptionDays.DecmailRound = 2;
            this.tbSubscriptionDays.DelayedTextChangedTimeout = 0;
            this.tbSubscriptionDays.IsDecmailRound = false;
            this.tbSubscriptionDays.Label = "Subscription Days";
            this.tbSubscriptionDays.LabelArabic = "أيام الاشتراك";
            this.tbSubscriptionDays.Location = new System.Drawing.Point(105, 70);
            this.tbSubscriptionDays.Name = "tbSubscriptionDays";
            this.tbSubscriptionDays.Size = new System.Drawing.Size(155, 21);
            this.tbSubscriptionDays.TabIndex = 1;
            // 
            // cbSubscriptionDateTime
            // 
            this.cbSubscriptionDateTime.AutoSize = true;
            this.cbSubscriptionDateTime.FromValue = ((long)(0));
            this.cbSubscriptionDateTime.IsLabelTop = false;
            this.cbSubscriptionDateTime.Label = "Is Date Time";
            this.cbSubscriptionDateTime.LabelArabic = "تاريخ و  وقت";
            this.cbSubscriptionDateTime.Location = new System.Drawing.Point(105, 50);
            this.cbSubscriptionDateTime.Name = "cbSubscriptionDateTime";
            this.cbSubscriptionDateTime.Size = new System.Drawing.Size(15, 14);
            this.cbSubscriptionDateTime.TabIndex = 0;
            this.cbSubscriptionDateTime.ToValue = ((long)(0));
            this.cbSubscriptionDateTime.UseVisualStyleBackColor = true;
            // 
            // cbSubscription
            // 
            this.cbSubscription.AutoSize = true;
            this.cbSubscription.FromValue = ((long)(0));
            this.cbSubscription.IsLabelTop = false;
            this.cbSubscription.Label = "Subscription";
            this.cbSubscription.LabelArabic = "اشتراك";
            this.cbSubscription.Location = new System.Drawing.Point(105, 27);
            this.cbSubscription.Name = "cbSubscription";
            this.cbSubscription.Size = new System.Drawing.Size(15, 14);
            this.cbSubscription.TabIndex = 0;
            this.cbSubscription.ToValue = ((long)(0));
            this.cbSubscription.UseVisualStyleBackColor = true;
            // 
            // frmItemAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(611, 238);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsItemAttribute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmItemAttribute";
            this.Text = "Item Attribute";
            this.Load += new System.EventHandler(this.frmItemAttribute_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabSubscription.ResumeLayout(false);
            this.tabSubscription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbItemPriceEffectKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSubscriptionEffectKind.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinToolStripItm tsItemAttribute;
        private WinControls.WinCheckBox cbStockEffect;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabSubscription;
        private WinControls.WinTextBox tbSubscriptionDays;
        private WinControls.WinCheckBox cbSubscriptionDateTime;
        private WinControls.WinCheckBox cbSubscription;
        private WinControls.WinLookUpEdit cbSubscriptionEffectKind;
        private WinControls.WinCheckBox cbIsManufacturing;
        private WinControls.WinCheckBox cbIsLiveManufacturing;
        private WinControls.WinLookUpEdit cbItemPriceEffectKind;
    }
}
