/*
 * Lays out the invoice form, copies its editor values back into `_invoice`, and handles the events
 * of the form, the invoice item grid and the serial number grid. `frmInvoice_Load` fills
 * `invoiceObjectList` from `_fdm`, binds the stores, builds the invoice grid and calls
 * `BeginEdit`. `frmInvoice_Shown` then runs `controlsLayout`, which reads slots 9 and 1 of that
 * list, and runs `InvoiceLoad` on a worker task that marshals back to the UI thread. `_invoice`,
 * `_fdm`, `invoiceObjectList` and `cbTypeSkip` are shared across the handlers. `endEdit` must run
 * before the invoice is used, so the object matches what is on screen.
 */
#region using

using AccountsProj.Common;
using AccountsProj.Properties;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Controls;
using AppServer.XtraGrid;
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FDM;
using FDM.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

#endregion using

namespace AccountsProj.Store
{
	public partial class frmInvoice : AppFormBase
	{
		#region ControlsLayout

		/// <summary>
		/// Arranges the form for the current invoice. An opening balance invoice gets no header
		/// panel or accounts group: its date picker moves onto the form itself and the grid is
		/// stretched down to the accounts group's top. It depends on `invoiceObjectList` already
		/// being filled by `frmInvoice_Load`.
		/// </summary>
		private void controlsLayout()
		{
			if (_invoice is object && _invoice.Kind == InvoiceVO.Kinds.OpeningBalance)
			{
				_invoice.Type = InvoiceVO.InvoiceTypes.ItemOpeningBalance;
				cbType.SelectedValue = _invoice.Type;
				panelControl1.Visible = false;
				dtInvoiceDate.Parent = this;
				dtInvoiceDate.Location = new Point(dgInvoice.Top, 50);
				dgInvoice.Location = new Point(dgInvoice.Location.X, 80);
				dgInvoice.Height = gAccounts.Top - dtInvoiceDate.Bottom - 3;
				gAccounts.Visible = false;
				// An empty Id marks an unsaved invoice, so only a new opening balance is seeded
				// with items by `_fdm`. A reopened one keeps its stored items.
				if (_invoice.Id == Guid.Empty)
				{
					_invoice.InvoiceItems = _fdm.InsertItemsIntoInvoiceItemOpeningBalance(_invoice);
					dgInvoice.DataSource = _invoice.InvoiceItems;
				}
			}
			if (_invoice is object)
			{
				// Alternating row colours mark sale and purchase invoices. Any other kind keeps
				// the grid's default appearance.
				if (_invoice.Kind == InvoiceVO.Kinds.SaleInvoice)
				{
					gridViewInvoice.Appearance.OddRow.BackColor = Color.MintCream;
					gridViewInvoice.Appearance.EvenRow.BackColor = Color.LightSteelBlue;
				}
				else if (_invoice.Kind == InvoiceVO.Kinds.purchaseInvoice)
				{
					gridViewInvoice.Appearance.OddRow.BackColor = Color.MintCream;
					gridViewInvoice.Appearance.EvenRow.BackColor = Color.LightGreen;
				}
			}
			setGridProperty();
			new AutoHeightHelper(gridViewInvoice);
			// Slot 9 holds the invoice settings and slot 1 the tax list. The first tax becomes the
			// default only when that list exists and is not empty; otherwise `_taxDefualt` keeps
			// its previous value.
			_invoiceSettings = (InvoiceSettingsVO)invoiceObjectList[9];
			if (invoiceObjectList[1] is object && (invoiceObjectList[1] as IList).Count > 0)
			{
				_taxDefualt = ((IList<TaxVO>)invoiceObjectList[1])[0];
			}
			// Applies the saved header size unless the layout design is ignored. The tab control
			// absorbs the height difference: a 120 high panel with `HeaderHeight` 80 gives the
			// tabs 40 more, and the tabs are then moved up to sit under the resized panel.
			if (!_invoice.InvoiceProperty.IgnoreLayoutDesign && _invoice.InvoiceProperty.HeaderWidth > 1)
			{
				xtraTabControl1.Height += panelControl1.Height - _invoice.InvoiceProperty.HeaderHeight;
				panelControl1.Width = _invoice.InvoiceProperty.HeaderWidth;
				panelControl1.Height = _invoice.InvoiceProperty.HeaderHeight;
				xtraTabControl1.Top = panelControl1.Bottom;
				// A header narrower than 20 pixels is treated as hidden.
				if (panelControl1.Width < 20)
				{
					panelControl1.Visible = false;
				}
			}
			gridViewInvoice.OptionsFind.AlwaysVisible = _invoice.InvoiceProperty.ShowFindPanel;
			setLayoutContracting();
		}

