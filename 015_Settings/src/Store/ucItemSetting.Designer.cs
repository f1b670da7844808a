namespace Settings.Store
{
    partial class ucItemSetting
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbShowItemBalance = new WinControls.WinCheckBox();
            this.cbShowSalePrice = new WinControls.WinCheckBox();
            this.cbShowItemPrices = new WinControls.WinCheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.stbInvoiceSale = new WinControls.WinSelectionTextbox();
            this.cbSalePricePolicy = new WinControls.WinLookUpEdit();
            this.cbPurchasePricePolicy = new WinControls.WinLookUpEdit();
            this.tbnItemShowLimit = new WinControls.WinNumeric(this.components);
            this.cbEnforceSalePriceMoreCost = new WinControls.WinCheckBox();
            this.cbNoDuplicateItemName = new WinControls.WinCheckBox();
            this.cbNoSaleZeroBalance = new WinControls.WinCheckBox();
            this.btnAveragePriceCalc = new WinControls.WinSimpleButton();
            this.stbInvoicePurchase = new WinControls.WinButtonEdit();
            this.winButtonEdit1 = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSalePricePolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPurchasePricePolicy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnItemShowLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInvoicePurchase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winButtonEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbShowItemBalance
            // 
            this.cbShowItemBalance.AutoSize = true;
            this.cbShowItemBalance.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowItemBalance.IsLabelTop = false;
            this.cbShowItemBalance.Label = "Show Item Balance";
            this.cbShowItemBalance.LabelArabic = "إضهار رصيد المادة";
            this.cbShowItemBalance.Location = new System.Drawing.Point(128, 90);
            this.cbShowItemBalance.Name = "cbShowItemBalance";
            this.cbShowItemBalance.Size = new System.Drawing.Size(15, 14);
            this.cbShowItemBalance.TabIndex = 1;
            this.cbShowItemBalance.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowItemBalance.UseVisualStyleBackColor = true;
            // 
            // cbShowSalePrice
            // 
            this.cbShowSalePrice.AutoSize = true;
            this.cbShowSalePrice.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowSalePrice.IsLabelTop = false;
            this.cbShowSalePrice.Label = "Show Sale Price";
            this.cbShowSalePrice.LabelArabic = "إضهارسعر المبيع";
            this.cbShowSalePrice.Location = new System.Drawing.Point(128, 119);
            this.cbShowSalePrice.Name = "cbShowSalePrice";
            this.cbShowSalePrice.Size = new System.Drawing.Size(15, 14);
            this.cbShowSalePrice.TabIndex = 1;
            this.cbShowSalePrice.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowSalePrice.UseVisualStyleBackColor = true;
            // 
            // cbShowItemPrices
            // 
            this.cbShowItemPrices.AutoSize = true;
            this.cbShowItemPrices.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowItemPrices.IsLabelTop = false;
            this.cbShowItemPrices.Label = "Item Prices";
            this.cbShowItemPrices.LabelArabic = "أسعار المادة";
            this.cbShowItemPrices.Location = new System.Drawing.Point(128, 60);
            this.cbShowItemPrices.Name = "cbShowItemPrices";
            this.cbShowItemPrices.Size = new System.Drawing.Size(15, 14);
            this.cbShowItemPrices.TabIndex = 3;
            this.cbShowItemPrices.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbShowItemPrices.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImage = global::Settings.Properties.Resources.Save_32x32;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.Location = new System.Drawing.Point(634, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(38, 34);
            this.btnSave.TabIndex = 150;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // stbInvoiceSale
            // 
            this.stbInvoiceSale.DecmailRound = 2;
            this.stbInvoiceSale.DelayedTextChangedTimeout = 0;
            this.stbInvoiceSale.IsDecmailRound = false;
            this.stbInvoiceSale.Label = "Adjustment Reduction";
            this.stbInvoiceSale.LabelArabic = "تسويه نقص";
            this.stbInvoiceSale.Location = new System.Drawing.Point(128, 193);
            this.stbInvoiceSale.Name = "stbInvoiceSale";
            this.stbInvoiceSale.Size = new System.Drawing.Size(165, 20);
            this.stbInvoiceSale.TabIndex = 158;
            this.stbInvoiceSale.SelectClick += new System.EventHandler(this.stbInvoiceSale_SelectClick);
            // 
            // cbSalePricePolicy
            // 
            this.cbSalePricePolicy.IsFinancialYear = false;
            this.cbSalePricePolicy.IsTaxPeriod = false;
            this.cbSalePricePolicy.Label = "Decrease Policy";
            this.cbSalePricePolicy.LabelArabic = "سياسة النقص";
            this.cbSalePricePolicy.Location = new System.Drawing.Point(128, 220);
            this.cbSalePricePolicy.Name = "cbSalePricePolicy";
            this.cbSalePricePolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSalePricePolicy.ShowUnselectedItem = false;
            this.cbSalePricePolicy.Size = new System.Drawing.Size(165, 20);
            this.cbSalePricePolicy.TabIndex = 168;
            // 
            // cbPurchasePricePolicy
            // 
            this.cbPurchasePricePolicy.IsFinancialYear = false;
            this.cbPurchasePricePolicy.IsTaxPeriod = false;
            this.cbPurchasePricePolicy.Label = "Increase Policy";
            this.cbPurchasePricePolicy.LabelArabic = "سياسة الزيادة";
            this.cbPurchasePricePolicy.Location = new System.Drawing.Point(128, 246);
            this.cbPurchasePricePolicy.Name = "cbPurchasePricePolicy";
            this.cbPurchasePricePolicy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPurchasePricePolicy.ShowUnselectedItem = false;
            this.cbPurchasePricePolicy.Size = new System.Drawing.Size(165, 20);
            this.cbPurchasePricePolicy.TabIndex = 168;
            // 
            // tbnItemShowLimit
            // 
            this.tbnItemShowLimit.Label = "Item ShowLimit";
            this.tbnItemShowLimit.LabelArabic = "حد عرض المواد";
            this.tbnItemShowLimit.Location = new System.Drawing.Point(128, 272);
            this.tbnItemShowLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.tbnItemShowLimit.Name = "tbnItemShowLimit";
            this.tbnItemShowLimit.Size = new System.Drawing.Size(52, 20);
            this.tbnItemShowLimit.TabIndex = 179;
            // 
            // cbEnforceSalePriceMoreCost
            // 
            this.cbEnforceSalePriceMoreCost.AutoSize = true;
            this.cbEnforceSalePriceMoreCost.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbEnforceSalePriceMoreCost.IsLabelTop = false;
            this.cbEnforceSalePriceMoreCost.Label = "Sale more cost price";
            this.cbEnforceSalePriceMoreCost.LabelArabic = "سعر البيع أكثر من التكلفة";
            this.cbEnforceSalePriceMoreCost.Location = new System.Drawing.Point(128, 139);
            this.cbEnforceSalePriceMoreCost.Name = "cbEnforceSalePriceMoreCost";
            this.cbEnforceSalePriceMoreCost.Size = new System.Drawing.Size(15, 14);
            this.cbEnforceSalePriceMoreCost.TabIndex = 1;
            this.cbEnforceSalePriceMoreCost.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbEnforceSalePriceMoreCost.UseVisualStyleBackColor = true;
            // 
            // cbNoDuplicateItemName
            // 
            this.cbNoDuplicateItemName.AutoSize = true;
            this.cbNoDuplicateItemName.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbNoDuplicateItemName.IsLabelTop = false;
            this.cbNoDuplicateItemName.Label = "No Duplicate Item Name";
            this.cbNoDuplicateItemName.LabelArabic = "عدم تكرار الماده";
            this.cbNoDuplicateItemName.Location = new System.Drawing.Point(331, 60);
            this.cbNoDuplicateItemName.Name = "cbNoDuplicateItemName";
            this.cbNoDuplicateItemName.Size = new System.Drawing.Size(15, 14);
            this.cbNoDuplicateItemName.TabIndex = 3;
            this.cbNoDuplicateItemName.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbNoDuplicateItemName.UseVisualStyleBackColor = true;
            // 
            // cbNoSaleZeroBalance
            // 
            this.cbNoSaleZeroBalance.AutoSize = true;
            this.cbNoSaleZeroBalance.FromValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbNoSaleZeroBalance.IsLabelTop = false;
            this.cbNoSaleZeroBalance.Label = "No Sale Zero Balance";
            this.cbNoSaleZeroBalance.LabelArabic = "عدم إخراج من دون رصيد";
            this.cbNoSaleZeroBalance.Location = new System.Drawing.Point(331, 90);
            this.cbNoSaleZeroBalance.Name = "cbNoSaleZeroBalance";
            this.cbNoSaleZeroBalance.Size = new System.Drawing.Size(15, 14);
            this.cbNoSaleZeroBalance.TabIndex = 3;
            this.cbNoSaleZeroBalance.ToValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.cbNoSaleZeroBalance.UseVisualStyleBackColor = true;
            // 
            // btnAveragePriceCalc
            // 
            this.btnAveragePriceCalc.Location = new System.Drawing.Point(504, 278);
            this.btnAveragePriceCalc.Name = "btnAveragePriceCalc";
            this.btnAveragePriceCalc.Size = new System.Drawing.Size(168, 23);
            this.btnAveragePriceCalc.TabIndex = 193;
            this.btnAveragePriceCalc.Tag = "إعادة حساب متوسط السعر";
            this.btnAveragePriceCalc.Text = "Average Price Recalculation";
            this.btnAveragePriceCalc.TextArabic = "ا";
            this.btnAveragePriceCalc.Click += new System.EventHandler(this.btnAveragePriceCalc_Click);
            // 
            // stbInvoicePurchase
            // 
            this.stbInvoicePurchase.Label = "Adjustment Increase";
            this.stbInvoicePurchase.LabelArabic = "تسويه زيادة";
            this.stbInvoicePurchase.Location = new System.Drawing.Point(128, 167);
            this.stbInvoicePurchase.Name = "stbInvoicePurchase";
            this.stbInvoicePurchase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbInvoicePurchase.Size = new System.Drawing.Size(165, 20);
            this.stbInvoicePurchase.TabIndex = 207;
            this.stbInvoicePurchase.SelectClick += new System.EventHandler(this.stbInvoicePurchase_SelectClick);
            // 
            // winButtonEdit1
            // 
            this.winButtonEdit1.Label = "Adjustment Reduction";
            this.winButtonEdit1.LabelArabic = "تسويه نقص";
            this.winButtonEdit1.Location = new System.Drawing.Point(366, 192);
            this.winButtonEdit1.Name = "winButtonEdit1";
            this.winButtonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.winButtonEdit1.Size = new System.Drawing.Size(100, 20);
            this.winButtonEdit1.TabIndex = 209;
            this.winButtonEdit1.SelectClick += new System.EventHandler(this.stbInvoiceSale_SelectClick);
            // 
            // ucItemSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.winButtonEdit1);
            this.Controls.Add(this.stbInvoicePurchase);
            this.Controls.Add(this.btnAveragePriceCalc);
            this.Controls.Add(this.tbnItemShowLimit);
            this.Controls.Add(this.cbPurchasePricePolicy);
            this.Controls.Add(this.cbSalePricePolicy);
            this.Controls.Add(this.stbInvoiceSale);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbNoSaleZeroBalance);
            this.Controls.Add(this.cbNoDuplicateItemName);
            this.Controls.Add(this.cbShowItemPrices);
            this.Controls.Add(this.cbEnforceSalePriceMoreCost);
            this.Controls.Add(this.cbShowSalePrice);
            this.Controls.Add(this.cbShowItemBalance);
            this.Name = "ucItemSetting";
            this.Size = new System.Drawing.Size(675, 304);
            this.Load += new System.EventHandler(this.ucItemSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbSalePricePolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPurchasePricePolicy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbnItemShowLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbInvoicePurchase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winButtonEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinCheckBox cbShowItemBalance;
        private WinControls.WinCheckBox cbShowSalePrice;
        private WinControls.WinCheckBox cbShowItemPrices;
        private System.Windows.Forms.Button btnSave;
        private WinControls.WinSelectionTextbox stbInvoiceSale;
        private WinControls.WinLookUpEdit cbSalePricePolicy;
        private WinControls.WinLookUpEdit cbPurchasePricePolicy;
        private WinControls.WinNumeric tbnItemShowLimit;
        private WinControls.WinCheckBox cbEnforceSalePriceMoreCost;
        private WinControls.WinCheckBox cbNoDuplicateItemName;
        private WinControls.WinCheckBox cbNoSaleZeroBalance;
        private WinControls.WinSimpleButton btnAveragePriceCalc;
        private WinControls.WinButtonEdit stbInvoicePurchase;
        private WinControls.WinButtonEdit winButtonEdit1;
    }
}
