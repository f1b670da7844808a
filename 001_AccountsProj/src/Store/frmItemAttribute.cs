/*
 * A form for creating, editing and deleting one item attribute record of the kind in
 * frmItemAttributeIndex._Kind. On load it binds the two lookups to enums, then beginEdit either
 * fetches a new record from ItemAttributeFDM or takes the inherited currentObj, and copies its
 * fields into the controls. The toolbar handler routes Save to EndEdit, which copies the controls
 * back, persists, and reloads a blank record. Delete and Print act on the same _item.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Translataion;
using Data.VO.Store;
using FDM.Store;
using System;
using System.Windows.Forms;

namespace AccountsProj.Store
{
    public partial class frmItemAttribute : AppFormBase
    {
        /// <summary>
        /// The record currently shown; replaced on every beginEdit call.
        /// </summary>
        ItemAttributeVO _item = new ItemAttributeVO();
        ItemAttributeFDM _fdm = new ItemAttributeFDM();
        /// <summary>
        /// Holds the result text of the last Persist or Delete, which is then shown to the user.
        /// </summary>
        string msg = "";

        public frmItemAttribute()
        {
            InitializeComponent();
        }

        private void frmItemAttribute_Load(object sender, EventArgs e)
        {
            try
            {
                // The lookups must have their enum data sources before beginEdit assigns
                // EditValue.
                cbSubscriptionEffectKind.DataSourceEnum(typeof(ItemAttributeVO.SubscriptionEffectKinds));
                cbItemPriceEffectKind.DataSourceEnum(typeof(ItemAttributeVO.ItemPriceEffectKinds));
                beginEdit();

                // The title comes from the loaded record, so this must follow beginEdit.
                this.Text = _item.Kind.ToString();

                setControls();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void setControls()
        {
            // Only the Subscription kind shows the stock-effect check box and the subscription
            // tab.
            if (ItemAttributeVO.Kinds.Subscription != frmItemAttributeIndex._Kind)
            {
                cbStockEffect.Visible = false;
                tabSubscription.PageVisible = false;
            }


        }

        private void beginEdit()
        {
            // _isNew and currentObj come from AppFormBase.
            if (_isNew)
            {
                _item = _fdm.GetNewItemAttribute(frmItemAttributeIndex._Kind);
            }
            else
                _item = (ItemAttributeVO)currentObj;

            tbCode.Text = _item.Code.ToString();
            tbLocalName.Text = _item.LocalName;
            tbEnglishName.Text = _item.EnglishName;

            cbStockEffect.Checked = _item.StockEffect;
            cbSubscriptionEffectKind.EditValue = _item.SubscriptionEffectKind;
            cbItemPriceEffectKind.EditValue = _item.ItemPriceEffectKind;
            // Live manufacturing is set before manufacturing, so clearing manufacturing fires its
            // CheckedChanged handler, which can then clear live manufacturing.
            cbIsLiveManufacturing.Checked = _item.IsLiveManufacturing;
            cbIsManufacturing.Checked = _item.IsManufacturing;
            cbSubscription.Checked = _item.Subscription;
            cbSubscriptionDateTime.Checked = _item.SubscriptionDateTime;
            tbSubscriptionDays.Text = Convert.ToString(_item.SubscriptionDays);

            tbLocalName.Focus();
        }

        private void tsItemAttribute_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    {
                        try
                        {
                            // With no record loaded there is nothing to delete and no prompt is
                            // shown.
                            if (_item == null)
                                return;
                            if (DialogResult.No == MessageBox.Show("Are you sure to DELETE THIS item?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
                                return;
                            msg = _fdm.Delete(_item);
                            AppHelper.ShowMessage(this, msg);
                            this.Close();
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                    }
                case "btnPrint":
                    {
                        // Print only exposes the record through currentObj here.
                        currentObj = _item;
                        break;
                    }
                default:
                    break;
            }
        }

        private void EndEdit()
        {
            try
            {
                // Non-numeric code or day text makes Convert.ToInt32 throw. The catch below
                // reports it, and the record is neither persisted nor reset.
                _item.Code = Convert.ToInt32(tbCode.Text);
                _item.LocalName = tbLocalName.Text;
                _item.EnglishName = tbEnglishName.Text;

                _item.StockEffect = cbStockEffect.Checked;
                _item.IsManufacturing = cbIsManufacturing.Checked;
                _item.Subscription = cbSubscription.Checked;
                _item.SubscriptionDateTime = cbSubscriptionDateTime.Checked;
                _item.SubscriptionDays = Convert.ToInt32(tbSubscriptionDays.Text);
                _item.SubscriptionEffectKind = (ItemAttributeVO.SubscriptionEffectKinds)cbSubscriptionEffectKind.EditValue;
                _item.ItemPriceEffectKind = (ItemAttributeVO.ItemPriceEffectKinds)cbItemPriceEffectKind.EditValue;
                _item.IsLiveManufacturing = cbIsLiveManufacturing.Checked;

                msg = _fdm.Persist(_item);
                // After a successful save, the form switches to new mode and loads a fresh record.
                // The message appears only after the controls are refilled.
                _isNew = true;
                beginEdit();
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }

        }

        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            // The English name is derived from the local name whenever the local name box loses
            // focus. The current English text is also passed in.
            tbEnglishName.Text = TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            tbLocalName.Text = TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }

        private void cbIsManufacturing_CheckedChanged(object sender, EventArgs e)
        {

            // Live manufacturing is editable only while manufacturing is checked. Unchecking also
            // clears it, so it cannot be saved as true alone.
            cbIsLiveManufacturing.Enabled = cbIsManufacturing.Checked;
            if (!cbIsManufacturing.Checked)
            {
                cbIsLiveManufacturing.Checked = false;
            }
        }
    }
}