		/// <summary>
		/// Shows or hides the contracting controls and sizes the footer groups to match.
		/// </summary>
		private void setLayoutContracting()
		{
			if (_invoice.InvoiceProperty.ContractingEnable)
			{
				gContractor.Visible = true;
				gAccounts.Height = gFooterInfo.Height;
				stbContractingRetentionAccount.Visible = true;
				stbContractingAdvanceAccount.Visible = true;
				if (AppHelper.RightToLeft)
				{
					// In right-to-left layout the contracting boxes are placed from the group's
					// middle. With `gContractor` 400 wide, `tbContractingAdvance.Left` is 185. The
					// percentage boxes sit left of it by their own width plus the length of their
					// Arabic label text.
					gAccounts.Width = Convert.ToInt32(stbAccountCredit.Width * 2.35);
					tbContractingAdvance.Left = gContractor.Width / 2 - 15;
					tbContractingAdvancePercentage.Left = tbContractingAdvance.Left - (tbContractingAdvancePercentage.Width + tbContractingAdvancePercentage.LabelArabic.Length);
					tbContractingRetentionPercentage.Left = tbContractingAdvancePercentage.Left;
					tbContractingVatPercentage.Left = tbContractingAdvancePercentage.Left;
					tbContractingAmount.Left = tbContractingAdvance.Left;
					tbContractingNet.Left = tbContractingAdvance.Left;
					tbContractingRetention.Left = tbContractingAdvance.Left;
					tbContractingVatAmount.Left = tbContractingAdvance.Left;
					cbIsDiscountInclusiveTax.Left = 10;
				}
				else
				{
					// In left-to-right layout the footer is right-aligned with a margin of 5% of
					// its width. With `Width` 1000 and `gFooterInfo.Width` 300, `Left` is 1000 -
					// 315 = 685.
					gAccounts.Width = Convert.ToInt32(stbAccountCredit.Width * 1.85);
					gFooterInfo.Width = Convert.ToInt32(tbInvoiceTotalNet.Width * 2.35);
					gFooterInfo.Left = Convert.ToInt32(Width - (gFooterInfo.Width + (gFooterInfo.Width * 0.05)));
				}
				if (_invoice.InvoiceProperty.ContractingVatEnable)
				{
					cbContractingVat.Visible = true;
					tbContractingVatAmount.Visible = true;
					tbContractingVatPercentage.Visible = true;
				}
			}
			else
			{
				// Without contracting, both footer groups get a fixed height of 105 and are pinned
				// just above the status strip. The tab control takes the remaining height after
				// the header panel, two toolbar heights, the accounts group and the status strip.
				gContractor.Visible = false;
				stbContractingAdvanceAccount.Visible = false;
				stbContractingRetentionAccount.Visible = false;
				cbContractingVat.Visible = false;
				gAccounts.Height = 105;
				gAccounts.Top = ssInvoice.Top - gAccounts.Height;
				gFooterInfo.Height = 105;
				gFooterInfo.Top = gAccounts.Top;
				xtraTabControl1.Height = Height - (panelControl1.Height + tsInvoice.Height * 2 + gAccounts.Height + ssInvoice.Height);
			}
		}

		#endregion ControlsLayout

		#region endEdit

