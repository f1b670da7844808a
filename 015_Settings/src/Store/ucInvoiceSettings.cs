/*
 * Loads the invoice settings from SettingsFDM and shows its single-value fields in combos, text
 * boxes and check boxes, with its per-classification loyalty rows in a grid; save writes the whole
 * object back. The object in _invoiceSettings is shared between Load and save. On save the
 * single-value fields are copied into it, while grid edits to the earn point and for-each columns
 * go straight into the bound row objects, so one Persist call sends both. createGrid runs before
 * the data is bound, and Load must run before save.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.Settings;
using FDM.Settings;
using Settings.Properties;

namespace Settings.Store
{
    /// <summary>
    /// Edits the invoice settings row that invoices read when they post (inventory system, stock
    /// and profit policies, special offers, loyalty points with one row per customer
    /// classification) and saves it through SettingsFDM.
    /// </summary>
    public class ucInvoiceSettings : UserControl
    {
        private IContainer components;
        private Button btnSave;
        private WinControls.WinComboBox cbInventorySystem;
        private WinControls.WinComboBox cbStockPolicy;
        private WinControls.WinComboBox cbProfitCalculationPolicy;
        private WinControls.WinTextBox tbBarcodeFormatLength;
        private WinControls.WinCheckBox cbIsSpecialOfferEnable;
        private WinControls.WinCheckBox cbShowSpecialOfferNotification;
        private WinControls.WinCheckBox cbIsLoyaltyPointsEnabled;
        private WinControls.WinComboBox cbPointCalculationType;
        private WinControls.WinTextBox tbEarnPoint;
        private WinControls.WinTextBox tbForAmount;
        private WinControls.WinTextBox tbRedeemRate;
        private DevExpress.XtraGrid.GridControl gcLoyaltyPointSettings;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLoyaltyPointSettings;

        /// <summary>
        /// Set by Load; save writes into this same instance, including the loyalty rows the grid is
        /// bound to.
        /// </summary>
        private InvoiceSettingsVO _invoiceSettings;
        private SettingsFDM _fdm = new SettingsFDM();

        public ucInvoiceSettings()
        {
            InitializeComponent();
        }

        private void ucInvoiceSettings_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                _invoiceSettings = _fdm.GetInvoiceSettings();
                // Each combo gets its enum items before its value, so the stored value has an item
                // to select.
                cbInventorySystem.EnumDataSource = typeof(InvoiceSettingsVO.InventorySystems);
                cbInventorySystem.SelectedValue = _invoiceSettings.InventorySystem;
                cbStockPolicy.EnumDataSource = typeof(InvoiceSettingsVO.StockPolicies);
                cbStockPolicy.SelectedValue = _invoiceSettings.StockPolicy;
                cbProfitCalculationPolicy.EnumDataSource = typeof(InvoiceSettingsVO.ProfitCalculationPolicies);
                cbProfitCalculationPolicy.SelectedValue = _invoiceSettings.ProfitCalculationPolicy;
                cbPointCalculationType.EnumDataSource = typeof(InvoiceSettingsVO.PointCalculationTypes);
                cbPointCalculationType.SelectedValue = _invoiceSettings.PointCalculationType;
                // Numbers show in plain string form; a stored barcode length of 13 shows as 13.
                tbBarcodeFormatLength.Text = _invoiceSettings.BarcodeFormatLength + "";
                cbIsSpecialOfferEnable.Checked = _invoiceSettings.IsSpecialOfferEnable;
                cbShowSpecialOfferNotification.Checked = _invoiceSettings.ShowSpecialOfferNotification;
                cbIsLoyaltyPointsEnabled.Checked = _invoiceSettings.IsLoyaltyPointsEnabled;
                tbEarnPoint.Text = _invoiceSettings.EarnPoint + "";
                tbForAmount.Text = _invoiceSettings.ForAmount + "";
                tbRedeemRate.Text = _invoiceSettings.RedeemRate + "";
                // Bound to the list itself, so grid edits change the rows held in
                // _invoiceSettings.
                gcLoyaltyPointSettings.DataSource = _invoiceSettings.LoyaltyPointSettings;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this.ParentForm, ex);
            }
        }

        private void createGrid()
        {
            var clm = new DevExpress.XtraGrid.Columns.GridColumn();
            clm.VisibleIndex = 1;
            clm.Name = "Classification";
            // A nested field path: the column shows each row's classification name and is
            // read-only, so a row can't be moved to another classification.
            clm.FieldName = "Classification.Name";
            clm.Caption = AppHelper.RightToLeft ? "التصنيف" : "Classification";
            clm.OptionsColumn.AllowEdit = false;
            gvLoyaltyPointSettings.Columns.Add(clm);

            clm = new DevExpress.XtraGrid.Columns.GridColumn();
            clm.VisibleIndex = 2;
            // EarnPoint and ForEachPoint stay editable, and edits write into the bound row.
            clm.Name = "EarnPoint";
            clm.FieldName = "EarnPoint";
            clm.Caption = AppHelper.RightToLeft ? "النقاط" : "Earn Point";
            gvLoyaltyPointSettings.Columns.Add(clm);

            clm = new DevExpress.XtraGrid.Columns.GridColumn();
            clm.VisibleIndex = 3;
            clm.Name = "ForEachPoint";
            clm.FieldName = "ForEachPoint";
            clm.Caption = AppHelper.RightToLeft ? "لكل" : "For Each";
            gvLoyaltyPointSettings.Columns.Add(clm);
        }

        /// <summary>
        /// A number that does not convert ends in the catch, and nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Each SelectedValue is unboxed to the enum that filled that combo in Load.
                _invoiceSettings.InventorySystem = (InvoiceSettingsVO.InventorySystems)cbInventorySystem.SelectedValue;
                _invoiceSettings.StockPolicy = (InvoiceSettingsVO.StockPolicies)cbStockPolicy.SelectedValue;
                _invoiceSettings.ProfitCalculationPolicy = (InvoiceSettingsVO.ProfitCalculationPolicies)cbProfitCalculationPolicy.SelectedValue;
                _invoiceSettings.PointCalculationType = (InvoiceSettingsVO.PointCalculationTypes)cbPointCalculationType.SelectedValue;
                // BarcodeFormatLength is a byte: "13" converts, while "300" and "-1" throw
                // OverflowException and end in the catch.
                _invoiceSettings.BarcodeFormatLength = Convert.ToByte(tbBarcodeFormatLength.Text);
                _invoiceSettings.IsSpecialOfferEnable = cbIsSpecialOfferEnable.Checked;
                _invoiceSettings.ShowSpecialOfferNotification = cbShowSpecialOfferNotification.Checked;
                _invoiceSettings.IsLoyaltyPointsEnabled = cbIsLoyaltyPointsEnabled.Checked;
                // Decimals parse under the current culture, so "0.5" gives 0.5. If one throws, the
                // fields set above stay changed in memory but are not persisted.
                _invoiceSettings.EarnPoint = Convert.ToDecimal(tbEarnPoint.Text);
                _invoiceSettings.ForAmount = Convert.ToDecimal(tbForAmount.Text);
                _invoiceSettings.RedeemRate = Convert.ToDecimal(tbRedeemRate.Text);
                // Persist returns the message shown here; the loyalty rows go with it through the
                // same object.
                MessageBox.Show(_fdm.Persist(_invoiceSettings));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only the container is disposed here; base.Dispose disposes the child controls in
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three builders share x 140 and width 163, set labels in both languages and add the
        /// control to Controls. The caller keeps the returned reference in its field.
        /// </summary>
        private WinControls.WinComboBox newComboBox(string name, string label, string labelArabic, int top)
        {
            var combo = new WinControls.WinComboBox();
            combo.ChekForItemExists = false;
            combo.Label = label;
            combo.LabelArabic = labelArabic;
            combo.Location = new System.Drawing.Point(140, top);
            combo.Name = name;
            combo.ShowUnselectedItem = false;
            combo.Size = new System.Drawing.Size(163, 21);
            Controls.Add(combo);
            return combo;
        }

        private WinControls.WinTextBox newTextBox(string name, string label, string labelArabic, int top)
        {
            // Text boxes are handed the components container.
            var textBox = new WinControls.WinTextBox(components);
            textBox.DecmailRound = 2;
            textBox.Label = label;
            textBox.LabelArabic = labelArabic;
            textBox.Location = new System.Drawing.Point(140, top);
            textBox.Name = name;
            textBox.Size = new System.Drawing.Size(163, 20);
            Controls.Add(textBox);
            return textBox;
        }

        private WinControls.WinCheckBox newCheckBox(string name, string label, string labelArabic, int top)
        {
            var checkBox = new WinControls.WinCheckBox();
            checkBox.AutoSize = true;
            checkBox.Label = label;
            checkBox.LabelArabic = labelArabic;
            checkBox.Location = new System.Drawing.Point(140, top);
            checkBox.Name = name;
            checkBox.Size = new System.Drawing.Size(15, 14);
            Controls.Add(checkBox);
            return checkBox;
        }

        /// <summary>
        /// Fields are stacked from top 40 downward in the order save reads them, with the loyalty
        /// grid below at 315. BeginInit and EndInit bracket the grid setup so its settings apply
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnSave = new System.Windows.Forms.Button();
            gcLoyaltyPointSettings = new DevExpress.XtraGrid.GridControl();
            gvLoyaltyPointSettings = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(gcLoyaltyPointSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvLoyaltyPointSettings)).BeginInit();
            SuspendLayout();
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSave.BackgroundImage = Resources.Save_32x32;
            btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnSave.Location = new System.Drawing.Point(428, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(63, 34);
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            cbInventorySystem = newComboBox("cbInventorySystem", "Inventory System", "نظام الجرد", 40);
            cbStockPolicy = newComboBox("cbStockPolicy", "Stock Policy", "سياسة المخزون", 67);
            cbProfitCalculationPolicy = newComboBox("cbProfitCalculationPolicy", "Profit Calculation", "احتساب الربح", 94);
            tbBarcodeFormatLength = newTextBox("tbBarcodeFormatLength", "Barcode Length", "طول الباركود", 121);
            cbIsSpecialOfferEnable = newCheckBox("cbIsSpecialOfferEnable", "Special Offers", "العروض الخاصة", 147);
            cbShowSpecialOfferNotification = newCheckBox("cbShowSpecialOfferNotification", "Offer Notification", "تنبيه العروض", 167);
            cbIsLoyaltyPointsEnabled = newCheckBox("cbIsLoyaltyPointsEnabled", "Loyalty Points", "نقاط الولاء", 187);
            cbPointCalculationType = newComboBox("cbPointCalculationType", "Point Calculation", "احتساب النقاط", 207);
            tbEarnPoint = newTextBox("tbEarnPoint", "Earn Point", "النقاط المكتسبة", 234);
            tbForAmount = newTextBox("tbForAmount", "For Amount", "لكل مبلغ", 260);
            tbRedeemRate = newTextBox("tbRedeemRate", "Redeem Rate", "قيمة النقطة", 286);
            gcLoyaltyPointSettings.Location = new System.Drawing.Point(10, 315);
            gcLoyaltyPointSettings.MainView = gvLoyaltyPointSettings;
            gcLoyaltyPointSettings.Name = "gcLoyaltyPointSettings";
            gcLoyaltyPointSettings.Size = new System.Drawing.Size(480, 150);
            gcLoyaltyPointSettings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvLoyaltyPointSettings });
            gvLoyaltyPointSettings.GridControl = gcLoyaltyPointSettings;
            gvLoyaltyPointSettings.Name = "gvLoyaltyPointSettings";
            Controls.Add(gcLoyaltyPointSettings);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ucInvoiceSettings";
            Size = new System.Drawing.Size(494, 470);
            Load += ucInvoiceSettings_Load;
            ((System.ComponentModel.ISupportInitialize)(gcLoyaltyPointSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvLoyaltyPointSettings)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
