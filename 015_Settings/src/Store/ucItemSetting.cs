/*
 * Edits the store item settings: on load the record is fetched once from _fdm and copied into
 * check boxes, a numeric box, two policy lookups and two invoice-property pickers. On save,
 * endEdit copies the controls back into the same object and passes it to Persist. The picker
 * handlers write their chosen InvoicePropertiesVO straight into the object, while the picker text
 * is only checked on save to clear a link. A separate button starts a server-side average price
 * recalculation after the user confirms it.
 */
using Data.VO.Settings;
using Data.VO.Store;
using System.Windows.Forms;
using Settings.Properties;
using AppServer.Commons;
using WinControls;
using AppServer.BaseForm;
using Data;
using FDM.Settings;
using System;
using AppServer.AppCode;

namespace Settings.Store
{
    public partial class ucItemSetting : UserControl
    {
        /// <summary>
        /// Assigned only in beginEdit, so the save and selection handlers depend on the Load event
        /// having run first.
        /// </summary>
        ItemSettingVO _itemSetting;
        SettingsFDM _fdm = new SettingsFDM();
        AppBaseEntity appBaseEntity;
        public ucItemSetting()
        {
            InitializeComponent();
        }

        void ucItemSetting_Load(object sender, System.EventArgs e)
        {
            beginEdit();
        }
           
        void beginEdit()
        {
            try
            {
                _itemSetting = _fdm.GetItemSettings();

                // A missing record is replaced by a fresh object, so the controls show that
                // object's default values.
                if (_itemSetting == null)
                {
                    _itemSetting = new ItemSettingVO(); ;
                }
                
                
                cbShowItemPrices.Checked = _itemSetting.ShowItemPrices;
                cbShowItemBalance.Checked = _itemSetting.ShowItemBalance;
                cbShowSalePrice.Checked = _itemSetting.ShowSalePrice;
                stbInvoicePurchase.Text = _itemSetting.InvoicePurchase?.Name;

                stbInvoiceSale.Text = _itemSetting.InvoiceSale?.Name;

             

                tbnItemShowLimit.Value = _itemSetting.ItemShowLimit;
                cbEnforceSalePriceMoreCost.Checked = _itemSetting.EnforceSalePriceMoreCost;
                cbNoDuplicateItemName.Checked = _itemSetting.NoDuplicateItemName;
                cbNoSaleZeroBalance.Checked = _itemSetting.NoSaleZeroBalance;

                // Both lookups are filled from the same SalePricePolicies enum. EditValue is set
                // from the enum's int value, and endEdit casts it back to that enum.
                cbSalePricePolicy.DataSourceEnum(typeof(ItemVO.SalePricePolicies));
                cbSalePricePolicy.EditValue = (int)_itemSetting.SalePricePolicy;
                cbPurchasePricePolicy.DataSourceEnum(typeof(ItemVO.SalePricePolicies));
                cbPurchasePricePolicy.EditValue = (int)_itemSetting.PurchasePricePolicy;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this.ParentForm, ex);
            }

        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            endEdit();
        }

        void endEdit()
        {
            _itemSetting.ShowItemPrices = cbShowItemPrices.Checked;
            _itemSetting.ShowItemBalance = cbShowItemBalance.Checked;
            _itemSetting.ShowSalePrice = cbShowSalePrice.Checked;
            _itemSetting.EnforceSalePriceMoreCost = cbEnforceSalePriceMoreCost.Checked;
            _itemSetting.NoDuplicateItemName = cbNoDuplicateItemName.Checked;
            _itemSetting.NoSaleZeroBalance = cbNoSaleZeroBalance.Checked;

            _itemSetting.SalePricePolicy = (ItemVO.SalePricePolicies)cbSalePricePolicy.EditValue;
            _itemSetting.PurchasePricePolicy = (ItemVO.SalePricePolicies)cbPurchasePricePolicy.EditValue;
            


            // Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to the even
            // number, so 2.5 becomes 2 and 3.5 becomes 4.
            _itemSetting.ItemShowLimit = Convert.ToInt32(tbnItemShowLimit.Value);

   

            // The chosen invoice properties come from the SelectClick handlers, not from these
            // boxes. Clearing a box's text is how the user removes that link.
            if (string.IsNullOrEmpty(stbInvoicePurchase.Text))
            {
                _itemSetting.InvoicePurchase = null;
            }
            if (string.IsNullOrEmpty(stbInvoiceSale.Text))
            {
                _itemSetting.InvoiceSale = null;
            }

           


            // The text returned by Persist is shown as the result of the save.
            MessageBox.Show(_fdm.Persist(_itemSetting), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
          

        }

        private void stbInvoicePurchase_SelectClick(object sender, EventArgs e)
        {
            // The dialog result replaces InvoicePurchase. A result that is not an
            // InvoicePropertiesVO becomes null through the as cast.
            _itemSetting.InvoicePurchase = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.StoreInvoicePropertiesPurchase) as InvoicePropertiesVO;

        }
         
        private void stbInvoiceSale_SelectClick(object sender, EventArgs e)
        {
            _itemSetting.InvoiceSale=(sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.StoreInvoicePropertiesSale) as InvoicePropertiesVO;

        }

       

        private void btnAveragePriceCalc_Click(object sender, EventArgs e)
        {
            // The recalculation runs only after the user confirms, and the message text returned
            // by CalculateAveragePrice is then shown.
            if(AppHelper.GetResultDialogResultFor("Are you sure you want to calculate average price for all items ?"))
            MessageBox.Show(_fdm.CalculateAveragePrice(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

      

    }
}