		/// <summary>
		/// Commits the grid editors first, so values still being typed reach the data source, then
		/// copies the header controls into `_invoice`. Any failure, such as non-numeric text in
		/// `tbCurrencyEquivalent` or no selected currency (index -1), is shown to the user and
		/// returns false instead of throwing.
		/// </summary>
		private bool endEdit()
		{
			try
			{
				gvSerialNumber.CloseEditor();
				gridViewInvoice.CloseEditor();
				_invoice.Code = tbInvoiceCode.Text;
				_invoice.Currency = (CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex];
				_invoice.Type = (InvoiceVO.InvoiceTypes)cbType.SelectedValue;
				_invoice.BookNumber = tbBookNumber.Text;
				_invoice.ClientName = stbCustomer.Text;
				_invoice.Document = tbDocument.Text;
				_invoice.InvoiceDate = dtInvoiceDate.Value;
				_invoice.DueDate = dtDueDate.Value;
				_invoice.Note = tbNote.Text;
				_invoice.SpecialNumber = tbSpecialNumber.Text;
				_invoice.CurrencyEquivalent = Convert.ToDecimal(tbCurrencyEquivalent.Text);
				// The gross total is recomputed from item totals, while the net total is taken as
				// displayed in `tbInvoiceTotalNet`.
				_invoice.InvoiceTotal = _invoice.InvoiceItems.Sum(o => o.Total);
				_invoice.DiscountedMoney = totalDiscount;
				_invoice.InvoiceTotalNet = Convert.ToDecimal(tbInvoiceTotalNet.Text);
				_invoice.Conditions = ucInvoiceCondition.Conditions;

				// An empty lookup box clears its reference, so blanking a field detaches the link.
				// Non-empty boxes leave the object as it already is.
				if (string.IsNullOrEmpty(stbCostCenter.Text))
				{
					_invoice.CostCenter = null;
				}

				if (string.IsNullOrEmpty(stbBranch.Text))
				{
					_invoice.Branch = null;
				}

				if (stbShippingAddress.Text.Equals(string.Empty))
				{
					_invoice.ShippingAddress = null;
				}

				if (string.IsNullOrEmpty(stbRepresentative.Text))
				{
					_invoice.Representative = null;
				}

				if (string.IsNullOrEmpty(stbContractingAdvanceAccount.Text))
				{
					_invoice.AccountAdvance = null;
				}

				if (string.IsNullOrEmpty(stbContractingRetentionAccount.Text))
				{
					_invoice.AccountRetention = null;
				}

				endEdit_Contracting();
				// Items are re-read from the grid's data source after the contracting values are
				// applied, so rows added in the grid are included.
				_invoice.InvoiceItems = (IList<InvoiceItemVO>)gridViewInvoice.DataSource;
				gridViewInvoice.RefreshData();
				return true;
			}
			catch (Exception er)
			{
				AppHelper.ShowException(this, er);
				return false;
			}
		}

		#endregion endEdit

		#region Events

		#region Fromes

		/// <summary>
		/// On closing, the invoice is released through `_fdm` and the result kept in `msg`. Closing
		/// is never cancelled here.
		/// </summary>
		private void frmInvoice_FormClosing(object sender, FormClosingEventArgs e)
		{
			msg = _fdm.SetObjectRelease(_invoice);
		}

