/*
 * Edits one order property: Load fills the combo boxes, takes the record by the Guid in currentObj
 * or creates a new one, and beginEdit copies its fields into the controls. Save runs endEdit to
 * copy the controls back before _fdm.Persist, which takes the record by ref so the stored instance
 * replaces the field. The combo DataSources must be set before beginEdit, because its selections
 * match against those lists. Every toolbar action runs inside one try, so a failure in any step is
 * reported rather than thrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.Orders
{
    /// <summary>
    /// One order property (order type). The index opens it through ShowFormDialog or
    /// ShowFormChild: currentObj holds the Id to edit, or nothing for a new property.
    /// </summary>
    public partial class frmOrderProperty : AppFormBase
    {
        OrderFDM _fdm = new OrderFDM();
        OrderPropertiesVO _property;

        public frmOrderProperty()
        {
            InitializeComponent();
        }

        private void frmOrderProperty_Load(object sender, EventArgs e)
        {
            try
            {
                tsProperty.ShowNavigation = false;
                foreach (var combo in new[] { cbOrderType, cbOrderKind, cbRequestType, cbCurrency })
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                cbOrderType.DataSource = Enum.GetValues(typeof(OrderVO.OrderTypes));
                cbOrderKind.DataSource = Enum.GetValues(typeof(OrderVO.Kinds));
                cbRequestType.DataSource = Enum.GetValues(typeof(OrderPropertiesVO.RequestTypes));
                // The orders of this type take its currency (frmOrder, frmOrderTouch).
                cbCurrency.DisplayMember = "Name";
                // beginEdit casts this DataSource to IList of CurrencyVO, so the list returned
                // here must support that cast.
                cbCurrency.DataSource = new Data.DAO.Accounts.CurrencyDAO().GetCurrencyList();
                // Anything other than a non-empty Guid, including null, leaves _property null, so
                // the form starts a new record.
                if (currentObj is Guid && (Guid)currentObj != Guid.Empty)
                    _property = _fdm.GetBy((Guid)currentObj);
                // This also covers GetBy returning nothing for an unknown Id.
                if (_property == null)
                    _property = _fdm.GetNew();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void beginEdit()
        {
            this.Text = _property.Name;
            tbCode.Text = _property.Code;
            tbLocalName.Text = _property.LocalName;
            tbEnglishName.Text = _property.EnglishName;
            tbBookNumber.Text = _property.BookNumber;
            cbOrderType.SelectedItem = _property.OrderType;
            cbOrderKind.SelectedItem = _property.OrderKind;
            cbRequestType.SelectedItem = _property.RequestType;
            // Matching is by Id because the list holds freshly loaded objects; if the currency is
            // not in the list, FindIndex gives -1 and the selection clears, just as for a null
            // currency.
            cbCurrency.SelectedIndex = _property.Currency == null ? -1
                : ((System.Collections.Generic.IList<Data.VO.Accounts.CurrencyVO>)cbCurrency.DataSource).ToList().FindIndex(o => o.Id == _property.Currency.Id);
            tbNote.Text = _property.Note;
            // Only the Default value ticks the box, and endEdit writes back 1 or 0.
            chkIsDefault.Checked = _property.IsDefault == (int)OrderPropertiesVO.Defualts.Default;
            chkIsTouchScreen.Checked = _property.IsTouchScreen;
            chkPrintAfterSave.Checked = _property.PrintAfterSave;
            chkCloseAfterSaving.Checked = _property.CloseAfterSaving;
        }

        void endEdit()
        {
            _property.Code = tbCode.Text;
            _property.LocalName = tbLocalName.Text;
            _property.EnglishName = tbEnglishName.Text;
            _property.BookNumber = tbBookNumber.Text;
            _property.OrderType = (OrderVO.OrderTypes)cbOrderType.SelectedItem;
            _property.OrderKind = (OrderVO.Kinds)cbOrderKind.SelectedItem;
            _property.RequestType = (OrderPropertiesVO.RequestTypes)cbRequestType.SelectedItem;
            // With nothing selected, the as-cast gives null and clears the currency.
            _property.Currency = cbCurrency.SelectedItem as Data.VO.Accounts.CurrencyVO;
            _property.Note = tbNote.Text;
            _property.IsDefault = chkIsDefault.Checked ? 1 : 0;
            _property.IsTouchScreen = chkIsTouchScreen.Checked;
            _property.PrintAfterSave = chkPrintAfterSave.Checked;
            _property.CloseAfterSaving = chkCloseAfterSaving.Checked;
        }

        private void tsProperty_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        // Must run before Persist, or the edits made in the controls are not
                        // saved.
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(ref _property));
                        break;
                    case "btnDelete":
                        // A record that was never saved has an empty Id, so delete silently does
                        // nothing.
                        if (_property.Id == Guid.Empty) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_property));
                        // The form closes even when Delete reports a message.
                        Close();
                        break;
                    case "btnRefresh":
                        // Saved records are reloaded from the store, while a new one redisplays
                        // its in-memory values; either way, unsaved edits in the controls are
                        // overwritten.
                        if (_property.Id != Guid.Empty) _property = _fdm.GetBy(_property.Id);
                        beginEdit();
                        break;
                    case "btnPrint":
                        // Print sends the fields as last loaded or saved, because endEdit is not
                        // called first.
                        AppFormBase.currentObj = _property;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
