/*
 * Handles the header side of the invoice form. It picks which invoice to load or create and
 * applies that invoice's property settings to the form. It copies header fields from imported
 * invoices or converted orders into the header controls, opens picker dialogs for accounts,
 * branch, cost center and customer or supplier, and fills the status bar and post button from the
 * invoice and its voucher. Pickers pass data through the static AppHelper: Code is set before a
 * dialog opens as its starting text, and Obj is read after it closes as the selection. Code that
 * reads _invoice.InvoiceProperty relies on invoiceProperty having assigned _invoice first.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.XtraEditors;
using FDM.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinControls;
using AccountsProj.Common;

namespace AccountsProj.Store
{
    public partial class frmInvoice : AppFormBase
    {
        #region Event

        /// <summary>
        /// Runs when a cell editor opens in the serial-number grid and replaces the lookup editor's
        /// list to suit the focused column.
        /// </summary>
        private void gvSerialNumber_ShownEditor(object sender, EventArgs e)
        {
            // A negative focused handle (no data row focused) or a Sales or Buy_Returns invoice
            // leaves the editor's list as configured.
            if (this.gvSerialNumber.FocusedRowHandle < 0 || this._invoice.Kind == InvoiceVO.Kinds.Sales || this._invoice.Kind == InvoiceVO.Kinds.Buy_Returns)
                return;
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            if (view.FocusedColumn.FieldName == "ItemColorIn.Id" && this._invoice.Kind == InvoiceVO.Kinds.Sales)
            {
                if (view.ActiveEditor is LookUpEdit)
                {
                    var lookUpEdit = (LookUpEdit)view.ActiveEditor;
                    var item = ((IList<ItemSerialNumberVO>)this.gvSerialNumber.DataSource)[this.gridViewInvoice.FocusedRowHandle].Item;
                    if (item == null)
                        return;

                    var serialNumber = ((IList<ItemSerialNumberVO>)this.gvSerialNumber.DataSource)[this.gvSerialNumber.FocusedRowHandle].SerialNumber;
                    var storeid = ((IList<InvoiceItemVO>)this.gridViewInvoice.DataSource)[this.gridViewInvoice.FocusedRowHandle].Store.Id;
                    lookUpEdit.Properties.DataSource = _fdm.GetItemSerialNumberInAttribute(ItemAttributeVO.Kinds.Color, item.Id, storeid, serialNumber);
                }
            }
            else if (view.FocusedColumn.Name == "Unit")
            {
                // Unit column: the item is read from the serial list, here indexed by the invoice
                // grid's focused row; with no item the lookup keeps its previous list.
                var item = ((IList<ItemSerialNumberVO>)this.gvSerialNumber.DataSource)[this.gridViewInvoice.FocusedRowHandle].Item;
                if (view.ActiveEditor is LookUpEdit)
                {
                    var lookUpEdit = (LookUpEdit)view.ActiveEditor;
                    if (item == null)
                        return;
                    // Refills the unit lookup with the units _fdm returns for that item.
                    lookUpEdit.Properties.DataSource = _fdm.GetItemUnits(item);
                }
            }
        }

        #endregion

        #region Methods And Helpers



        private void headerBeginEdit()
        {
            // Passes the invoice and the header controls by ref to the shared InvoiceHelper, so
            // the helper may reassign any of them, cbTypeSkip included.
            AccountsProj.Common.InvoiceHelper.InvoiceHeaderBeginEdit(ref _invoice,
                                                                     ref cbCurrency, ref cbType,
                                                                     ref stbCustomer, ref tbBookNumber, ref tbCurrencyEquivalent, ref tbDocument,
                                                                     ref stbBranch, ref stbFollowUp, ref tbInvoiceCode, ref tbNote,
                                                                     ref tbSpecialNumber, ref dtInvoiceDate, ref dtDueDate, ref stbShippingAddress,
                                                                     ref tbInvoiceTotalGross, ref tbInvoiceDiscount, ref totalDiscount,
                                                                     ref tbInvoiceTotalNet, ref stbCostCenter,
                                                                     ref stbAccountCredit, ref stbAccountDebit, ref stbDiscountAcc, ref stbRepresentative,
                                                                     ref cbStore, this._fdm, this.invoiceObjectList, ref this.cbTypeSkip);
        }

        void importInvoices(InvoiceVO.Kinds kind)
        {
            // Lets AppInvoiceHelper import invoices of the given kind into _invoice and the
            // invoice grid, using the main store, default tax and invoice settings; the lines
            // below then mirror the result into the header controls.
            AppServer.AppCode.AppInvoiceHelper.ImportInvoices(kind, ref _invoice, ref gridViewInvoice,
                _fdm, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, this);

            // Shows "Code : Name"; with no branch the box is emptied.
            stbBranch.Text = _invoice.Branch != null ? _invoice.Branch.Code + " : " + _invoice.Branch.Name : "";
            tbSpecialNumber.Text = _invoice.SpecialNumber;
            // Requires the import to leave a currency on the invoice; a null Currency throws here.
            cbCurrency.SelectedValue = _invoice.Currency.Id;
            stbShippingAddress.Text = _invoice.ShippingAddress?.Name;
            stbRepresentative.Text = _invoice.Representative != null ? _invoice.Representative.Code + " : " + _invoice.Representative.Name : "";
            stbCustomer.Text = _invoice.CustomerSupplier?.Name;

            // Gain fills the credit box and Contract the debit box, each as code, name and the
            // customer after a backslash; code 101, name Cash and customer C1 give "101:Cash \
            // C1". Other kinds leave both boxes untouched.
            if (kind == InvoiceVO.Kinds.Gain)
            {
                stbAccountCredit.Text = _invoice.AccountCredit?.Code + ":" + _invoice.AccountCredit?.Name + " \\ " + _invoice.CustomerSupplier?.Name;
            }
            else if (kind == InvoiceVO.Kinds.Contract)
            {
                stbAccountDebit.Text = _invoice.AccountDebit?.Code + ":" + _invoice.AccountDebit?.Name + " \\ " + _invoice.CustomerSupplier?.Name;
            }
            // Totals are recalculated last so the footer reflects the imported rows.
            FooterCalculation();
        }

        void loadOrder()
        {
            // Runs only when the form was given an order type: the type is forced to OutWard and
            // shown in cbType before cbTypeSkip is cleared and the order is converted.
            if (this._orderType.HasValue)
            {
                this._invoice.Type = InvoiceVO.InvoiceTypes.OutWard;
                this.cbType.SelectedValue = this._invoice.Type;
                this.cbTypeSkip = false;
                this.importOrders();
            }
        }

        void importOrders()
        {
            // Converts the order into _invoice and its grid rows; the header controls are then
            // filled from the converted invoice.
            AppServer.AppCode.AppInvoiceHelper.ConvertOrderToInvoice(ref this._invoice, ref this.gridViewInvoice, _fdm);

            stbBranch.Text = _invoice.Branch != null ? _invoice.Branch.Code + " : " + _invoice.Branch.Name : "";
            tbSpecialNumber.Text = _invoice.SpecialNumber;
            tbDocument.Text = _invoice.Document;
            tbNote.Text = _invoice.Note;
            cbCurrency.SelectedValue = _invoice.Currency.Id;
            stbShippingAddress.Text = _invoice.ShippingAddress?.Name;
            stbRepresentative.Text = _invoice.Representative != null ? _invoice.Representative.Code + " : " + _invoice.Representative.Name : "";
            // Both parts are null-conditional, so with no cost center the box shows " : ".
            stbCostCenter.Text = _invoice.CostCenter?.Code + " : " + _invoice.CostCenter?.Name;
            FooterCalculation();

            // Due date: an unsaved invoice starts from now, then the customer's credit days are
            // added to whatever the control holds; CreditDays 30 on a new invoice gives now plus
            // 30 days.
            if (_invoice.Id == Guid.Empty)
            {
                dtDueDate.Value = DateTime.Now;
            }
            if (_invoice.CustomerSupplier != null)
            {
                dtDueDate.Value = dtDueDate.Value.AddDays(_invoice.CustomerSupplier.CreditDays);
            }
            // Buy and Sales_Returns show the credit account, Sales and Buy_Returns the debit
            // account, in "Code : Name" form or empty.
            if (this._invoice.Kind == InvoiceVO.Kinds.Buy || this._invoice.Kind == InvoiceVO.Kinds.Sales_Returns)
            {
                this.stbAccountCredit.Text = _invoice.AccountCredit != null ? _invoice.AccountCredit.Code + " : " + _invoice.AccountCredit.Name : "";
            }
            else if (this._invoice.Kind == InvoiceVO.Kinds.Sales || this._invoice.Kind == InvoiceVO.Kinds.Buy_Returns)
            {
                this.stbAccountDebit.Text = _invoice.AccountDebit != null ? _invoice.AccountDebit.Code + " : " + _invoice.AccountDebit.Name : "";
            }
            stbShippingAddress.Text = _invoice.ShippingAddress?.Name;
            stbCustomer.Text = _invoice.CustomerSupplier?.Name;

            // Called after every header control has been filled from the order.
            orderControlsDisEnabled();
        }

        void insertSizeForSerialNumber()
        {
            // The typed cell value becomes the picker's starting text, or an empty string when
            // nothing is being edited.
            if (gvSerialNumber.EditingValue != null)
                AppHelper.Code = gvSerialNumber.EditingValue.ToString();
            else
                AppHelper.Code = "";
            // new Guid() equals Guid.Empty.
            var frm = new frmServerSelect(frmServerSelect.Kinds.ItemAttribute, new Guid());
            frm.ShowDialog();
            // The cast gives null when the dialog leaves no ItemAttributeVO in AppHelper.Obj.
            var size = AppHelper.Obj as ItemAttributeVO;
            // The chosen size is stored on the focused serial row only for Buy and Sales_Returns;
            // other kinds discard it.
            if (_invoice.Kind == InvoiceVO.Kinds.Buy || _invoice.Kind == InvoiceVO.Kinds.Sales_Returns)
            {
                ((IList<ItemSerialNumberVO>)this.gvSerialNumber.DataSource)[this.gvSerialNumber.FocusedRowHandle].ItemSizeIn = size;
            }

            // Commits the focused serial row in the grid.
            gvSerialNumber.UpdateCurrentRow();

        }

        void invoiceProperty()
        {
            // Chooses the property for a new invoice: the default from invoiceObjectList[4], or
            // one kept by newInvoice in _invoiceProperty; a loaded invoice takes its own below.
            InvoicePropertiesVO properties = null;
            if (_invoiceProperty == null && _invoiceId == Guid.Empty)
            {
                properties = (InvoicePropertiesVO)invoiceObjectList[4];
            }
            else if (_invoiceProperty != null && _invoiceId == Guid.Empty)
            {
                properties = _invoiceProperty;
            }
            // A pending revision in AppHelper.Revision takes precedence over every other source.
            if (AppServer.AppCode.AppHelper.Revision != null)
            {
                _invoice = _fdm.GetInvoiceRevision(AppServer.AppCode.AppHelper.Revision);
            }
            else if (_invoice == null && _invoiceId != Guid.Empty)
            {
                // A saved id with no invoice in memory loads it from _fdm together with the
                // maintenance contract and lease fields, then clears _isNew.
                _invoice = _fdm.GetInvoiceById(_invoiceId,
                    this._maintenanceContract,
                    this._lease);
                properties = _invoice.InvoiceProperty;
                _isNew = false;
            }
            else if (_isNew == true)
            {
                // For a new invoice with no chosen property the current invoice's property is
                // reused; the form's invoice date is written into it before _fdm builds the new
                // invoice.
                if (properties == null)
                {
                    properties = _invoice.InvoiceProperty;
                }
                properties.InvoiceDate = dtInvoiceDate.Value;
                _invoice = _fdm.GetNewInvoice(properties);
                _isNew = false;
            }
            else if (_invoice == null || _invoice.Id == Guid.Empty || _invoice.InvoiceProperty == null)
            {
                // Otherwise the template in invoiceObjectList[7] is used, unless the invoice came
                // from JSON, and the invoice is marked new.
                if (_isImportedFromJson == false)
                    _invoice = (InvoiceVO)invoiceObjectList[7];
                _isNew = true;
            }

            // Only unsaved invoices take the form's branch; saved ones keep their own.
            if (_invoice.Id == Guid.Empty && this._branch != null)
            {
                _invoice.Branch = this._branch;
            }

            this.IgnoreLayoutDesign = _invoice.InvoiceProperty.IgnoreLayoutDesign;
            this.Text = _invoice.InvoiceProperty.Name;

            // QuantityFraction sets the decimals: 3 gives format "n3", so 1234.5 shows as
            // 1,234.500.
            gridViewInvoice.Columns["Quantity"].DisplayFormat.FormatString = "n" + _invoice.InvoiceProperty.QuantityFraction.ToString();
            // A stored size of zero or less keeps the form's current width and height.
            this.Width = _invoice.InvoiceProperty.FormWidth > 0 ? _invoice.InvoiceProperty.FormWidth : this.Width;
            this.Height = _invoice.InvoiceProperty.FormHeight > 0 ? _invoice.InvoiceProperty.FormHeight : this.Height;
            if (_invoice.InvoiceProperty.Store != null)
            {
                _mainStore = _invoice.InvoiceProperty.Store;
            }
            else
            {
                // Without a property store the main store is used; SingleOrDefault gives null if
                // none is marked main and throws if more than one is.
                _mainStore = ((IList<StoreVO>)invoiceObjectList[2]).SingleOrDefault(o => o.IsMain == true);
            }


            this.cbIsDiscountInclusiveTax.Checked = _invoice.InvoiceProperty.IsDiscountInclusiveTax;

            // The form's Tag carries the property id as text.
            this.Tag = _invoice.InvoiceProperty.Id.ToString();
        }

        void loadLinks()
        {
            // The links control is added to its tab and docked only once; later calls just
            // retarget it.
            if (!tabPageLinks.Controls.Contains(_links))
            {
                _links.Dock = DockStyle.Fill;
                this.tabPageLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }
            // Points the links grid at the current invoice and reloads it; an unsaved invoice has
            // an empty owner id.
            _links.OwnerId = _invoice.Id;
            _links.refresgLinksGrid();
        }

        void newInvoice()
        {
            // Keeps the current property so the next invoiceProperty run, with _invoiceId empty,
            // reuses it for the new invoice.
            _invoiceProperty = _invoice.InvoiceProperty;

            _invoice = new InvoiceVO();
            _invoiceId = Guid.Empty;

            _isNew = true;
            // BeginEdit runs after the invoice is reset, the id cleared and _isNew set.
            this.BeginEdit();
        }

        private async Task PersistInvoice()
        {
            // msg is cleared first so that, once the task is awaited, it holds only this save's
            // result.
            msg = "";

            // Persist runs on a thread-pool thread and reads _invoice there, so callers await
            // before reading msg or changing the invoice.
            await Task.Run(() =>
            {
                msg = _fdm.Persist(_invoice);
            });
        }

        void postButtonName()
        {
            // The label follows IsPost, with the right-to-left layout using its localized text.
            if (_invoice.IsPost == true)
            {
                this.tsInvoice.Items["btnPost"].Text = "UnPost";
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    this.tsInvoice.Items["btnPost"].Text = " فك ترحيل";
            }
            else if (_invoice.IsPost == false)
            {
                this.tsInvoice.Items["btnPost"].Text = "Post";
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                    this.tsInvoice.Items["btnPost"].Text = "ترحيل";
            }
        }

        void setReadOnlyInvoice(bool isEnabled = false)
        {
            // Delegates to AppInvoiceHelper with the grid, toolbar, header panel and discount box;
            // isEnabled defaults to false.
            AppServer.AppCode.AppInvoiceHelper.SetInvoiceReadOnly(ref gridViewInvoice, ref tsInvoice, ref panelControl1, ref tbInvoiceDiscount, isEnabled);
        }

        void setStatusBar()
        {
            if (_invoice == null) return;

            // An unsaved invoice, or one with no saved voucher, gets all five status labels
            // cleared.
            if (_invoice.Id == Guid.Empty || _invoice.Voucher == null || _invoice.Voucher.Id == Guid.Empty)
            {
                slCreatedDate.Text = "";
                slItemsNumber.Text = "";
                slPost.Text = "";
                slUser.Text = "";
                slVoucherNumber.Text = "";
                return;
            }

            // The voucher is reloaded from _fdm by id and replaces the invoice's reference.
            _invoice.Voucher = _fdm.GetVoucher_For_InvoiceBy(_invoice.Voucher.Id);
            // The voucher's special number is kept in the label's Tag and shown from there.
            slVoucherNumber.Tag = _invoice.Voucher.SpecialNumber;

            if (this.RightToLeft == System.Windows.Forms.RightToLeft.No)
            {
                slCreatedDate.Text = "|Created Date : " + _invoice.Voucher.CreatedDate.ToShortDateString();
                // Counts only rows that have an item.
                slItemsNumber.Text = "|Invoice Rows : " + _invoice.InvoiceItems.Where(o => o.Item != null).ToList().Count.ToString();
                // Deleted status outranks posted status; only this layout also sets the status
                // colour.
                if (this._invoice.IsDeleted == true)
                {
                    slPost.Text = "|Status : Deleted";
                }
                else
                {
                    if (_invoice.Voucher.IsPost == true)
                    {
                        slPost.Text = "|Status : Posted";
                        slPost.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        slPost.Text = "|Status : Unposted";
                        slPost.ForeColor = System.Drawing.Color.DeepSkyBlue;
                    }
                }
                slUser.Text = "|User Edited : " + _invoice.UserEdited?.Name;
                slVoucherNumber.Text = "|GV Number : " + slVoucherNumber.Tag?.ToString();
            }
            else if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                slCreatedDate.Text = "|انشاء السند : " + _invoice.Voucher.CreatedDate.ToShortDateString();
                slItemsNumber.Text = "|عدد الاسطر : " + _invoice.InvoiceItems.Where(o => o.Item != null).ToList().Count.ToString();
                if (this._invoice.IsDeleted == true)
                {
                    slPost.Text = "|الحالة : محذوف";
                }
                else
                {
                    // The right-to-left layout sets the status text without changing its colour.
                    slPost.Text = "|الحالة : " + (_invoice.Voucher.IsPost == true ? "مرحل" : "غير مرحل");
                }
                slUser.Text = "|اخر تعديل : " + _invoice.UserEdited?.Name;
                slVoucherNumber.Text = "|رقم اليومية : " + slVoucherNumber.Tag?.ToString();
            }
        }
        #endregion
        #region Controls Event
        private void ssInvoice_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // A status bar click opens the linked voucher when the invoice has one.
            if (this._invoice.Voucher != null)
                this.ShowFormDialog<frmVoucherShow>(this._invoice.Voucher.Id, false);
        }

        private void stbAccountCredit_SelectClick(object sender, EventArgs e)
        {
            // Current box text seeds the account picker's search.
            AppServer.AppCode.AppHelper.Code = stbAccountCredit.Text;
            var frm = new frmServerSelect(frmServerSelect.Kinds.Account);
            frm.ShowDialog();
            // Cancelling sets AccountCredit to null but leaves the box text as it was.
            _invoice.AccountCredit = AppServer.AppCode.AppHelper.Obj as AccountVO;
            if (_invoice.AccountCredit == null) return;
            stbAccountCredit.Text = _invoice.AccountCredit.Code + " : " + _invoice.AccountCredit.Name;
            // For Buy and Sales_Returns a chosen credit account clears the customer or supplier
            // and its box.
            if (_invoice.Kind == InvoiceVO.Kinds.Buy ||
                _invoice.Kind == InvoiceVO.Kinds.Sales_Returns)
            {
                _invoice.CustomerSupplier = null;
                stbCustomer.Clear();
            }
        }

        private void stbAccountDebit_SelectClick(object sender, EventArgs e)
        {
            AppServer.AppCode.AppHelper.Code = stbAccountDebit.Text;
            var frm = new frmServerSelect(frmServerSelect.Kinds.Account);
            frm.ShowDialog();
            // Same pattern as the credit picker: a cancelled dialog nulls AccountDebit and keeps
            // the text.
            _invoice.AccountDebit = AppServer.AppCode.AppHelper.Obj as AccountVO;
            if (_invoice.AccountDebit == null) return;
            stbAccountDebit.Text = _invoice.AccountDebit.Code + " : " + _invoice.AccountDebit.Name;
            // For Sales and Buy_Returns a chosen debit account clears the customer or supplier.
            if (_invoice.Kind == InvoiceVO.Kinds.Sales ||
                _invoice.Kind == InvoiceVO.Kinds.Buy_Returns)
            {
                _invoice.CustomerSupplier = null;
                stbCustomer.Clear();
            }
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            AppServer.AppCode.AppHelper.Code = stbBranch.Text;
            var frm = new frmServerSelect(frmServerSelect.Kinds.Branch);
            frm.ShowDialog();
            // A cancelled dialog nulls the branch while its text stays.
            _invoice.Branch = AppServer.AppCode.AppHelper.Obj as BranchVO;
            if (_invoice.Branch == null) return;
            stbBranch.Text = _invoice.Branch.Code + " : " + _invoice.Branch.Name;
        }

        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            // The helper selects a cost center using the invoice grid and the invoice; the box is
            // updated only when one is set.
            InvoiceHelper.InsertCostCenterToInvoice(ref gridViewInvoice, ref _invoice);
            if (_invoice.CostCenter == null) return;
            stbCostCenter.Text = _invoice.CostCenter.Code + " : " + _invoice.CostCenter.Name;
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            AppServer.AppCode.AppHelper.Code = stbCustomer.Text;
            frmAccountingShow ad = null;
            // Sales, Sales_Returns and Contract pick from customers; every other kind picks from
            // suppliers, filtered by the invoice property.
            if (_invoice.Kind == InvoiceVO.Kinds.Sales || _invoice.Kind == InvoiceVO.Kinds.Sales_Returns || _invoice.Kind == InvoiceVO.Kinds.Contract)
            {
                ad = new frmAccountingShow(frmAccountingShow.Kinds.Customer, null, _invoice.InvoiceProperty);
            }
            else
            {
                ad = new frmAccountingShow(frmAccountingShow.Kinds.Supplier, null, _invoice.InvoiceProperty);
            }
            ad.ShowDialog();
            // Nothing selected leaves the customer unchanged.
            if (AppHelper.Obj == null)
                return;

            AppBaseEntity Cus_Sup = AppHelper.Obj as AppBaseEntity;
            // Applies the chosen entity through setCustomer_Account, with null as the second
            // argument.
            setCustomer_Account(Cus_Sup, null);
        }
        #endregion
    }
}
