/*
 * Loads the one real estate setting from SettingsFDM into five type pickers, three enum combos,
 * two check boxes and a number box, and writes it back on save. The setting object in
 * _realEstateSetting is shared by every handler. The five picker handlers write their chosen
 * voucher, order or invoice type into it as soon as a choice is made. btnSave_Click copies the
 * combos, check boxes and number into it, clears any type whose text was emptied, and then
 * persists it. Load must run before any handler, because all of them dereference the field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using FDM.Settings;
using Settings.Properties;
using WinControls;

namespace Settings.RealEstate
{
    /// <summary>
    /// Edits the real estate settings that leases read (the voucher, order and invoice types
    /// they use, how unearned revenue is spread, how lease days and cost centers are worked out)
    /// and saves them through SettingsFDM.PersistRealEstateSetting.
    /// </summary>
    public class ucRealEstateSetting : UserControl
    {
        private IContainer components;
        private Button btnSave;
        private WinComboBox cbUnearnedRevenueKind;
        private WinCheckBox cbDistributeUnearnedRevenue;
        private WinCheckBox cbLockLeaseType;
        private WinComboBox cbDaysCalculationType;
        private WinComboBox cbCostCenterCalculating;
        private WinTextBox tbCheckoutAdjustment;
        private WinButtonEdit stbVoucherProperty;
        private WinButtonEdit stbEntryVoucherProperty;
        private WinButtonEdit stbEntryVoucherPropertyCheckOut;
        private WinButtonEdit stbRequestProperty;
        private WinButtonEdit stbInvoiceProperty;

        /// <summary>
        /// Null until Load sets it to the stored setting or a new one; every handler below reads
        /// and writes this same instance.
        /// </summary>
        private RealEstateSettingVO _realEstateSetting;
        private SettingsFDM _fdm = new SettingsFDM();

        public ucRealEstateSetting()
        {
            InitializeComponent();
        }

        private void ucRealEstateSetting_Load(object sender, EventArgs e)
        {
            try
            {
                // Falls back to a new object when nothing is stored, so a save creates the row.
                _realEstateSetting = _fdm.GetRealEstateSetting() ?? new RealEstateSettingVO();
                // Each combo gets its enum items before its value, so the stored value has an item
                // to select.
                cbUnearnedRevenueKind.EnumDataSource = typeof(RealEstateSettingVO.UnearnedRevenueKinds);
                cbUnearnedRevenueKind.SelectedValue = _realEstateSetting.UnearnedRevenueKind;
                cbDaysCalculationType.EnumDataSource = typeof(RealEstateSettingVO.DaysCalculationTypes);
                cbDaysCalculationType.SelectedValue = _realEstateSetting.DaysCalculationType;
                cbCostCenterCalculating.EnumDataSource = typeof(RealEstateSettingVO.CostCenterCalculatings);
                cbCostCenterCalculating.SelectedValue = _realEstateSetting.CostCenterCalculating;
                cbDistributeUnearnedRevenue.Checked = _realEstateSetting.DistributeUnearnedRevenue;
                cbLockLeaseType.Checked = _realEstateSetting.LockLeaseType;
                tbCheckoutAdjustment.Text = _realEstateSetting.CheckoutAdjustment + "";
                // A null type leaves its picker blank, and save reads a blank picker as no type.
                stbVoucherProperty.Text = _realEstateSetting.VoucherProperty?.Name;
                stbEntryVoucherProperty.Text = _realEstateSetting.EntryVoucherProperty?.Name;
                stbEntryVoucherPropertyCheckOut.Text = _realEstateSetting.EntryVoucherPropertyCheckOut?.Name;
                stbRequestProperty.Text = _realEstateSetting.RequestProperty?.Name;
                stbInvoiceProperty.Text = _realEstateSetting.InvoiceProperty?.Name;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this.ParentForm, ex);
            }
        }

        /// <summary>
        /// Clearing a type's text removes it; a number that does not convert ends in the catch.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Each SelectedValue is unboxed to the enum that filled that combo in Load.
                _realEstateSetting.UnearnedRevenueKind = (RealEstateSettingVO.UnearnedRevenueKinds)cbUnearnedRevenueKind.SelectedValue;
                _realEstateSetting.DaysCalculationType = (RealEstateSettingVO.DaysCalculationTypes)cbDaysCalculationType.SelectedValue;
                _realEstateSetting.CostCenterCalculating = (RealEstateSettingVO.CostCenterCalculatings)cbCostCenterCalculating.SelectedValue;
                _realEstateSetting.DistributeUnearnedRevenue = cbDistributeUnearnedRevenue.Checked;
                _realEstateSetting.LockLeaseType = cbLockLeaseType.Checked;
                // Parsed under the current culture, so "12.5" gives 12.5. If this throws, the
                // fields above are already changed in _realEstateSetting, but nothing is
                // persisted.
                _realEstateSetting.CheckoutAdjustment = Convert.ToDecimal(tbCheckoutAdjustment.Text);
                // Picked types are already in _realEstateSetting from the select handlers, so save
                // only drops those whose text was cleared. A non-empty text keeps whatever object
                // was last picked or loaded.
                if (string.IsNullOrEmpty(stbVoucherProperty.Text)) _realEstateSetting.VoucherProperty = null;
                if (string.IsNullOrEmpty(stbEntryVoucherProperty.Text)) _realEstateSetting.EntryVoucherProperty = null;
                if (string.IsNullOrEmpty(stbEntryVoucherPropertyCheckOut.Text)) _realEstateSetting.EntryVoucherPropertyCheckOut = null;
                if (string.IsNullOrEmpty(stbRequestProperty.Text)) _realEstateSetting.RequestProperty = null;
                if (string.IsNullOrEmpty(stbInvoiceProperty.Text)) _realEstateSetting.InvoiceProperty = null;
                // Persist returns the message shown here; anything it throws is shown by the catch
                // instead.
                MessageBox.Show(_fdm.PersistRealEstateSetting(_realEstateSetting));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each picker stores its result at once; the as cast yields null when the result is not
        /// that type, which clears the setting.
        /// </summary>
        private void stbVoucherProperty_SelectClick(object sender, EventArgs e)
        {
            _realEstateSetting.VoucherProperty = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.VoucherPropertyReceipt) as VoucherPropertiesVO;
        }

        private void stbEntryVoucherProperty_SelectClick(object sender, EventArgs e)
        {
            _realEstateSetting.EntryVoucherProperty = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.VoucherPropertyEntry) as VoucherPropertiesVO;
        }

        private void stbEntryVoucherPropertyCheckOut_SelectClick(object sender, EventArgs e)
        {
            // Uses the same entry voucher kind as the entry picker, so both offer the same list,
            // but the two choices are stored in separate fields.
            _realEstateSetting.EntryVoucherPropertyCheckOut = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.VoucherPropertyEntry) as VoucherPropertiesVO;
        }

        private void stbRequestProperty_SelectClick(object sender, EventArgs e)
        {
            _realEstateSetting.RequestProperty = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.RequestProperty) as OrderPropertiesVO;
        }

        private void stbInvoiceProperty_SelectClick(object sender, EventArgs e)
        {
            _realEstateSetting.InvoiceProperty = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.InvoicePropertySaleOnly) as InvoicePropertiesVO;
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
        /// Places a control at x 160 in a 165 by 20 box at the given top, sets its labels in both
        /// languages, and adds it to Controls. Returning the control lets InitializeComponent
        /// create, place and keep it in one assignment. Combos skip the item check and hide the
        /// unselected item, check boxes size themselves, and button edits get one editor button.
        /// </summary>
        private T place<T>(T control, string name, string label, string labelArabic, int top) where T : Control
        {
            control.Name = name;
            control.Location = new System.Drawing.Point(160, top);
            control.Size = new System.Drawing.Size(165, 20);
            if (control is WinComboBox combo) { combo.Label = label; combo.LabelArabic = labelArabic; combo.ChekForItemExists = false; combo.ShowUnselectedItem = false; }
            if (control is WinCheckBox check) { check.Label = label; check.LabelArabic = labelArabic; check.AutoSize = true; }
            if (control is WinTextBox text) { text.Label = label; text.LabelArabic = labelArabic; }
            if (control is WinButtonEdit edit)
            {
                edit.Label = label;
                edit.LabelArabic = labelArabic;
                edit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            }
            Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Rows step down from top 40 to 295, and each SelectClick handler is wired right after its
        /// picker is placed. Load is only hooked here; it runs when the control is first shown,
        /// after every field exists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnSave = new System.Windows.Forms.Button();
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
            stbVoucherProperty = place(new WinButtonEdit(), "stbVoucherProperty", "Receipt Voucher", "سند القبض", 40);
            stbVoucherProperty.SelectClick += stbVoucherProperty_SelectClick;
            stbEntryVoucherProperty = place(new WinButtonEdit(), "stbEntryVoucherProperty", "Entry Voucher", "سند القيد", 66);
            stbEntryVoucherProperty.SelectClick += stbEntryVoucherProperty_SelectClick;
            stbEntryVoucherPropertyCheckOut = place(new WinButtonEdit(), "stbEntryVoucherPropertyCheckOut", "Check-out Entry", "قيد الإخلاء", 92);
            stbEntryVoucherPropertyCheckOut.SelectClick += stbEntryVoucherPropertyCheckOut_SelectClick;
            stbRequestProperty = place(new WinButtonEdit(), "stbRequestProperty", "Request", "الطلب", 118);
            stbRequestProperty.SelectClick += stbRequestProperty_SelectClick;
            stbInvoiceProperty = place(new WinButtonEdit(), "stbInvoiceProperty", "Sale Invoice", "فاتورة المبيع", 144);
            stbInvoiceProperty.SelectClick += stbInvoiceProperty_SelectClick;
            cbUnearnedRevenueKind = place(new WinComboBox(), "cbUnearnedRevenueKind", "Unearned Revenue", "الإيراد غير المكتسب", 170);
            cbDistributeUnearnedRevenue = place(new WinCheckBox(), "cbDistributeUnearnedRevenue", "Distribute Unearned", "توزيع غير المكتسب", 197);
            cbLockLeaseType = place(new WinCheckBox(), "cbLockLeaseType", "Lock Lease Type", "قفل نوع العقد", 219);
            cbDaysCalculationType = place(new WinComboBox(), "cbDaysCalculationType", "Days Calculation", "احتساب الأيام", 241);
            cbCostCenterCalculating = place(new WinComboBox(), "cbCostCenterCalculating", "Cost Center", "مركز التكلفة", 268);
            tbCheckoutAdjustment = place(new WinTextBox(components), "tbCheckoutAdjustment", "Check-out Tolerance", "تسوية الإخلاء", 295);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ucRealEstateSetting";
            Size = new System.Drawing.Size(494, 330);
            Load += ucRealEstateSetting_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
