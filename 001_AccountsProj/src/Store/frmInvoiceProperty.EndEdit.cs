/*
 * Copies the invoice property editor's controls into the shared _property object and saves it
 * through _fdm. The same form part also holds the handlers that pick related records, reorder the
 * grid field rows, choose a printer and load an icon image. EndEdit is the save path. It copies
 * scalar values first, then clears references whose selection boxes are empty, then merges the
 * field grid (endEditGrid) and the layout designer (endEdit_FormControl), then the property type,
 * contracting settings and groups, and finally calls Persist. The selection handlers assign
 * references on _property as soon as a pick succeeds, so EndEdit never sets those references
 * itself; it only nulls the ones whose box text was emptied. Most pickers pass the current box
 * text to frmServerSelect through AppHelper.Code and read the chosen entity back from
 * AppHelper.Obj after the modal dialog closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Data; 
using FDM;
using Data.VO.Store;
using Data.VO.Accounts; 
using Data.VO.Commons;
using DevExpress.Data.Extensions;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using AccountsProj.Common;
using AppServer.Commons;
using AppServer.AppCode;
using System.Drawing.Imaging;
using AppServer.BaseForm;
using WinControls;

namespace AccountsProj.Store
{
    public partial class frmInvoiceProperty : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Saves the form into _property and persists it. Any conversion or cast failure jumps to
        /// the catch, which shows the exception, so nothing is persisted. Assignments made before
        /// the failing line still remain on _property. For example, valid text up to
        /// tbSpecialNumber followed by "abc" there leaves the earlier fields updated but unsaved.
        /// </summary>
        private void EndEdit()
        {
            try
            {
                _property.BookNumber = tbBookNumber.Text;
                _property.Code = tbCode.Text;
                _property.EnglishName = tbEnglishName.Text;
                _property.LocalName = tbLocalName.Text;
                _property.Note = tbNote.Text; 
                // Convert.ToInt32 throws FormatException on empty or non-numeric text, so "12"
                // works but "" stops the whole save.
                _property.SpecialNumber = Convert.ToInt32(tbSpecialNumber.Text);
                _property.UniqueSpecialNumber = cbUniqueSpecialNumber.Checked;
                _property.FormHeight = Convert.ToInt32(tbFormHeight.Text);
                _property.FormWidth = Convert.ToInt32(tbFormWidth.Text);
                _property.IsPost = cbAutoPost.Checked;
                _property.IsPointOfSale = cbIsPointOfSale.Checked;
                _property.ShowVoucherAfterSave = cbShowVoucherAfterSave.Checked;
                _property.UnassignedToCurrentInvoice = cbUnassignedToCurrentInvoice.Checked;
                _property.IsTouchScreen = cbIsTouchScreen.Checked;
                _property.IsFullScreen = cbIsFullScreen.Checked;
                _property.IsQuantityCollect = cbIsQuantityCollect.Checked;
                _property.IsPlayingSound = cbIsPlayingSound.Checked;
                // Parsing as Int16 limits input to -32768..32767 before widening to int, so
                // "40000" throws OverflowException even though the target could hold it.
                _property.QuantityFraction = (int) Convert.ToInt16(tbQuantityFraction.Text);
                _property.ItemPriceFraction = (int) Convert.ToInt16(tbItemPriceFraction.Text);
                // Also parsed as Int16, so the same -32768..32767 range applies.
                _property.MaxTicketNumber = Convert.ToInt16(tbMaxTicketNumber.Text);
                _property.AutoSettlement = cbAutoSettlement.Checked;
                _property.NewAfterPrint = cbNewAfterPrint.Checked;
                _property.IgnoreClientCreditValidation = cbIgnoreClientCreditValidation.Checked;
                _property.IsClientCompulsory = cbIsClientCompulsory.Checked;
                _property.AutoFollowup = cbAutoFollowup.Checked;
                // Assumes a currency is selected: with SelectedIndex -1 the Items lookup throws,
                // the catch reports it and the save stops.
                _property.Currency = (CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex];
                _property.CloseFavoriteFormAfterSelecting = cbCloseFavoriteFormAfterSelecting.Checked;
                _property.NoCreditMultiWindows = cbNoCreditMultiWindows.Checked;
                _property.DirectCashPayment = cbDirectCashPayment.Checked;
                _property.IsLayoutLocked = cbIsLayoutLocked.Checked;
                _property.UseSystemDate = cbUseSystemDate.Checked;
                // Convert.ToString turns a null EditValue into an empty string, so no terminal
                // selected stores "" rather than null.
                _property.TerminalId = Convert.ToString(cbTerminalId.EditValue); 
                // The EditValue is unboxed straight to the enum, so it must hold that enum or its
                // underlying integer; null throws here.
                _property.OrderImportType = (InvoicePropertiesVO.OrderImportTypes)cbOrderImportType.EditValue;
                _property.CustomerFormType = (InvoicePropertiesVO.CustomerFormTypes)cbCustomerFormType.EditValue;
                _property.AccountCreditHide = cbAccountCreditHide.Checked;
                _property.AccountCreditLock = cbAccountCreditLock.Checked;
                _property.AccountDebitHide = cbAccountDebitHide.Checked;
                _property.AccountDebitLock = cbAccountDebitLock.Checked;
                _property.AccountDiscountHide = cbAccountDiscountHide.Checked;
                _property.AccountDiscountLock = cbAccountDiscountLock.Checked;
                _property.ValidateSalePriceMoreCost = cbValidateSalePriceMoreCost.Checked;
                _property.IsLoyaltyPointsEnabled = cbIsLoyaltyPointsEnabled.Checked;
                _property.QuantityRound = cbQuantityRound.Checked;
                _property.ItemPriceRound = cbItemPriceRound.Checked;
                _property.BlockMultiWindows = cbBlockMultiWindows.Checked;
                _property.EnforceSaving = cbEnforceSaving.Checked;
                _property.IsProfitCalculationAmount = cbIsProfitCalculationAmount.Checked;
                _property.PrintOnHold = cbPrintOnHold.Checked;
                _property.ShowCustomerParentOnly = cbShowCustomerParentOnly.Checked;
                _property.ShowFindPanel = cbShowFindPanel.Checked;
                _property.IgnoreCalcCount = cbIgnoreCalcCount.Checked;
                _property.CreateDeliveryEntry = cbCreateDeliveryEntry.Checked;
                _property.IsReturnOnly = cbIsReturnOnly.Checked;
                _property.SettlementByEntry = cbSettlementByEntry.Checked;
                _property.SettlementLessAmount = tbSettlementLessAmount.Text.ToDecimal();
                _property.VoucherAggregate = cbVoucherAggregate.Checked;
                // Convert.ToDecimal parses with the current culture, so whether "1.5" or "1,5" is
                // accepted depends on the machine's regional settings.
                _property.GroupTileHeight = Convert.ToDecimal(tbGroupTileHeight.Text);
                _property.GroupTileWidth = Convert.ToDecimal(tbGroupTileWidth.Text);
                _property.ItemTileHeight = Convert.ToDecimal(tbItemTileHeight.Text);
                _property.ItemTileWidth = Convert.ToDecimal(tbItemTileWidth.Text);
                _property.PrintAfterSave = cbPrintAfterSave.Checked;
                _property.PrintAfterSaveOnly = cbPrintAfterSaveOnly.Checked;
                _property.IsDiscountInclusiveTax = cbIsDiscountInclusiveTax.Checked;
                _property.ExpiryDateAggregation = cbExpiryDateAggregation.Checked;
                _property.IsManufacturing = cbIsManufacturing.Checked;
                // SelectedValue is unboxed to the enum, so an empty selection throws before the
                // save.
                _property.CostCenterKind = (VoucherPropertiesVO.CostCenterKinds)cbCostCenterKind.SelectedValue;
                _property.EnforceInsertSalePriceMoreCost = cbEnforceInsertSalePriceMoreCost.Checked;
                _property.CustomerAutoAdding = cbCustomerAutoAdding.Checked;
                _property.EnableCardMachine = cbEnableCardMachine.Checked;
                _property.IsBranchMandatory = cbIsBranchMandatory.Checked;
                _property.LockWithPost = cbLockWithPost.Checked;
                _property.ZeroQuantityForOrderImport = cbZeroQuantityForOrderImport.Checked; 
                _property.AutoTransfer = cbAutoTransfer.Checked;
                _property.TransferZeroBalanceOnly = cbTransferZeroBalanceOnly.Checked;

                // Only a new property (Id still Guid.Empty) takes its kind from cbType; for an
                // existing record the stored kind is kept whatever the combo shows.
                if (_property.Id == Guid.Empty)
                    _property.InvoiceKind = (InvoiceVO.Kinds)cbType.SelectedValue;

                _property.PricePolicy = (CustomerSupplierVO.PricePolicies)cbPricePolicy.SelectedValue;
                _property.RemoveRowKind = (InvoicePropertiesVO.RemoveRowKinds)cbRemoveRowKind.SelectedValue;

                // A store combo with nothing selected (-1) clears the reference instead of
                // indexing Items with -1.
                if (cbStoreFrom.SelectedIndex == -1)
                    _property.Store = null;
                else
                    _property.Store = (StoreVO)cbStoreFrom.Items[cbStoreFrom.SelectedIndex];

                if (cbStoreTransferFrom.SelectedIndex == -1)
                    _property.StoreTransferFrom = null;
                else
                    _property.StoreTransferFrom = (StoreVO)cbStoreTransferFrom.Items[cbStoreTransferFrom.SelectedIndex];

                // Each check below only clears a reference; a non-empty box keeps whatever its
                // select handler assigned earlier. The tests differ: whitespace-only text such as
                // " " clears the references tested with IsNullOrWhiteSpace but not UserFollowup,
                // AccountLoyaltyPoints or SettlementAccount.
                if (stbUserFollowup.Text.Equals(""))
                    _property.UserFollowup = null;
                if (string.IsNullOrEmpty(stbAccountLoyaltyPoints.Text))
                    _property.AccountLoyaltyPoints = null; ;
                if (string.IsNullOrWhiteSpace(stbVoucherProperty.Text))
                    _property.VoucherProperty = null; ;
                if (string.IsNullOrWhiteSpace(stbCustomerParent.Text))
                    _property.CustomerParent = null; ;
                if (string.IsNullOrWhiteSpace(stbInvoiceReturnProperty.Text))
                    _property.InvoiceReturnProperty = null; ;
                if (string.IsNullOrEmpty(stbSettlementAccount.Text))
                    _property.SettlementAccount = null; ;
                if (string.IsNullOrWhiteSpace(stbDefaultTax.Text))
                    _property.DefaultTax = null; ;
                // The client box backs AccountDebit and the company box below backs AccountCredit,
                // the same pairs their select handlers write.
                if (string.IsNullOrWhiteSpace(stbAccountClient.Text))
                    _property.AccountDebit = null; ;
                if (string.IsNullOrWhiteSpace(stbDiscountAccount.Text))
                    _property.AccountDiscount = null; ;
                if (string.IsNullOrWhiteSpace(stbAccountCompany.Text))
                    _property.AccountCredit = null; ;
                if (string.IsNullOrWhiteSpace(stbCostAccount.Text))
                    _property.AccountCost = null; ;
                if (string.IsNullOrWhiteSpace(stbStockAccount.Text))
                    _property.AccountStock = null; ;
                if (string.IsNullOrWhiteSpace(stbAccountCreditCard.Text))
                    _property.AccountCreditCard = null; ;
                if (string.IsNullOrWhiteSpace(stbDeliveryTempAccount.Text))
                    _property.DeliveryTempAccount = null; ;
                if (string.IsNullOrWhiteSpace(stbStockTransferProperty.Text))
                    _property.StockTransferProperty = null; ;

               

                // Grid rows are merged before the designer is read, and CloseEditor commits any
                // cell still being edited in the layout grid so its data source holds that value
                // when endEdit_FormControl copies the details.
                endEditGrid();
                _control.gridView1.CloseEditor();
                endEdit_FormControl(ref _property);
                // Passing the field by ref lets the helper replace _property itself, not only
                // change its members.
                InvoiceHelper.EndEdit_InvoicePropertyType(ref _property, cbInvoicePropertyType);

                _property.ContractingEnable = cbContractingEnable.Checked;
                _property.ContractingVatEnable = cbContractingVatEnable.Checked;

                if (string.IsNullOrWhiteSpace(stbContractingAdvanceAccount.Text))
                    _property.AccountAdvance = null; ;
                if (string.IsNullOrWhiteSpace(stbContractingRetentionAccount.Text))
                    _property.AccountRetention = null; ;

                // The non-null EditValue is parsed as a Guid, so text that is not a Guid throws
                // FormatException. SingleOrDefault yields null when no tax in _taxList has that Id
                // and throws if two do.
                if (cbContractingVat.EditValue == null)
                    _property.ContractingVat = null;
                else
                    _property.ContractingVat = _taxList.SingleOrDefault(o => o.Id == Guid.Parse(Convert.ToString(cbContractingVat.EditValue)));

                // Groups are replaced wholesale by the currently checked tree nodes, so unchecking
                // a node removes that group on save.
                _property.Groups = tvGroup.GetGroupAllCheckedNodes();

                // Whatever message Persist returns is shown. The form then closes only when a
                // FormControl is attached and its Id is still Guid.Empty; otherwise it stays open.
                string result = _fdm.Persist(_property);
                AppHelper.ShowMessage(this, result);
                if (_property.FormControl != null && _property.FormControl.Id == Guid.Empty)
                    Close();
            }
            catch (Exception err)
            {
                AppHelper.ShowException(this, err);
            }

        }

        /// <summary>
        /// Attaches the layout designer's form and its settings to _property unless the designer is
        /// new and empty. The second test covers the first, so it returns exactly when the designer
        /// form's Id is Guid.Empty and it has zero details, leaving FormControl as it was.
        /// Otherwise the grid's DataSource is cast to IList of ControlDetailsVO, which throws if it
        /// holds another type. The header panel's height, top and width are also copied.
        /// </summary>
        private void endEdit_FormControl(ref InvoicePropertiesVO property)
        {
            if ((_property.FormControl == null && _control.controlForm.Id == Guid.Empty && _control.controlForm.ControlDetails.Count == 0) ||
                (_control.controlForm.Id == Guid.Empty && _control.controlForm.ControlDetails.Count == 0))
            {
                return;
            }

            _property.FormControl = _control.controlForm;
            _property.FormControl.ControlDetails = (IList<ControlDetailsVO>)_control.gridView1.DataSource;
            _property.IgnoreLayoutDesign = _control.cbIgnoreDesign.Checked;
            _property.HeaderHeight = _control.pControls.Height;
            _property.HeaderTop = _control.pControls.Top;
            _property.HeaderWidth = _control.pControls.Width;
        }

        /// <summary>
        /// Merges each visible grid row back into _property.InvoicePropertyGrid, matching rows by
        /// FieldId rather than by position. This lets rows reordered by rowMove still update the
        /// right entries, and SequenceOrder picks up the renumbered "Sequence" cells. A row with no
        /// matching FieldId gives index -1, and indexing with it throws into EndEdit's catch.
        /// </summary>
        private void endEditGrid()
        {
            // Commits the cell currently being edited so its value is in Rows before the loop
            // reads it.
            dgGridFields.EndEdit();
            for (int i = 0; i < dgGridFields.Rows.Count; i++)
            {
                int index = _property.InvoicePropertyGrid.FindIndex(o => o.FieldId == dgGridFields.Rows[i].Cells[nameof(InvoicePropertyGridVO.FieldId)].Value.ToString());
                _property.InvoicePropertyGrid[index].FieldId = dgGridFields.Rows[i].Cells[nameof(InvoicePropertyGridVO.FieldId)].Value.ToString();
                _property.InvoicePropertyGrid[index].LocalName = dgGridFields.Rows[i].Cells["LocalName"].Value.ToString();
                _property.InvoicePropertyGrid[index].EnglishName = dgGridFields.Rows[i].Cells["EnglishName"].Value.ToString();
                // Convert turns a null cell value into 0 here and into false for the two flags
                // below, while a null text cell throws on ToString.
                _property.InvoicePropertyGrid[index].FieldWidth = Convert.ToInt32(dgGridFields.Rows[i].Cells["FieldWidth"].Value);
                _property.InvoicePropertyGrid[index].SequenceOrder = Convert.ToInt32(dgGridFields.Rows[i].Cells["Sequence"].Value);
                _property.InvoicePropertyGrid[index].IsShow = Convert.ToBoolean(dgGridFields.Rows[i].Cells["IsShow"].Value);
                _property.InvoicePropertyGrid[index].IsReadOnly = Convert.ToBoolean(dgGridFields.Rows[i].Cells["IsReadOnly"].Value);
            }
        }


        /// <summary>
        /// Preloads the current box text as the search code, shows the selection dialog modally,
        /// then reads the pick from AppHelper.Obj.
        /// </summary>
        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbCostCenter.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.CostCenter);
            form.ShowDialog();
            // The type check makes a cancelled dialog or any non-cost-center result leave both the
            // cost center and the box text unchanged.
            if (!(AppHelper.Obj is CostCenterVO))
                return;

            _property.CostCenter = AppHelper.Obj as CostCenterVO;
            stbCostCenter.Text = _property.CostCenter.Name;
        }

        /// <summary>
        /// Only a null result is rejected here; any other object is taken as the branch and its
        /// name shown in the box.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbBranch.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.Branch);
            form.ShowDialog();

            if (AppHelper.Obj == null)
                return;

            _property.Branch = AppHelper.Obj as BranchVO;
            stbBranch.Text = _property.Branch.Name;
        }

        /// <summary>
        /// Picks the debit account. The chosen AccountVO stays on _property until EndEdit finds the
        /// box empty and clears it.
        /// </summary>
        private void stbAccountClient_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbAccountClient.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.Account, Guid.Empty);
            form.ShowDialog();

            if (!(AppHelper.Obj is AccountVO))
                return;

            _property.AccountDebit = AppHelper.Obj as AccountVO;
            stbAccountClient.Text = _property.AccountDebit.Name;
        }

        private void stbDiscountAccount_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbDiscountAccount.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.Account, Guid.Empty);
            form.ShowDialog();

            if (!(AppHelper.Obj is AccountVO))
                return;

            _property.AccountDiscount = AppHelper.Obj as AccountVO;
            stbDiscountAccount.Text = _property.AccountDiscount.Name;
        }

        private void stbAccountCompany_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbAccountCompany.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.Account, Guid.Empty);
            form.ShowDialog();

            if (!(AppHelper.Obj is AccountVO))
                return;

            _property.AccountCredit = AppHelper.Obj as AccountVO;
            stbAccountCompany.Text = _property.AccountCredit.Name;
        }

        enum MoveDirections { up, down };
        /// <summary>
        /// Moves the selected row one step and renumbers every "Sequence" cell 1..n. At least one
        /// cell must be selected. Example: rows A,B,C with B selected and up gives B,A,C with
        /// Sequence 1,2,3, and B is selected and green. Moving the top row up or the last row down
        /// returns before renumbering, so Sequence is untouched.
        /// </summary>
        private void rowMove(MoveDirections moveDirection)
        {

            var index = dgGridFields.SelectedCells[0].OwningRow.Index;
            var row = dgGridFields.Rows[index];
            // Every row's default text turns blue while the moved row alone is set green below,
            // marking which row moved last.
            dgGridFields.DefaultCellStyle.ForeColor = Color.Blue;
            if (moveDirection == MoveDirections.up)
            {
                if (index == 0)
                    return;

                // After removal the rows shift, so inserting at index - 1 places the row just
                // before its former upper neighbour.
                dgGridFields.Rows.Remove(row);
                dgGridFields.Rows.Insert(index - 1, row);
                dgGridFields.ClearSelection();
                dgGridFields.Rows[index - 1].Selected = true;
                dgGridFields.Rows[index - 1].DefaultCellStyle.ForeColor = Color.Green;

            }
            else if (moveDirection == MoveDirections.down)
            {
                // Example: A,B,C with A at 0: removing gives B,C, and inserting at 1 gives B,A,C.
                if (index + 1 >= dgGridFields.Rows.Count)
                    return;

                dgGridFields.Rows.Remove(row);
                dgGridFields.Rows.Insert(index + 1, row);
                dgGridFields.ClearSelection();
                dgGridFields.Rows[index + 1].Selected = true;
                dgGridFields.Rows[index + 1].DefaultCellStyle.ForeColor = Color.Green;
            }

            // Renumbering from the final row order is what endEditGrid later stores as
            // SequenceOrder.
            for (int index_ = 0; index_ < dgGridFields.Rows.Count; index_++)
            {
                dgGridFields.Rows[index_].Cells["Sequence"].Value = index_ + 1;
            }

        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            rowMove(MoveDirections.up);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            rowMove(MoveDirections.down);
        }


        private void stbCostAccount_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbCostAccount.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.Account, Guid.Empty);
            form.ShowDialog();

            if (!(AppHelper.Obj is AccountVO))
                return;

            _property.AccountCost = AppHelper.Obj as AccountVO;
            stbCostAccount.Text = _property.AccountCost.Name;
        }

        private void stbStockAccount_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbStockAccount.Text;

            // Uses the selection textbox's own entity dialog instead of building frmServerSelect;
            // only an AccountVO result is applied, so any other result leaves the stock account
            // and text as they were.
            var entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account);

            if (entity is AccountVO acc)
            {
                _property.AccountStock = acc;
                stbStockAccount.Text = _property.AccountStock.Name;
            }
        }

        private void stbAccountCreditCard_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbAccountCreditCard.Text;
            var form = new frmServerSelect(frmServerSelect.Kinds.Account, Guid.Empty);
            form.ShowDialog();

            if (!(AppHelper.Obj is AccountVO))
                return;

            _property.AccountCreditCard = AppHelper.Obj as AccountVO;
            stbAccountCreditCard.Text = _property.AccountCreditCard.Name;
        }

        private void stbPrinterName_SelectClick(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // The chained assignment updates the stored printer name and the box together, and
                // only when the dialog returns OK.
                stbPrinterName.Text = _property.PrinterName = printDialog.PrinterSettings.PrinterName;
            }
        }

        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {  
            // Loading an image changes the edit value, which raises the handler below that stores
            // it as ImageIco.
            pictureEdit.LoadImage();  
        }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every change of the picture, so the stored icon bytes always follow what the
            // editor currently shows.
            _property.ImageIco = _fdm.ConvertImageIcoToArray(pictureEdit.Image);
        }
    }
}