		/// <summary>
		/// Enter in the toolbar search box loads the invoice with that code, using the current
		/// invoice's property set. The toolbar stays disabled during the lookup. When no invoice
		/// matches, the form switches to new mode with an empty id before `BeginEdit` reloads it.
		/// </summary>
		private void FrmInvoice_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				_isNew = tsInvoice.Enabled = false;
				_invoice = _fdm.GetByCode(((ToolStripTextBox)tsInvoice.Items["tbSearch"]).Text, _invoice.InvoiceProperty);
				tsInvoice.Enabled = true;
				if (_invoice is null)
				{
					_isNew = true;
					_invoiceId = Guid.Empty;
				}
				BeginEdit();
			}
		}

		/// <summary>
		/// Before each command key is processed, the current invoice id is copied into `_invoiceId`
		/// and `AppHelper.Id`. Any exception is swallowed and the key reported as handled by
		/// returning true.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				if (_invoice is object)
				{
					AppHelper.Id = _invoiceId = _invoice.Id;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
			catch (Exception)
			{
				return true;
			}
		}

		#endregion Fromes

		#region Form

		/// <summary>
		/// Called from `Task.Run`, so the body is marshalled back to the UI thread with `Invoke`.
		/// `cbTypeSkip` stays true until `frmInvoice_Shown` clears it after the await, keeping type
		/// change handling quiet while the grids are built. Each call adds another subscription to
		/// the search and discount handlers.
		/// </summary>
		private void InvoiceLoad()
		{
			Invoke(new MethodInvoker(() =>
			{
				cbTypeSkip = true;
				createInvoiceVoucherGrid();
				createSerialNumberGrid();
				gridViewInvoice.FocusedRowHandle = 0;

				ReportMode = _invoice.Kind.ToString();
				((ToolStripTextBox)tsInvoice.Items["tbSearch"]).KeyDown += new KeyEventHandler(FrmInvoice_KeyDown);
				tbInvoiceDiscount.LostFocus += new EventHandler(TbInvoiceDiscount_LostFocus);
				loadOrder();
				orderControlsDisEnabled();
				AppInvoiceHelper.SetReadOnlyColumnsForImportedNote(ref gridViewInvoice, _invoice, this);
			}));
		}

		/// <summary>
		/// When the form is opened only for its controls, nothing is loaded and `invoiceObjectList`
		/// stays unset. Slot 2 of the list holds the stores.
		/// </summary>
		private void frmInvoice_Load(object sender, EventArgs e)
		{
			try
			{
				if (_loadFormForControlsOnly)
				{
					return;
				}
				invoiceObjectList = _fdm.GetInvoiceObjectLoadList(_kind, false, ItemAttributeVO.Kinds.Size, StoreVO.Kinds.Store, _invoice, _invoiceId, _invoiceProperty, false);

				_links = new ucLinks();

				cbStore.DataSourceIList((IList<StoreVO>)invoiceObjectList[2]);
				toolStripItems();
				createInvoiceGrid();

				BeginEdit();
			}
			catch (Exception er)
			{
				AppHelper.ShowException(this, er);
			}
		}

		/// <summary>
		/// Picks sale taxes for sale and sale return invoices, and purchase taxes for purchase and
		/// purchase return invoices. Other kinds keep `_taxList` as it was, and a null list leaves
		/// the VAT combo unbound.
		/// </summary>
		private void load_Contracting()
		{
			if (_invoice.Kind == InvoiceVO.Kinds.SaleInvoice || _invoice.Kind == InvoiceVO.Kinds.SaleReturnInvoice)
			{
				_taxList = _fdm.GetTaxsBy(TaxVO.TaxKinds.Sale);
			}
			else if (_invoice.Kind == InvoiceVO.Kinds.purchaseInvoice || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturnInvoice)
			{
				_taxList = _fdm.GetTaxsBy(TaxVO.TaxKinds.Purchase);
			}

			if (_taxList is null)
			{
				return;
			}

			cbContractingVat.DataSourceIList(_taxList);
		}
		#endregion Form

		#region Invoice Form

		/// <summary>
		/// Losing focus runs the same code as leaving the discount box, passing null for sender and
		/// arguments.
		/// </summary>
		private void TbInvoiceDiscount_LostFocus(object sender, EventArgs e)
		{
			tbInvoiceDiscount_Leave(null, null);
		}

		/// <summary>
		/// Being `async void`, this handler must catch its own errors. Exceptions thrown inside the
		/// awaited task surface at the await and are shown here. With no invoice, neither layout
		/// nor loading happens.
		/// </summary>
		private async void frmInvoice_Shown(object sender, EventArgs e)
		{
			try
			{
				if (_invoice is null)
				{
					return;
				}
				controlsLayout();
				await Task.Run(() => InvoiceLoad());
				cbTypeSkip = false;
				WinControlExtention.ShowBranch(stbBranch, _invoice);
			}
			catch (Exception ex)
			{
				AppHelper.ShowException(this, ex);
			}
		}
		#endregion Invoice Form

		#region GridView

		/// <summary>
		/// A click on the invoice grid brings up the serial number tab for the focused row.
		/// </summary>
		private void gridViewInvoice_Click(object sender, EventArgs e)
		{
			showTabPageSerialNumber();
		}

		/// <summary>
		/// Negative list indexes belong to non-data rows and are skipped. Numeric columns whose
		/// value is null or shows as "0" display blank, and tax columns display blank on rows with
		/// no item.
		/// </summary>
		private void gridViewInvoice_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.ListSourceRowIndex < 0)
			{
				return;
			}

			var invoiceItem = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[e.ListSourceRowIndex];

			string column = e.Column.Name;
			switch (column)
			{
				case "Quantity":
				case "ItemPrice":
				case "Total":
				case "PercentageTax":
				case "TaxAmount":
					if (e.Value is null || e.Value.ToString() == "0")
					{
						e.DisplayText = "";
						return;
					}
					break;
			}
			switch (column)
			{
				case "PercentageTax":
				case "TaxAmount":
				case "Tax":
					if (invoiceItem.Item is null)
					{
						e.DisplayText = "";
						return;
					}
					break;
			}
			// When the row has a customer or supplier whose name differs from the account value,
			// both are shown, for example "X/ Y".
			if (column == "ItemAccount" && invoiceItem.CustomerSupplier is object && e.Value?.ToString() != invoiceItem.CustomerSupplier.Name)
			{
				e.DisplayText = $"{e.Value}/ {invoiceItem.CustomerSupplier.Name}";
			}
		}

		private void gridViewInvoice_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			AppInvoiceHelper.gvInvoice_CustomDrawCell(ref e, ref gridViewInvoice, ref itemSubscription);
		}

		/// <summary>
		/// The shared helper sees every key first, and the shortcuts below then act on the same
		/// event. Copy (Ctrl+D) works only while an editor is open. Delete (Ctrl+Delete) is refused
		/// for invoices imported from delivery or goods receipt notes. Both recalculate the footer
		/// afterwards.
		/// </summary>
		private void gridViewInvoice_KeyDown(object sender, KeyEventArgs e)
		{
			Common.InvoiceHelper.Invoice_KeyDown(e, ref gridViewInvoice, ref _invoice, _fdm, this);
			switch (e.KeyData)
			{
				case Keys.Control | Keys.D:
					{
						if (gridViewInvoice.ActiveEditor is null)
						{
							return;
						}
						AppInvoiceHelper.InvoiceItemCopyRow(ref gridViewInvoice);
						FooterCalculation();
						break;
					}
				case Keys.Control | Keys.Delete:
					{
						if (AppInvoiceHelper.IsImportedFrom_DeliveryNote_GoodsReceiptNote(_invoice)) { return; }
						AppInvoiceHelper.DeleteInvoiceItem(ref gridViewInvoice, _invoice);
						FooterCalculation();
						break;
					}
				case Keys.Control | Keys.Alt | Keys.U:
					{
						if (AppHelper.CurrentUser.UserType == UserVO.UserTypes.Admin)
							setReadOnlyInvoice(true);
						break;
					}
				case Keys.Control | Keys.I:
					{
						ImportItemsFromExcel();
						break;
					}
				case Keys.Return:
					{
						if (gridViewInvoice.ActiveEditor is null)
						{
							return;
						}
						// For code or name cells the typed text, or an empty string when there is
						// none, is handed to `itemInsert` through `AppHelper.Code`.
						if (gridViewInvoice.FocusedColumn.Name == "Code" | gridViewInvoice.FocusedColumn.Name == "Name")
						{
							if (gridViewInvoice.EditingValue is object)
							{
								AppHelper.Code = gridViewInvoice.EditingValue.ToString();
							}
							else
							{
								AppHelper.Code = "";
							}

							itemInsert(gridViewInvoice.FocusedRowHandle);
							break;
						}
						else if (gridViewInvoice.FocusedColumn.Name == "ItemSize")
						{
							insertSize();
							// Marking the key handled keeps the grid from also applying its own
							// Enter behaviour after the insert or column move.
							e.Handled = true;
						}
						else if (gridViewInvoice.FocusedColumn.Name == "Note" || (e.KeyCode == Keys.Return && gridViewInvoice.FocusedColumn.Name == "Reference"))
						{
							getNoteFromTemplate();
						}
						else if (gridViewInvoice.FocusedColumn.Name == "ItemAccount")
						{
							inserAccount(gridViewInvoice.FocusedRowHandle);
							e.Handled = true;
						}
						else if (gridViewInvoice.FocusedColumn.Name == "Subscriber")
						{
							customerInsert();
							e.Handled = true;
						}
						else if (gridViewInvoice.FocusedColumn.Name.Equals("Quantity") || gridViewInvoice.FocusedColumn.Name.Equals("ItemPrice"))
						{
							AppInvoiceHelper.movetoNextColumn(ref gridViewInvoice);

							e.Handled = true;
						}
						break;
					}
				default:
					break;
			}
		}

		private void gridViewInvoice_RowStyle(object sender, RowStyleEventArgs e)
		{
			Common.InvoiceHelper.Invoice_RowStyle(e, ref gridViewInvoice, ref _invoice);
		}

		/// <summary>
		/// Editing is cancelled when the focused serial number row on a purchase or sale return
		/// invoice is already saved and has an outgoing invoice item. It is also cancelled when the
		/// focused line appears among the return invoice items; the message then names the first
		/// return invoice's code. Editors are then set to open on a single click.
		/// </summary>
		private void gridViewInvoice_ShowingEditor(object sender, CancelEventArgs e)
		{
			showTabPageSerialNumber();

			Common.InvoiceHelper.gvInvoice_ShowingEditor(ref gridViewInvoice, e, _invoice, _fdm);

			if (gvSerialNumber.FocusedRowHandle >= 0)
			{
				if (_invoice.Kind == InvoiceVO.Kinds.purchaseInvoice || _invoice.Kind == InvoiceVO.Kinds.SaleReturnInvoice)
				{
					if (((IList<ItemSerialNumberVO>)gvSerialNumber.DataSource)[gvSerialNumber.FocusedRowHandle].Id != Guid.Empty && ((IList<ItemSerialNumberVO>)gvSerialNumber.DataSource)[gvSerialNumber.FocusedRowHandle].InvoiceItemOut is object)
					{
						e.Cancel = true;
					}
				}
			}

			if (_invoice is object && _invoice.ReturnInvoiceItems is object && _invoice.ReturnInvoiceItems.Count > 0)
			{
				var focusedItem = gridViewInvoice.GetRow(gridViewInvoice.FocusedRowHandle) as InvoiceItemVO;
				if (focusedItem is object && _invoice.ReturnInvoiceItems.Any(o => o.Id == focusedItem.Id))
				{
					AppHelper.ShowMessage(_fdm.ItemReturn(focusedItem.Item, _invoice.ReturnInvoiceItems[0].Invoice.Code));
					e.Cancel = true;
				}
			}

			gridViewInvoice.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
		}

		/// <summary>
		/// Removing before adding keeps exactly one subscription per editor instance, so keys typed
		/// inside the editor reach `gridViewInvoice_KeyDown` once.
		/// </summary>
		private void gridViewInvoice_ShownEditor(object sender, EventArgs e)
		{
			((Control)gridViewInvoice.ActiveEditor).KeyDown -= new KeyEventHandler(gridViewInvoice_KeyDown);
			((Control)gridViewInvoice.ActiveEditor).KeyDown += new KeyEventHandler(gridViewInvoice_KeyDown);
			Common.InvoiceHelper.gridViewInvoice_ShownEditor(sender, e, ref _invoice, _fdm, ref stbBranch, ref expiryDateLookUp);
		}

		#endregion GridView

		#region SerialNumber GridView

		/// <summary>
		/// Changing a serial number's size runs the same size insertion as pressing Enter in that
		/// column.
		/// </summary>
		private void gvSerialNumber_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column.Name == "ItemSize")
			{
				insertSizeForSerialNumber();
			}
		}

		private void gvSerialNumber_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.Control | Keys.I:
					{
						ImportSerialNumbersFromExcel();
						break;
					}
				case Keys.Return:
					if (gvSerialNumber.FocusedColumn is object && gvSerialNumber.FocusedColumn.Name.Equals("ItemSize"))
					{
						insertSizeForSerialNumber();
					}
					else if (gvSerialNumber.FocusedColumn is object && gvSerialNumber.FocusedColumn.Name.Equals("SerialNumber"))
					{
						AppInvoiceHelper.InsertSerialNumber(ref _invoice, ref gridViewInvoice, ref gvSerialNumber, ref gcSerialNumber, insertItemSerialNumber, _fdm);
					}
					break;
			}
		}

		/// <summary>
		/// Applies the same lock as the invoice grid: a saved serial number that already has an
		/// outgoing invoice item cannot be edited on purchase or sale return invoices.
		/// </summary>
		private void gvSerialNumber_ShowingEditor(object sender, CancelEventArgs e)
		{
			if (_invoice.Kind == InvoiceVO.Kinds.purchaseInvoice || _invoice.Kind == InvoiceVO.Kinds.SaleReturnInvoice)
			{
				if (((IList<ItemSerialNumberVO>)gvSerialNumber.DataSource)[gvSerialNumber.FocusedRowHandle].Id != Guid.Empty && ((IList<ItemSerialNumberVO>)gvSerialNumber.DataSource)[gvSerialNumber.FocusedRowHandle].InvoiceItemOut is object)
				{
					e.Cancel = true;
				}
			}
		}

		#endregion SerialNumber GridView

		#endregion Events
	}
}
