/*
 * Static helpers for voucher screens. They open the voucher dialog for a maintenance contract's
 * unpaid invoices and open, delete or colour rows of a voucher index grid. They also balance a
 * journal grid, keep a checked combo in step with a voucher property's types, and offer a receipt
 * after an invoice is saved. Methods that read the focused row cast it to VoucherVO, so those
 * grids must be bound to vouchers. VoucherAdd learns what was saved by reading the static
 * frmVoucher.Voucher once the dialog closes. BindListBoxItem_PropertyType fills the combo that
 * EndEdit_VoucherPropertyType later reads back.
 */
using AccountsProj.Accounts;
using AccountsProj.Accounts.cheques;
using AppServer.AppCode;
using AppServer.Commons;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Maintenance;
using Data.VO.Store;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FDM;
using FDM.Accounts;
using FDM.Maintenance;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using static Data.VO.Accounts.VoucherVO;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using AppServer.BaseForm;
using FDM;
using AppServer.AppCode;
using WinControls;
using DevExpress.XtraEditors.Controls;
using Data.DAO.Commons;
using FDM.Accounts;


namespace AccountsProj.Common
{
    public class VoucherHelper
    {
		/// <summary>
		/// The first contract invoice decides the voucher kind, the customer or supplier and the
		/// account for the whole batch.
		/// </summary>
		public static void VoucherAdd(ref MaintenanceContractVO maintenanceContract ,ref GridView gvVouchers, FDM.FDMBase fdm)
		{
			// With no invoices there is nothing to pay or receive, so the dialog is never shown.
			if (maintenanceContract.ContractInvoices == null || maintenanceContract.ContractInvoices.Count == 0)
			{
				return;
			}
			VoucherPropertiesVO vPropertyByDefault;
			VoucherVO.VoucherKinds voucherKind;
			// A sales invoice leads to a receipt voucher and any other kind to a payment voucher,
			// each with the default property for that kind.
			if (maintenanceContract.ContractInvoices[0].MaintenanceInvoice.Kind == InvoiceVO.Kinds.Sales)
			{
				vPropertyByDefault = fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Receipt);
				voucherKind = VoucherVO.VoucherKinds.Receipt;
			}
			else
			{
				vPropertyByDefault = fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Payment);
				voucherKind = VoucherVO.VoucherKinds.Payment;
			}
			CustomerSupplierVO customerSupplier = maintenanceContract.ContractInvoices[0].MaintenanceInvoice.CustomerSupplier;
			AccountVO customerSupplierAccount = fdm.GetCustomerSupplierAccount(customerSupplier);
			IList<InvoiceVoucherVO> list = new List<InvoiceVoucherVO>();
			// Only invoices not yet FullPaid are offered to the dialog. If every invoice is fully
			// paid, the list is empty but the dialog still opens.
			foreach (MaintenanceContractInvoiceVO contractInvoice in maintenanceContract.ContractInvoices)
			{
				if (contractInvoice.MaintenanceInvoice.PaymentStatus != InvoiceVO.PaymentStatuses.FullPaid)
				{
					InvoiceVoucherVO invoiceVoucherVO = new InvoiceVoucherVO();
					invoiceVoucherVO.Invoice = contractInvoice.MaintenanceInvoice;
					list.Add(invoiceVoucherVO);
				}
			}
			// The contract's own representative is used first; the first invoice's representative
			// is only a fallback when the contract has none.
			var representative = maintenanceContract.Representative;
			if (representative == null && maintenanceContract.ContractInvoices != null && maintenanceContract.ContractInvoices.Count > 0)
			{
				representative = maintenanceContract.ContractInvoices[0].MaintenanceInvoice.Representative;
			}
			new frmVoucher().VoucherShowDialog(voucherKind, Guid.Empty, vPropertyByDefault, useDefaultProperty: true, defaultCbEditTypeEnabled: true, null, customerSupplier, customerSupplierEnabled: true, null, null, customerSupplierAccount, "", null, productVoucher: false, invoiceTypeEnabled: true, null, list, decimal.Zero, null, representative);
			// A null voucher means the dialog closed without saving, so the contract is left
			// unchanged.
			if (frmVoucher.Voucher == null)
			{
				return;
			}
			MaintenanceContractVoucherVO maintenanceContractVoucherVO = new MaintenanceContractVoucherVO();
			maintenanceContractVoucherVO.MaintenanceVoucher = frmVoucher.Voucher;
			maintenanceContractVoucherVO.MaintenanceContract = maintenanceContract;
			maintenanceContract.ContractVouchers.Add(maintenanceContractVoucherVO);
			// Only a MaintenanceContractFDM persists the new link; with any other fdm the voucher
			// is attached in memory only. After saving, the contract is reloaded by number and
			// property and handed back through ref, so the caller holds the stored copy.
			if (fdm is MaintenanceContractFDM mdm)
			{
				mdm.Persist(maintenanceContract);
				maintenanceContract = mdm.GetMaintenanceContractByNumber(maintenanceContract.Number, maintenanceContract.MaintenanceContractProperty);
			}
		}
		/// <summary>
		/// Opens the editor that matches the kind of the focused voucher. Nothing happens when no
		/// row is focused (negative handle) or when the kind matches no branch.
		/// </summary>
		public static void VoucherEdit(ref GridView gvVoucherIndex, AppFormBase frmVoucherindex)
		{
			if (gvVoucherIndex.FocusedRowHandle >= 0)
			{
				VoucherVO voucherVO = (VoucherVO)gvVoucherIndex.GetRow(gvVoucherIndex.FocusedRowHandle);
				// The shared id is set before any dialog opens, so the form opened below can read
				// it.
				AppHelper.Id = voucherVO.Id;
				if (voucherVO.VoucherKind == VoucherVO.VoucherKinds.Receipt)
				{
					new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, voucherVO.Id, null, useDefaultProperty: true, defaultCbEditTypeEnabled: false);
				} else if (voucherVO.VoucherKind == VoucherVO.VoucherKinds.Payment)
				{
					new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Payment, voucherVO.Id, null, useDefaultProperty: true, defaultCbEditTypeEnabled: false);
				}
				else if (voucherVO.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher || voucherVO.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher)
				{
					new frmEntryVoucher().VoucherShowDialog(voucherVO.Id, voucherVO.VoucherProperty, useDefaultProperty: false, cbVoucherTypeEnabled: false, productVoucher: false);
				}
				else if (voucherVO.VoucherKind == VoucherVO.VoucherKinds.ChequeVoucher)
				{
					// A deleted cheque voucher only shows a message instead of opening the cheque
					// form.
					if (voucherVO.IsDeleted)
					{
						AppHelper.ShowMessage(frmVoucherindex, "The Voucher is Deleted");
					}
					else
					{
						new frmChequeCollection().ChequeOpen(null, voucherVO, book: true);
					}
				}
				else if (voucherVO.VoucherKind == VoucherVO.VoucherKinds.OpeningBalance)
				{
					// Opening balances open as a child form of the index form rather than by
					// voucher id.
					frmVoucherindex.ShowFormChild<frmOpeningBalance>();
				}
			}
		}

		/// <summary>
		/// The voucher is reloaded by id before RemoveToRecycle, so the removal works on the stored
		/// record and not on the grid's copy. The message returned by the FDM is shown to the user.
		/// </summary>
		public static void VoucherDelete(ref GridView gvVoucherIndex, AppFormBase appFormBase)
        {
			if (gvVoucherIndex.FocusedRowHandle >= 0)
			{
				VoucherVO voucher = (VoucherVO)gvVoucherIndex.GetRow(gvVoucherIndex.FocusedRowHandle);
				voucher.ShowDeleteConfirm();
				VoucherFDM voucherFDM = new VoucherFDM();
				voucher = voucherFDM.GetVoucherById(voucher.Id);
				string message = voucherFDM.RemoveToRecycle(voucher);
				AppHelper.ShowMessage(appFormBase, message);
			}
		}

		/// <summary>
		/// The deleted check comes first, so a row that is both deleted and unposted gets the pink
		/// strikeout style. Posted, undeleted rows keep the default look.
		/// </summary>
		public static void GridViewVoucherIndex_RowStyle(RowStyleEventArgs e, ref GridView gvVoucherIndex)
        {
			if (e.RowHandle >= 0)
			{
				var voucherIndex = (VoucherVO)gvVoucherIndex.GetRow(e.RowHandle);
				if (voucherIndex.IsDeleted)
				{
					e.Appearance.BackColor = Color.Pink;
					e.Appearance.BackColor2 = Color.Red;
					e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
				}
				else if (!voucherIndex.IsPost)
				{
					e.Appearance.BackColor = Color.Gray;
					e.Appearance.BackColor2 = Color.CornflowerBlue;
					e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Underline);
				}
			}
		}
		/// <summary>
		/// Puts the journal's imbalance on the given row so that debits and credits match. Example:
		/// debits 500 and credits 300 give a difference of 200; if the row is empty, its credit
		/// becomes 200 and its debit 0. A zero difference, or a row already holding a value on the
		/// needed side, leaves the row unchanged.
		/// </summary>
		public static void DifferenceSettlement(ref GridView gvVoucher, int rowHandel)
        {
			gvVoucher.RefreshData();
			// The grid's DataSource must be an IList<VoucherItemVO>, and rowHandel is used
			// directly as an index into that list.
			decimal difference = (gvVoucher.DataSource as IList<VoucherItemVO>).Sum(o => o.InputDebit - o.InputCredit);
			if (difference > decimal.Zero && (gvVoucher.DataSource as IList<VoucherItemVO>)[rowHandel].InputCredit == decimal.Zero)
			{
				(gvVoucher.DataSource as IList<VoucherItemVO>)[rowHandel].InputCredit = Math.Abs(difference);
				(gvVoucher.DataSource as IList<VoucherItemVO>)[rowHandel].InputDebit = decimal.Zero;
			}
			else if (difference < decimal.Zero && (gvVoucher.DataSource as IList<VoucherItemVO>)[rowHandel].InputDebit == decimal.Zero)
			{
				(gvVoucher.DataSource as IList<VoucherItemVO>)[rowHandel].InputDebit = Math.Abs(difference);
				(gvVoucher.DataSource as IList<VoucherItemVO>)[rowHandel].InputCredit = decimal.Zero;
			}
			// Commits the changed row back through the view.
			gvVoucher.UpdateCurrentRow();
		}


		#region cbPropertyVoucher

		/// <summary>
		/// Types stored for the property are added as checked items. Customer, supplier and
		/// employee are then added unchecked when missing, so those three always appear.
		/// </summary>
		internal static void BindListBoxItem_PropertyType(ref WinCheckedComboBoxEdit checkedComboBoxEdit, VoucherPropertiesFDM fdm, Guid voucherPropertyId)
		{
			foreach (VoucherPropertyTypeVO voucherPropertyTypeVO in new VoucherPropertiesDAO().getVoucherPropertyType(voucherPropertyId))
			{
				CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
				checkedListBoxItem.Description = DataHelper.GetDescriptionResource(voucherPropertyTypeVO.VoucherType);
				checkedListBoxItem.Tag = voucherPropertyTypeVO.VoucherType;
				checkedListBoxItem.CheckState = CheckState.Checked;
				checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
			}
			foreach (VoucherVO.VoucherTypes value in new List<VoucherVO.VoucherTypes>
			{
				VoucherVO.VoucherTypes.CUSTOMER,
				VoucherVO.VoucherTypes.SUPPLIER,
				VoucherVO.VoucherTypes.EMPLOYEE
			})
			{
				if (!checkedComboBoxEdit.Properties.Items.Cast<CheckedListBoxItem>().Any(o => o.Tag.Equals(value)))
				{
					CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
					checkedListBoxItem.Description = DataHelper.GetDescriptionResource(value);
					checkedListBoxItem.Tag = value;
					checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
				}
			}
		}

		/// <summary>
		/// Brings the property's VoucherPropertyTypes in line with the combo. An unchecked item
		/// removes its entry, and a checked item adds a new entry linked back to the property when
		/// one is absent. Items whose Tag is not a VoucherTypes value are ignored.
		/// </summary>
		public static void EndEdit_VoucherPropertyType(ref VoucherPropertiesVO property, WinCheckedComboBoxEdit cbVoucherPropertyType)
		{
			// A null list is created first so the Any checks below can run.
			if (property.VoucherPropertyTypes == null)
			{
				property.VoucherPropertyTypes = new List<VoucherPropertyTypeVO>();
			}
			for (int i = 0; i < cbVoucherPropertyType.Properties.Items.Count; i++)
			{
				if (cbVoucherPropertyType.Properties.Items[i].CheckState != CheckState.Checked)
				{
					if (cbVoucherPropertyType.Properties.Items[i].Tag is VoucherVO.VoucherTypes)
					{
						VoucherVO.VoucherTypes voucherType = (VoucherVO.VoucherTypes)cbVoucherPropertyType.Properties.Items[i].Tag;
						if (property.VoucherPropertyTypes.Any(o => o.VoucherType == voucherType))
						{
							// Single expects exactly one entry of this type; two entries of the
							// same type would make it throw.
							VoucherPropertyTypeVO propertyVoucherTypeToRemove = property.VoucherPropertyTypes.Single((VoucherPropertyTypeVO o) => o.VoucherType == voucherType);
							property.VoucherPropertyTypes.Remove(propertyVoucherTypeToRemove);
						}
					}
				}
				else if (cbVoucherPropertyType.Properties.Items[i].CheckState == CheckState.Checked && cbVoucherPropertyType.Properties.Items[i].Tag is VoucherVO.VoucherTypes)
				{
					VoucherVO.VoucherTypes voucherType_Checked = (VoucherVO.VoucherTypes)cbVoucherPropertyType.Properties.Items[i].Tag;
					if (!property.VoucherPropertyTypes.Any((VoucherPropertyTypeVO o) => o.VoucherType.Equals(voucherType_Checked)))
					{
						VoucherPropertyTypeVO propertyVoucherTypeToAdd = new VoucherPropertyTypeVO();
						propertyVoucherTypeToAdd.VoucherProperty = property;
						propertyVoucherTypeToAdd.VoucherType = voucherType_Checked;
						property.VoucherPropertyTypes.Add(propertyVoucherTypeToAdd);
					}
				}
			}
		}

		#endregion

		///****   Show Reciept voucherr ****////
		public static void ShowReceipt(InvoiceVO invoice, InvoiceFDM fdm)
		{
			// A receipt is offered only when the invoice property asks for it, the invoice is of
			// type Invoice and it has a customer or supplier.
			if (invoice.InvoiceProperty.ShowVoucherAfterSave)
			{
				if (invoice.Type != InvoiceVO.InvoiceTypes.Invoice)
				{
					return;
				}
				if (invoice.CustomerSupplier == null)
				{
					return;
				}
				AccountVO customerSuppAccount = AppInvoiceHelper.getCustomerSupplierAccount(ref invoice, fdm);
				InvoiceVO linkedInvoice = invoice;
				// UnassignedToCurrentInvoice opens the receipt with no linked invoice. Otherwise
				// the invoice is reloaded by code, so the dialog links the stored copy.
				if (invoice.InvoiceProperty.UnassignedToCurrentInvoice)
				{
					linkedInvoice = null;
				}
				else
				{
					linkedInvoice = fdm.GetInvoiceByCode(invoice.Code, invoice.InvoiceProperty);
				}
				// The customer is locked and the invoice type cannot change; the description is
				// built from the customer's name.
				new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, Guid.Empty, invoice.InvoiceProperty.VoucherProperty, useDefaultProperty: true, defaultCbEditTypeEnabled: true, linkedInvoice, invoice.CustomerSupplier, customerSupplierEnabled: false, null, null, customerSuppAccount, " payment for " + invoice.CustomerSupplier.Name, null, productVoucher: false, invoiceTypeEnabled: false);
			}
		}

	}
}
