/*
 * Handles the invoice form's toolbar by dispatching each clicked button, by name, to navigation,
 * posting, saving, deleting, returns, JSON templates, printing and closing. The steps share the
 * form's fields: `_invoice` holds the invoice shown, `_invoiceProperty` holds its property, and
 * `_isNew` tells `BeginEdit` whether to treat it as new. Loading another invoice follows a fixed
 * order: set `_invoice`, copy its `InvoiceProperty`, set `_isNew`, then call `BeginEdit` to redraw
 * the form. Saving guards against double submission with `_requestIsSent` and a disabled toolbar
 * before it awaits `PersistInvoice`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer;
using AppServer.AppCode;
using DevExpress.XtraGrid.Columns;
using Data.VO.Store;
using Data;
using Data.CommonMethods;
using AppServer.Commons;
using System.Data;
using FDM;
using Data.VO.Accounts;
using AppServer.Revision;
using WinControls;
using DevExpress.XtraLayout.Utils;
using AppServer.BaseForm;
using AppServer.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoice : AppFormBase
    {
		/// <summary>
		/// Tells whether a store is the one chosen in `cbStore`. The combo's value is turned into a
		/// string and parsed as a Guid, so `Guid.Parse` throws when nothing parseable is selected,
		/// because `Convert.ToString(null)` gives an empty string.
		/// </summary>
		private bool IsSelectedStore(StoreVO o)
		{
			return o.Id == Guid.Parse(Convert.ToString(cbStore.EditValue));
		}

		/// <summary>
		/// Handler is `async void` so the Save case can await persistence. Every case, including
		/// the awaited one, runs inside the outer try, so an exception becomes an error dialog
		/// rather than escaping the UI event.
		/// </summary>
		private async void tsInvoice_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        { 
            try 
            {
                // Raised on every click, before any button's action runs, so code reached from
                // `BeginEdit` and the other calls below sees the flag already set; nothing in this
                // handler lowers it again.
                cbTypeSkip = true;

                // Buttons are matched by control name, so renaming a toolbar item silently sends
                // it to the default case, which ignores it.
                switch (e.ClickedItem.Name)
                {
                    case "btnNext":
                        #region "Next"
                        // Next and Previous need a loaded invoice with its property set, because
                        // the data layer steps relative to it. A null result means there is no
                        // neighbour, and the form keeps showing the current invoice.
                        if (_invoice == null || _invoice.InvoiceProperty == null)
                        {
                            return;
                        }
                        var nextInvoice = _fdm.GetNextInvoice(_invoice);
                        if (nextInvoice == null)
                        {
                            return;
                        }
                        // Clearing `_isNew` before `BeginEdit` makes the form treat the loaded
                        // neighbour as an existing invoice rather than a fresh one.
                        _invoice = nextInvoice;
                        _invoiceProperty = _invoice.InvoiceProperty;
                        _isNew = false;
                        BeginEdit();
                        break;
                        #endregion
                    // Mirrors Next, stepping backward from the current invoice instead.
                    case "btnPrevious":
                        #region "Previous"
                        if (_invoice == null || _invoice.InvoiceProperty == null)
                        {
                            return;
                        }
                        var previousInvoice = _fdm.GetPreviousInvoice(_invoice);
                        if (previousInvoice == null)
                        {
                            return;
                        }
                        _invoice = previousInvoice;
                        _invoiceProperty = _invoice.InvoiceProperty;
                        _isNew = false;
                        BeginEdit();
                        break;
                        #endregion
                    case "btnLast":
                        #region "Last"
                        // `_invoice` is overwritten before the null test, so a null result leaves
                        // the form's field null when the case returns.
                        _invoice = _fdm.GetLastInvoice(_invoice);
                        if (_invoice == null)
                        {
                            return;
                        }
                        _invoiceProperty = _invoice.InvoiceProperty;
                        _isNew = false;
                        BeginEdit();
                        break;
                        #endregion
                    case "btnPost":
                        #region "Post"
                        try
                        {
                            // The form-level flag and the invoice's own `PostAnyway` are both set
                            // to true in one assignment before posting.
                            _isInvoicePostAnyway = _invoice.PostAnyway = true;
                            msg = _fdm.InvoicePost(_invoice);
                            // The id is kept in `_invoiceId` before `_invoice` is cleared, so the
                            // form still knows which invoice was just posted while `BeginEdit`
                            // runs with no invoice loaded.
                            _invoiceId = _invoice.Id;
                            _invoice = null;
                            BeginEdit();
                            setStatusBar();
                            postButtonName();
                            AppHelper.ShowMessage(this, msg);
                        }
                        catch (Exception ex)
                        {
                            // Only the invoice's `PostAnyway` is reset on failure;
                            // `_isInvoicePostAnyway` keeps the true it was given above. The
                            // exception then goes to `InvoiceFractionSettlementSave` rather than
                            // straight to a dialog.
                            _invoice.PostAnyway = false;
                            InvoiceFractionSettlementSave(ex);
                        }
                        break;
                        #endregion
                    case "btnPayments":
                        #region "Payments"
                        try
                        {
                            // The payment-add click handler is reused with null arguments, and
                            // whatever `msg` holds once it returns is shown.
                            btnPaymentAdd_Click(null, null);
                            AppHelper.ShowMessage(this, msg);
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                        #endregion
                    case "btnAuditing":
                        #region "Auditing"
                        ShowFormDialog<frmRevision>(_invoice, false);
                        break;
                        #endregion
                    case "btnImport":
                        #region "Import"
                        try
                        {
                            // Pending grid edits are committed before the import form gets the
                            // current invoice.
                            endEdit();
                            new frmImportFromExcel().ShowImportForm(frmImportFromExcel.ImportKinds.InvoiceItems, _invoice);
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                        #endregion
                    case "btnReturnInvoice":
                        #region "ReturnInvoice"
                        try
                        {
                            bool isChange = false;
                            // `InvoiceReturn` may replace `_invoice` and alter the grid, since
                            // both are passed by ref. `isChange` is filled in but not read
                            // afterwards.
                            AccountsProj.Common.InvoiceHelper.InvoiceReturn(ref _invoice, ref gridViewInvoice, _fdm, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, ref isChange);
                            // An empty or missing item list means nothing was returned, so the
                            // grid and payments are left untouched.
                            if (_invoice.InvoiceItems == null || _invoice.InvoiceItems.Count == 0) return;
                            // Receipt and Payment kinds rebind the grid in place, recompute the
                            // footer, show the serial-number tab and lock columns that a return
                            // must not edit. Other kinds take the general refresh path instead.
                            if (_invoice.Kind == InvoiceVO.Kinds.Receipt || _invoice.Kind == InvoiceVO.Kinds.Payment)
                            {
                                beginEdit_BindInvoiceGridDataSource();
                                FooterCalculation();
                                showTabPageSerialNumber();
                                AppInvoiceHelper.SetReadOnlyColumnsForReturnInvoice(ref gridViewInvoice);
                            }
                            else
                            {
                                returnInvoiceRefreshData();
                            }
                            gvPaymentsRefresh();
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                    #endregion
                    case "btnSaveTemplate":
                        #region "btnSaveTemplate"
                        try
                        {
                            msg = ConvertToJason(_invoice);
                            AppHelper.ShowMessage(this, msg);
                            // Success is detected only by the message prefix. After a saved
                            // template the form switches to a new invoice, and any other message
                            // leaves the current invoice loaded.
                            if (msg.StartsWith(HelperName.FileHasBeenSaved))
                            {
                                _isNew = true;
                                BeginEdit();
                            }
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                        #endregion
                    case "btnOpenTemplate":
                        #region "Download Template"
                        try
                        {
                            AppInvoiceHelper.OpenTemplate(ref _invoice, _fdm);
                            // `_isImportedFromJson` is true only while `BeginEdit` loads the
                            // template-built invoice, so code reached from `BeginEdit` can tell
                            // this load apart from a normal one.
                            _isImportedFromJson = true;
                            _isNew = false;
                            BeginEdit();
                            _isImportedFromJson = false;
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                        #endregion
                    case "btnTransactionsLock":
                        #region "btnTransactionsLock"

                        // The form becomes read-only exactly when `Lock` returns false, and
                        // editable when it returns true.
                        setReadOnlyInvoice(!_fdm.Lock(_invoice));
                        break;
                        #endregion
                    case "btnRepetition":
                        #region "Repetition"
                        AccountsProj.Common.InvoiceHelper.Repetition(ref gridViewInvoice, _fdm);
                        break;
                        #endregion
                    case "btnNew":
                        #region "New"
                        newInvoice();
                        break;
                        #endregion
                    case "btnSave":
                        #region "Save"
						// A save still awaiting `PersistInvoice` blocks a second one. This flag is
						// set further down and is not cleared anywhere in this handler.
						if (_requestIsSent)
						{
							AppHelper.ShowException(this, new Exception("Please be Patient, the invoice is still saving ..."));
							return;
						}
						// A false result from `endEdit` stops the save before anything is changed
						// or sent.
						if (!endEdit()) return;
                        try
                        {
                            // An empty id marks an invoice that has never been stored, so `_isNew`
                            // is forced true whatever it held before.
                            if (_invoice.Id == Guid.Empty)
                            {
                                _isNew = true;
                            }

                            if (_invoice.Followups == null)
                            {
                                _invoice.Followups = new List<FollowupVO>();
                            }
                            // Shared follow-ups are merged in only when they point at an invoice
                            // and are not already in the list, as judged by `Contains`, so
                            // repeated saves do not add duplicates.
                            foreach (FollowupVO item in AppHelper.VoucherFollowupList)
                            {
                                if (item.Invoice != null && !_invoice.Followups.Contains(item))
                                {
                                    _invoice.Followups.Add(item);
                                }
                            }

                            // The toolbar is disabled and the flag raised before the await, so no
                            // further toolbar clicks reach this handler while the request is
                            // outstanding.
                            tsInvoice.Enabled = false;
							_requestIsSent = true;

							// Attachments are taken from `_links._fileList` just before
							// persisting, so files added after this point are not sent with this
							// save.
							_invoice.Files = _links._fileList;
                            await PersistInvoice();
                            afterPersistInvoice();
                        }
                        catch (Exception ex)
                        {
                            // A failed persist goes to the same `InvoiceFractionSettlementSave`
                            // handler used by Post instead of a plain error dialog.
                            InvoiceFractionSettlementSave(ex);
                        }
                        break;
                    #endregion
                    case "btnDelete":
                        #region "Delete"
                        if (_invoice == null)
                        {
                            return;
                        }
                        try
                        {
                            // The invoice is reloaded by id so the confirmation and the recycle
                            // call work on the stored copy, not on unsaved edits in the form.
                            _invoice = _fdm.GetInvoiceById(_invoice.Id);
                            if (AppHelper.ConfirmBeforeDeleted_InvoiceVouchers(_invoice) == DialogResult.Yes)
                            {
                                _invoice.ShowDeleteConfirm();
                                msg = _fdm.RemoveToRecycle(_invoice);
                                AppHelper.ShowMessage(this, msg);
                                // After a successful move to the recycle bin the form closes,
                                // because it no longer has an invoice to show.
                                Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                        #endregion
                    case "btnFirst":
                        #region "First"
                        if (_invoice == null)
                        {
                            return;
                        }
                        // Unlike Next, Previous and Last, the result is used without a null check,
                        // so a null from the data layer throws at the next line and reaches the
                        // outer catch.
                        _invoice = _fdm.GetFirstInvoice(_invoice);
                        _invoiceProperty = _invoice.InvoiceProperty;
                        _isNew = false;
                        BeginEdit();
                        break;
                        #endregion
                    case "btnSearch":
                        #region "Search"
                        // Search loads whatever `GetLastInvoice` returns, the same call as the
                        // Last button.
                        _invoice = _fdm.GetLastInvoice(_invoice);
                        _invoiceProperty = _invoice.InvoiceProperty;
                        _isNew = false;
                        BeginEdit();
                        break;
                        #endregion
                    case "btnPrint":
                        #region "Print"
                        invoicePrint();
                        break;
                    #endregion
                    case "btnPrintDefault":
                        #region "Print Default"

                        // Rows with no item, such as the empty new-entry row, are filtered out so
                        // the printed grid holds only real lines. The grid's data source must be
                        // an `IList<InvoiceItemVO>` for this cast.
                        dgInvoice.DataSource = ((IList<InvoiceItemVO>)(gridViewInvoice.DataSource)).Where(o => o.Item != null).ToList();
                        // Each pair is a caption and its value for the printed header. The Arabic
                        // label is used when the app is right-to-left, and the first pair uses the
                        // form title for both parts.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                        {
                            new Tuple<string, string>(this.Text,this.Text),
                            new Tuple<string, string>((AppHelper.RightToLeft ? tbInvoiceCode.LabelArabic : tbInvoiceCode.Label),_invoice.Code.ToString()),
                            new Tuple<string, string>((AppHelper.RightToLeft ? tbSpecialNumber.LabelArabic : tbSpecialNumber.Label),_invoice.SpecialNumber),
                            new Tuple<string, string>((AppHelper.RightToLeft ? dtInvoiceDate.LabelArabic : dtInvoiceDate.Label),_invoice.InvoiceDate.ToShortDateString()),
                            new Tuple<string, string>((AppHelper.RightToLeft ? cbCurrency.LabelArabic : cbCurrency.Label),_invoice.Currency.Name),
                            new Tuple<string, string>((AppHelper.RightToLeft ? tbNote.LabelArabic : tbNote.Label),_invoice.Note)
                        };
                        AppHelper.ShowPrintDefault(dgInvoice);
                        // The grid is given a new row again after printing, so the user can keep
                        // entering lines.
                        AppInvoiceHelper.gridViewInvoiceAddNewRow(ref  this.gridViewInvoice);
                        break;
                    #endregion
                    case "btnExit":
                        #region "Exit"
                        Close();
                        break;
                    #endregion
                    default:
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
