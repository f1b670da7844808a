/*
 * Builds the serial-number grid of an invoice form and handles edits in its grids. Most handlers
 * pass the form's shared fields (_invoice, gridViewInvoice, _fdm, tax and settings values) by
 * reference to InvoiceHelper or AppInvoiceHelper, then recompute the footer totals. A cell change
 * in the item grid runs the item helper first. It then shows or hides the serial-number and
 * payments tabs for the focused row, and last recomputes the totals. The color, store and unit
 * lookup handlers write the chosen object straight into the focused row of the bound list, using
 * the row handle as the list index. The payment buttons add, edit or recycle vouchers and then
 * refresh the payments grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.BaseForm;
using AppServer.AppCode;
using Data.CommonMethods;
using Data.VO.Store;
using FDM.Store;
using Data.VO.Settings;
using Data;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Views.Grid;
using static Data.VO.Store.InvoiceVO;
using System.Security.Principal;
using AccountsProj.Common;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using AppServer.Properties;

namespace AccountsProj.Store
{
    public partial class frmInvoice : AppFormBase
    {
        #region Methods

        /// <summary>
        /// Adds seven columns to gvSerialNumber in a fixed order. It then sets their captions by
        /// layout direction and invoice kind, applies the price format and switches off sorting.
        /// </summary>
        private void createSerialNumberGrid()
        {
            // Each column takes the current value and then increments it, so SerialNumber shows at
            // index 1, ItemPurchasePrice at 2, and so on up to Reference at 7.
            byte indexer = 1;
            string code = "Code";
            string nameColumn = "Name";
            // These two strings are only the headers of the color dropdown's columns; the grid
            // captions are set separately at the end.
            if (AppHelper.RightToLeft)
            {
                code = "كود";
                nameColumn = "الاسم";
            }


            #region SerialNumberColumnsGrid
            gvSerialNumber.RowHeight = 25;

            GridColumn column;

            #region SerialNumber
            column = new GridColumn
            {
                VisibleIndex = indexer++,
                Name = "SerialNumber",
                FieldName = "SerialNumber",
            };
            gvSerialNumber.Columns.Add(column);
            #endregion

            #region ItemPrice
            // The price is shown but cannot be edited in the grid; its caption depends on the
            // invoice kind, below.
            column = new GridColumn
            {
                VisibleIndex = indexer++,
                Name = "ItemPurchasePrice",
                FieldName = "ItemPurchasePrice",
                OptionsColumn = { AllowEdit = false }
            };
            gvSerialNumber.Columns.Add(column);
            #endregion

            #region ItemColor
            // The cell holds the Id of the row's ItemColorIn, and the lookup below shows the
            // matching color Name for that Id.
            column = new GridColumn()
            {
                VisibleIndex = indexer++,
                Name = "ItemColor",
                FieldName = "ItemColorIn.Id",
            };
            colorLookUp.Name = "colorLookUp";
            colorLookUp.DisplayMember = "Name";
            colorLookUp.ValueMember = "Id";
            // The dropdown's data fields are always Code and Name; only their headers change with
            // the language.
            colorLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, code));
            colorLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, nameColumn));
            colorLookUp.NullText = "";
            column.ColumnEdit = colorLookUp;
            // Every value picked in this cell goes through
            // gvSerialNumberColorLookUp_EditValueChanged, which writes the whole color object back
            // into the row.
            colorLookUp.EditValueChanged += gvSerialNumberColorLookUp_EditValueChanged;
            // Typing in the editor searches column index 1, which is Name (Code is index 0).
            colorLookUp.AutoSearchColumnIndex = 1;
            gvSerialNumber.Columns.Add(column);
            #endregion

            #region ItemSize
            // Size is bound to the name text of ItemSizeIn and has no lookup editor.
            column = new GridColumn
            {
                VisibleIndex = indexer++,
                Name = "ItemSize",
                FieldName = "ItemSizeIn.Name"
            };
            gvSerialNumber.Columns.Add(column);
            #endregion

            #region ManufacturingDate
            // This caption comes from HelperName in both languages, so the language branches below
            // leave it alone.
            column = new GridColumn
            {
                VisibleIndex = indexer++,
                Name = "ManufacturingDate",
                FieldName = "ManufacturingDate",
                Caption = HelperName.ManufacturingDate
            };
            gvSerialNumber.Columns.Add(column);
            #endregion

            #region Note
            column = new GridColumn
            {
                VisibleIndex = indexer++,
                Name = "Note",
                FieldName = "Note"
            };
            gvSerialNumber.Columns.Add(column);
            #endregion

            #region Reference
            column = new GridColumn
            {
                VisibleIndex = indexer++,
                Name = "Reference",
                FieldName = "Reference",
                Caption = HelperName.Reference
            };
            gvSerialNumber.Columns.Add(column);
            #endregion

            // Columns are looked up here by field name, so the color and size columns are found as
            // "ItemColorIn.Id" and "ItemSizeIn.Name", not by their Name values.
            if (!AppHelper.RightToLeft)
            {
                gvSerialNumber.Columns["SerialNumber"].Caption = "Serial Number";
                // For Sales and SalesReturn the price column is labelled as the purchase price;
                // every other kind gets a plain price label.
                if (_kind == InvoiceVO.Kinds.Sales || _kind == InvoiceVO.Kinds.SalesReturn)
                {
                    gvSerialNumber.Columns["ItemPurchasePrice"].Caption = "Purchase Price";
                }
                else
                {
                    gvSerialNumber.Columns["ItemPurchasePrice"].Caption = "Price";
                }
                gvSerialNumber.Columns["Note"].Caption = "Note";
                gvSerialNumber.Columns["ItemColorIn.Id"].Caption = "Color";
                gvSerialNumber.Columns["ItemSizeIn.Name"].Caption = "Size";
            }
            else
            {
                gvSerialNumber.Columns["SerialNumber"].Caption = "الرقم التسلسلي";
                if (_kind == InvoiceVO.Kinds.Sales || _kind == InvoiceVO.Kinds.SalesReturn)
                {
                    gvSerialNumber.Columns["ItemPurchasePrice"].Caption = "سعر الشراء";
                }
                else
                {
                    gvSerialNumber.Columns["ItemPurchasePrice"].Caption = "السعر";
                }
                gvSerialNumber.Columns["Note"].Caption = "البيان";
                gvSerialNumber.Columns["ItemColorIn.Id"].Caption = "اللون";
                gvSerialNumber.Columns["ItemSizeIn.Name"].Caption = "الحجم";
            }
            // The numeric format is applied after both language branches, so it holds for either
            // layout.
            gvSerialNumber.Columns["ItemPurchasePrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSerialNumber.Columns["ItemPurchasePrice"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvSerialNumber.OptionsView.EnableAppearanceEvenRow = true;
            gvSerialNumber.OptionsView.EnableAppearanceOddRow = true;
            gvSerialNumber.OptionsView.ShowGroupPanel = false;
            gvSerialNumber.OptionsFind.AllowFindPanel = false;
            gvSerialNumber.OptionsView.ShowAutoFilterRow = false;

            // The loop covers the whole column collection, so sorting is turned off for every
            // column in the view.
            foreach (GridColumn col in gvSerialNumber.Columns)
            {
                col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            }
            #endregion

        }

        private void dgInvoice_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Fills _invoice and the footer text boxes with totals, then runs endEdit_Contracting,
        /// then recalculates sale-price percentages across the grid. Called after cell changes,
        /// item inserts and tax changes.
        /// </summary>
        private void FooterCalculation()
        {
            InvoiceHelper.FooterCalculation(ref _invoice, gridViewInvoice
               , ref tbInvoiceDiscount
               , ref tbInvoiceTotalGross
               , ref tbInvoiceTotalNet
               , ref tbInvoiceTaxTotal
               , ref tbContractingAmount);
            endEdit_Contracting();
            AppInvoiceHelper.SalePricePercentageCalculate(ref _invoice, ref gridViewInvoice, _fdm);
        }

        /// <summary>
        /// The helper changes the focused cell first. Opening the editor is posted with
        /// BeginInvoke, so it runs only after the current message has finished. With
        /// AutoSelectAllInEditor off, the text is not selected as a whole when the editor opens.
        /// </summary>
        private void getNoteFromTemplate()
        {
            InvoiceHelper.getNoteFromTemplate(ref gridViewInvoice);

            BeginInvoke((MethodInvoker)delegate
            {
                gridViewInvoice.ShowEditorByMouse();
            });
            gridViewInvoice.OptionsBehavior.AutoSelectAllInEditor = false;
        }

        /// <summary>
        /// The order matters. The helper updates the row and _invoice first. Then the serial tab
        /// follows the focused row's item as it now stands, and the totals are computed from the
        /// updated rows. itemSubscription is the value last stored by the custom cell editor
        /// handler.
        /// </summary>
        void gridViewInvoice_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            InvoiceHelper.gridViewInvoice_CellValueChanged(e
                , ref _invoice
                , ref gridViewInvoice
                , _fdm
                , _invoiceSettings
                , _taxDefualt
                , _isTaxable
                , _mainStore
                , itemSubscription
            );
            showTabPageSerialNumber();
            FooterCalculation();

        }

        private void customerInsert()
        {
            AccountsProj.Common.InvoiceHelper.CustomerInsert(ref gridViewInvoice);
        }

        /// <summary>
        /// Picks the editor for a cell when editing starts; columns not named here keep their
        /// default editor.
        /// </summary>
        private void gridViewInvoice_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            switch (e.Column.Name)
            {
                case "SubscriptionFromDate":
                case "SubscriptionToDate":
                    {
                        // Stores the focused row's item in the form field itemSubscription, which
                        // the cell-changed handler later passes on to InvoiceHelper.
                        itemSubscription = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Item;
                        // Items that are missing, have no class, or are not subscriptions keep the
                        // default editor.
                        if (itemSubscription == null || itemSubscription.ItemClass == null || !itemSubscription.ItemClass.Subscription)
                            return;
                        // SubscriptionDateTime chooses between the date-and-time editor and the
                        // date-only editor.
                        if (itemSubscription.ItemClass.SubscriptionDateTime)
                            e.RepositoryItem = repositoryItemDateTime;
                        else
                            e.RepositoryItem = repositoryItemDate;
                        break;
                    }
                case "ExpiryDate":
                case "ItemExpiryDateIn.ExpiryDate":
                    {
                        e.RepositoryItem = repositoryItemDate;
                        break;
                    }
            }
        }

        private void gvSerialNumberColorLookUp_EditValueChanged(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is no list index to write
            // to.
            if (gvSerialNumber.FocusedRowHandle < 0) return;

            // The lookup's EditValue is parsed as a Guid and must match exactly one color in the
            // lookup source; Single throws if none or several match. A null EditValue gives no
            // item, which clears the color like an empty id.
            var color = (sender as LookUpEdit).EditValue == null ? null : ((IList<ItemAttributeVO>)colorLookUp.DataSource).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));

            // The color is stored in the row only for purchase and purchase-return invoices; for
            // other kinds the row is still committed, but ItemColorIn is not touched.
            if (_invoice.Kind == InvoiceVO.Kinds.Purchase || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                // A color with an empty Guid counts as no color and is stored as null, not as an
                // empty color object.
                if (color == null || color.Id == System.Guid.Empty)
                {
                    ((IList<ItemSerialNumberVO>)gvSerialNumber.DataSource)[gvSerialNumber.FocusedRowHandle].ItemColorIn = null;
                }
                else
                {
                    ((IList<ItemSerialNumberVO>)gvSerialNumber.DataSource)[gvSerialNumber.FocusedRowHandle].ItemColorIn = color;
                }
            }

            // Commits the changed row so the grid shows the new color.
            gvSerialNumber.UpdateCurrentRow();
        }

        private void inserAccount(int rowHandle)
        {
            InvoiceHelper.insertAccount(rowHandle, ref gridViewInvoice, ref _invoice, _fdm);
        }

        private void insertSize()
        {
            AppInvoiceHelper.InsertSize(ref gridViewInvoice);
        }

        /// <summary>
        /// Inserts the typed item into the given row and recomputes the totals. If the helper asks
        /// for it, it also adds serial-number rows. Any exception is shown in a message and not
        /// raised to the grid event.
        /// </summary>
        public void itemInsert(int RowHandle)
        {
            try
            {
                // The editor text is read before the insert helper runs, and it is later passed to
                // InsertSerialNumber.
                var itemText = Convert.ToString(gridViewInvoice.EditingValue);
                // The helper sets insertItemSerialNumber by reference, and that value decides
                // below whether serial rows are inserted.
                AppInvoiceHelper.InsertItem(ref gridViewInvoice,
                    ref _invoice
                    , ref insertItemSerialNumber
                    , RowHandle
                    , _itemPrice
                    , _itemQuantity
                    , secondaryUnit
                    , _mainStore
                    , _taxDefualt
                    , _isTaxable
                    , _invoiceSettings
                    , _fdm
                    );
                FooterCalculation();



                if (insertItemSerialNumber)
                {
                    AppInvoiceHelper.InsertSerialNumber(ref _invoice,
                        ref gridViewInvoice,
                        ref gvSerialNumber,
                        ref gcSerialNumber
                        , insertItemSerialNumber
                        , _fdm
                        , itemText
                        );

                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Sets up the item grid and the credit, debit and discount account boxes from the
        /// invoice's InvoiceProperty; errors are shown, not raised.
        /// </summary>
        private void setGridProperty()
        {
            try
            {
                AppInvoiceHelper.SetGridProperty(ref gridViewInvoice
                    , _invoice.InvoiceProperty
                    , invoiceObjectList
                    , ref stbAccountCredit
                    , ref stbAccountDebit
                    , ref stbDiscountAcc
                    , ref gAccounts);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Shows the serial-number tab only when the focused item uses serial numbers, and shows
        /// the payments controls only for certain invoice types.
        /// </summary>
        private void showTabPageSerialNumber()
        {
            // With no invoice loaded, neither tab is changed.
            if (_invoice == null)
            {
                return;
            }

            var focusedRow = (InvoiceItemVO)gridViewInvoice.GetFocusedRow();

            // Purchase kinds use the incoming list, ItemSerialNumbersIn, and sales kinds use the
            // outgoing list, ItemSerialNumbersOut. For any other kind the serial tab keeps its
            // current visibility.
            if (_invoice.Kind == InvoiceVO.Kinds.Purchase || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                if (focusedRow.Item != null && focusedRow.Item.IsSerialNumberActive)
                {
                    tabPageSerialNumber.PageVisible = true;

                    if (focusedRow.ItemSerialNumbersIn == null)
                    {
                        focusedRow.ItemSerialNumbersIn = new List<ItemSerialNumberVO>();
                    }
                    // Drops blank placeholder rows. An entry is kept if it has a stored Id or a
                    // serial number. For example, (empty Id, "") is removed and (empty Id, "A1")
                    // is kept.
                    focusedRow.ItemSerialNumbersIn = focusedRow.ItemSerialNumbersIn.Where(o => o.Id != Guid.Empty || !string.IsNullOrEmpty(o.SerialNumber)).ToList();

                    // Fills the serial grid from the cleaned list of the focused row.
                    AppInvoiceHelper.InsertRowsSerialNumber(focusedRow
                        , ref _invoice
                        , ref gvSerialNumber
                        , ref gcSerialNumber
                        );

                }
                else
                {
                    tabPageSerialNumber.PageVisible = false;
                }
            }

            else if (_invoice.Kind == InvoiceVO.Kinds.Sales || _invoice.Kind == InvoiceVO.Kinds.SalesReturn)
            {
                if (focusedRow.Item != null && focusedRow.Item.IsSerialNumberActive)
                {
                    tabPageSerialNumber.PageVisible = true;

                    if (focusedRow.ItemSerialNumbersOut == null)
                    {
                        focusedRow.ItemSerialNumbersOut = new List<ItemSerialNumberVO>();
                    }

                    focusedRow.ItemSerialNumbersOut = focusedRow.ItemSerialNumbersOut.Where(o => o.Id != Guid.Empty || !string.IsNullOrEmpty(o.SerialNumber)).ToList();

                    AppInvoiceHelper.InsertRowsSerialNumber(focusedRow
                        , ref _invoice
                        , ref gvSerialNumber
                        , ref gcSerialNumber
                        );

                }
                else
                {
                    tabPageSerialNumber.PageVisible = false;
                }
            }

            // This check runs for every invoice kind. Cash, CashIn, SchoolingImport and
            // ClinicImport are the only types that show the payments tab, toolbar button and
            // layout item.
            Boolean showPayments = _invoice.Type == InvoiceVO.InvoiceTypes.Cash
                || _invoice.Type == InvoiceVO.InvoiceTypes.CashIn
                || _invoice.Type == InvoiceVO.InvoiceTypes.SchoolingImport
                || _invoice.Type == InvoiceVO.InvoiceTypes.ClinicImport
                ;
            if (showPayments)
            {
                tabPayments.PageVisible = true;
                // The toolbar button is found by its item name, "btnPayments".
                tsInvoice.Items["btnPayments"].Visible = true;
                slInvoicePayments.Visible = true;
            }
            else
            {
                tabPayments.PageVisible = false;
                tsInvoice.Items["btnPayments"].Visible = false;
                slInvoicePayments.Visible = false;
            }
        }

        /// <summary>
        /// A null value leaves the row's store as it is. Otherwise the one StoreVO whose Id matches
        /// the chosen value is put into the focused row.
        /// </summary>
        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if ((sender as LookUpEdit).EditValue == null)
            {
                return;
            }
            var store = ((IList<StoreVO>)storeLookUp.DataSource).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Store = store;
        }

        /// <summary>
        /// Applies the first tax whose Id matches the chosen value to the focused row, then
        /// recomputes the totals with the new tax.
        /// </summary>
        private void TaxLookUp_EditValueChanged(object sender, EventArgs e)
        {
            AppInvoiceHelper.insertTax(((IList<TaxVO>)taxLookUp.DataSource)
                .Where(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()))
                .ToList()[0], gridViewInvoice.FocusedRowHandle, _isTaxable, ref gridViewInvoice);
            FooterCalculation();
        }

        private void unitLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if ((sender as LookUpEdit).EditValue == null)
            {
                return;
            }

            #region SetItemPriceForSecondUnit
            // Reads the old unit before the row is overwritten, because the price helper needs
            // both the old and the new unit to set the price for the new one.
            var secondaryUnitLookUpEdit = ((IList<ItemAttributeVO>)unitLookUp.DataSource).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
            var firstUnitLookUpEdit = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Unit;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Unit = secondaryUnitLookUpEdit;
            AppInvoiceHelper.SetItemPriceForSecondUnit(ref gridViewInvoice, _fdm, firstUnitLookUpEdit, secondaryUnitLookUpEdit);
            #endregion

        }

        /// <summary>
        /// The helper sets success by reference, and the payments grid is refreshed only when it is
        /// true.
        /// </summary>
        private void btnPaymentAdd_Click(object sender, EventArgs e)
        {
            try
            {
                bool success = false;
                InvoiceHelper.PaymentAdd(ref _invoice, ref success, _fdm);
                if (success)
                {
                    gvPaymentsRefresh();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnPaymentDelete_Click(object sender, EventArgs e)
        {

            // Returns when no voucher row is focused.
            if (gvInvoiceVoucher.FocusedRowHandle < 0)
                return;
            try
            {
                var voucher = (InvoiceVoucherVO)gvInvoiceVoucher.GetRow(gvInvoiceVoucher.FocusedRowHandle);
                // A voucher already marked deleted is skipped without any message.
                if (voucher.Voucher.IsDeleted)
                {
                    return;
                }
                // Moves the voucher to the recycle bin, shows the result to the user and reloads
                // the payments grid.
                var resultDeleted = _fdm.RemoveToRecycle(voucher.Voucher);
                AppHelper.ShowMessage(this, resultDeleted);
                gvPaymentsRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnPaymentEdit_Click(object sender, EventArgs e)
        {
            try
            {
                var invoiceVoucher = (InvoiceVoucherVO)gvInvoiceVoucher.GetRow(gvInvoiceVoucher.FocusedRowHandle);

                // Opens the voucher dialog for the focused payment, linked to this invoice and its
                // customer or supplier.
                new AccountsProj.Accounts.frmVoucher().VoucherShowDialog(invoiceVoucher.Voucher.VoucherKind, invoiceVoucher.Voucher.Id
                    , invoice: _invoice, crossInvoices: true, uninsert: _invoice.CustomerSupplier);
                // A non-null static frmVoucher.Voucher after the dialog triggers a refresh. It is
                // reset to null first, so the next dialog starts with it empty.
                if (AccountsProj.Accounts.frmVoucher.Voucher != null)
                {
                    AccountsProj.Accounts.frmVoucher.Voucher = null;
                    gvPaymentsRefresh();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion Methods
    }
}
