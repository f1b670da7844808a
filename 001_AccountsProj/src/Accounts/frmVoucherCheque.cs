/*
 * Shows a voucher's cheques in an editable DevExpress grid, keeps their running total against the
 * voucher's item totals, and passes a chosen bank's account back to the open voucher form. Load
 * builds the columns, binds the voucher's cheque list and pads it with blank rows. addEmptyRows
 * binds a new filtered list, and calcSum then points the voucher's list at whatever the grid
 * holds, so grid edits and the voucher share rows from then on. Deleting only flags a row, which
 * RowStyle strikes through and calcSum leaves out of the total. Blank rows are dropped by amount
 * in FormClose and addEmptyRows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
namespace AccountsProj.Accounts
{
    public partial class frmVoucherCheque : UserControl
    {
        /// <summary>
        /// Raised with the edited voucher when a bank picked for a cheque supplies the voucher's
        /// opposite account; Load subscribes the open voucher form's ReceiveData.
        /// </summary>
        public delegate void SendDataHandler(object sender, Data.VO.Accounts.VoucherVO data);
        public event SendDataHandler SendData;
        /// <summary>
        /// Sum of LocalAmount over the cheques not flagged deleted, rebuilt on each calcSum and
        /// shown in the status bar.
        /// </summary>
        private decimal _amount = 0;
        /// <summary>
        /// The voucher whose cheque list backs the grid; the constructor and RefreshData replace it
        /// with the caller's instance, so cheque edits land on the caller's objects.
        /// </summary>
        private Data.VO.Accounts.VoucherVO _voucher = new Data.VO.Accounts.VoucherVO();
        private FDM.Accounts.VoucherFDM _fdm = new FDM.Accounts.VoucherFDM();
        private List<string> enumList = new List<string>();
        /// <summary>
        /// Bank editor for the bank column; its DataSource is the list from GetBankAll, which
        /// storeLookUp_EditValueChanged searches by Id.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit bankLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        /// <summary>
        /// Status dropdown; RepositoryItemComboBox_GetItems refills its items from the voucher type
        /// before each edit.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();

        /// <summary>
        /// Only stores the caller's voucher; the grid is built and bound later, in Load.
        /// </summary>
        public frmVoucherCheque(ref Data.VO.Accounts.VoucherVO voucher)
        {
            InitializeComponent();
            _voucher = voucher;
        }

        private void frmVoucherCheque_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid is built and bound first; an exception from this or from the
                // subscription below is shown through ShowException instead of escaping Load.
                initCheques();
                // Picks the first open frmVoucher; SendData then calls its ReceiveData when a bank
                // sets the opposite account.
                var frm = Application.OpenForms.OfType<Accounts.frmVoucher>().FirstOrDefault();
                SendData += frm.ReceiveData;

            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(ex);
            }
        }

        public void RefreshData(ref Data.VO.Accounts.VoucherVO voucher)
        {
            _voucher = voucher;

            // A new disbursement voucher's cheques all become NotDue, overwriting any status they
            // held; saved vouchers keep theirs. Example: rebinding an unsaved disbursement with
            // two Due cheques turns both to NotDue.
            if (_voucher.VoucherType == Data.VO.Accounts.VoucherVO.VoucherTypes.VoucherDisbursment && _voucher.Id == Guid.Empty)
            {
                _voucher.VoucherCheques.ForEach(o => { o.chequeStatus = Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.NotDue; });
            }

            // Binds the grid straight to the voucher's own list, so grid edits change the
            // voucher's cheques until addEmptyRows swaps in a new list.
            gcVoucherCheque.DataSource = _voucher.VoucherCheques;
            gvVoucherCheque.RefreshData();
        }

        public void RefreshData_AddRows(ref Data.VO.Accounts.VoucherVO voucher)
        {
            RefreshData(ref voucher);

            // Padding comes after binding because addEmptyRows filters whatever list the grid
            // currently holds.
            addEmptyRows();
        }

        //------------------------------------------- Fn
        private void initCheques()
        {
            // Columns must exist before binding; the layout saved by OnHandleDestroyed is restored
            // at the end of this call.
            createChequeGrid();

            RefreshData_AddRows(ref _voucher);

            // Keeps the voucher's current list, which calcSum is about to replace with the grid's
            // padded list.
            var cheques = _voucher.VoucherCheques;
            calcSum();
            // A saved voucher keeps its mapped list until its save (endEdit) takes the grid's rows:
            // the shared session would otherwise store the blank rows with the next save of any record.
            if (_voucher.Id != Guid.Empty)
                _voucher.VoucherCheques = cheques;
            // Hides five of the strip's items by name; each name must exist in the strip, because
            // the string indexer returns null for an unknown name.
            tsVoucherCheque.Items["btnAdd"].Visible = false;
            tsVoucherCheque.Items["btnEdit"].Visible = false;
            tsVoucherCheque.Items["btnExit"].Visible = false;
            tsVoucherCheque.Items["tbSearch"].Visible = false;
            tsVoucherCheque.Items["btnDateSelection"].Visible = false;

            tsVoucherCheque.AddCustomization();
            tsVoucherCheque.AddScheduleRecurring(); //add schedule recurring button
        }

        private void addEmptyRows()
        {
            // Drops every row whose LocalAmount is zero or negative, earlier blank rows included,
            // and binds a new List, so the grid stops sharing the voucher's list. Example: three
            // cheques, one of them 0, leave two rows, and the loop makes twelve.
            gcVoucherCheque.DataSource = (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>).Where(o => o.LocalAmount > 0).ToList();
            for (int i = 0; i < 10; i++)
            {
                // Receive vouchers get Collected blank rows, the only status their dropdown
                // offers; other types keep the cheque's default status.
                if (_voucher.VoucherType == Data.VO.Accounts.VoucherVO.VoucherTypes.VoucherRecive)
                {
                    (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>).Add(new Data.VO.Accounts.VoucherChequeVO() { chequeStatus = Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Collected, VoucherMain = _voucher });
                }
                else
                {
                    (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>).Add(new Data.VO.Accounts.VoucherChequeVO() { VoucherMain = _voucher });
                }
            }

            gvVoucherCheque.RefreshData();
        }

        private void addEmptyOneRow()
        {
            // Same status rule as addEmptyRows, for one row appended to the grid's current list.
            if (_voucher.VoucherType == Data.VO.Accounts.VoucherVO.VoucherTypes.VoucherRecive)
            {
                (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>).Add(new Data.VO.Accounts.VoucherChequeVO() { chequeStatus = Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Collected, VoucherMain = _voucher });
            }
            else
            {
                (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>).Add(new Data.VO.Accounts.VoucherChequeVO() { VoucherMain = _voucher });
            }

            gvVoucherCheque.RefreshData();
        }

        public void ChequeBalancing(ref Data.VO.Accounts.VoucherVO voucher)
        {
            // Acts only on vouchers whose property marks them as balancing entries, and only while
            // unsaved with at least one cheque.
            if (!voucher.VoucherProperty.BalancingEntryVoucher)
                return;
            if (voucher.Id == Guid.Empty && voucher.VoucherCheques.Count > 0)
            {
                // Puts the whole item total into the first cheque. Example: one item with
                // InputDebit 100 and another with InputCredit 50 give 150.
                voucher.VoucherCheques[0].LocalAmount = voucher.VoucherItems.Sum(o => o.InputCredit + o.InputDebit);
                // Rebinds the grid to the voucher's list without padding blank rows.
                RefreshData(ref voucher);
            }
        }

        private void calcSum()
        {
            // A null list means nothing to total; the grid's list is not examined.
            if (_voucher.VoucherCheques == null)
                return;
            // From here the voucher holds exactly the list the grid shows, blank rows included;
            // initCheques undoes this for saved vouchers.
            _voucher.VoucherCheques = (IList<Data.VO.Accounts.VoucherChequeVO>)gcVoucherCheque.DataSource;
            _amount = 0;
            foreach (Data.VO.Accounts.VoucherChequeVO row in _voucher.VoucherCheques)
            {
                // Flagged rows stay in the list but are left out of the total. Example: 100, 50
                // and a deleted 30 give 150.
                if (!row.IsDeleted)
                    _amount += row.LocalAmount;
                // Collected cheques count as fully paid; this check does not look at IsDeleted, so
                // flagged rows are updated too.
                if (row.chequeStatus == Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Collected)
                    row.AmountPaid = row.LocalAmount;
            }

            tbAmountSum.Text = "Cheques Total : " + _amount.ToString();

            // Compares with the items' LocalDebit plus LocalCredit; an equal total passes.
            // Example: cheques of 150 against items totalling 140 raise the warning, but the
            // cheques are kept.
            if (_amount > _voucher.VoucherItems.Sum(o => o.LocalDebit + o.LocalCredit))
            {
                string msgTrans = "Cheques Total is more than Voucher total !!!";

                if (AppServer.AppCode.AppHelper.RightToLeft)
                    msgTrans = "إجمالي مجموع الشيكات اكبر من إجمالي مجموع السند";

                AppServer.AppCode.AppHelper.ShowException(ParentForm, new Exception(msgTrans));
            }

            // Each call appends one blank row, so the grid ends with a free row after every
            // recount; blanks with no amount are removed later by FormClose or addEmptyRows.
            addEmptyOneRow();
        }

        private int xParent = 0;
        private int yParent = 0;

        /// <summary>
        /// Only records the coordinates in xParent and yParent.
        /// </summary>
        public void SetLocaion(int x, int y)
        {
            xParent = x;
            yParent = y;
        }

        public void FormClose(int x, int y)
        {
            // Keeps only cheques with a positive amount, so blank padding rows never stay on the
            // voucher; rows flagged deleted but holding an amount remain.
            _voucher.VoucherCheques =
                _voucher.VoucherCheques.Where(o => o.LocalAmount > 0).ToList<Data.VO.Accounts.VoucherChequeVO>();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            // Saved under the control's Name, the same key createChequeGrid restores from.
            AppServer.AppCode.AppHelper.SaveLayoutToXml(gvVoucherCheque, this.Name);
        }

        private void frmVoucherCheque_LocationChanged(object sender, EventArgs e)
        {
            // Shows the voucher code in the control's Text whenever the control moves.
            this.Text = "voucher Code : " + _voucher.Code.ToString();
        }

        private void createChequeGrid()
        {

            // Headers for the bank lookup's dropdown columns, in Arabic when the application runs
            // right-to-left.
            string code = "Code";
            string name = "Name";
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                code = "كود";
                name = "الاسم";
            }

            // Column creation is skipped once the view holds more than two columns, so a later
            // call only restores the layout instead of adding duplicates.
            if (gvVoucherCheque.Columns.Count <= 2) // to initialize grid once only when grid is created new
            {

                DevExpress.XtraGrid.Columns.GridColumn col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 1;
                col1.Name = "LocalAmount";
                col1.FieldName = "LocalAmount";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                this.gvVoucherCheque.Columns.Add(col1);

                col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 2;
                col1.Name = "ChequeNumber";
                col1.FieldName = "ChequeNumber";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                this.gvVoucherCheque.Columns.Add(col1);

                col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 3;
                // Name and FieldName differ here: MouseDown tests the Name "Bank.Name", while the
                // caption code below finds the column by its field "Bank.Id".
                col1.Name = "Bank.Name";
                col1.FieldName = "Bank.Id";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;


                // The cell stores the bank Id and shows the bank Name; this list is the one
                // storeLookUp_EditValueChanged searches.
                bankLookUp.DataSource = _fdm.GetBankAll();
                bankLookUp.Name = "storeLookUp";//to make dynamic lookups
                bankLookUp.DisplayMember = "Name";
                bankLookUp.ValueMember = "Id";
                bankLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 0, code));
                bankLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 0, name));
                // An empty NullText leaves a cheque without a bank showing a blank cell.
                bankLookUp.NullText = "";
                col1.ColumnEdit = bankLookUp;
                bankLookUp.EditValueChanged += new EventHandler(storeLookUp_EditValueChanged);

                this.gvVoucherCheque.Columns.Add(col1);

                col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 5;
                col1.Name = "ChequeDate";
                col1.FieldName = "ChequeDate";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                this.gvVoucherCheque.Columns.Add(col1);

                col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 6;
                col1.Name = "chequeStatus";
                col1.FieldName = "chequeStatus";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                // The status can only be picked from the list, not typed.
                repositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                col1.ColumnEdit = this.repositoryItemComboBox;
                // Fills the list for the voucher type at creation; ShowingEditor refills it before
                // each edit.
                RepositoryItemComboBox_GetItems();
                this.gvVoucherCheque.Columns.Add(col1);

                col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 7;
                col1.Name = "LocalName";
                col1.FieldName = "LocalName";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                this.gvVoucherCheque.Columns.Add(col1);

                col1 = new DevExpress.XtraGrid.Columns.GridColumn();
                col1.VisibleIndex = 7;
                col1.Name = "Note";
                col1.FieldName = "Note";
                col1.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                this.gvVoucherCheque.Columns.Add(col1);

                // The string indexer finds columns by field name, which is why the bank column is
                // keyed "Bank.Id".
                if (!AppServer.AppCode.AppHelper.RightToLeft)
                {
                    gvVoucherCheque.Columns["LocalAmount"].Caption = "Amount";
                    gvVoucherCheque.Columns["ChequeNumber"].Caption = "Cheque Number";
                    gvVoucherCheque.Columns["Bank.Id"].Caption = "Bank Name";
                    gvVoucherCheque.Columns["ChequeDate"].Caption = "Date";
                    gvVoucherCheque.Columns["chequeStatus"].Caption = "Status";
                    gvVoucherCheque.Columns["LocalName"].Caption = "Payer Name";
                    gvVoucherCheque.Columns["Note"].Caption = "Note";
                }
                else
                {
                    gvVoucherCheque.Columns["LocalAmount"].Caption = "المبلغ";
                    gvVoucherCheque.Columns["ChequeNumber"].Caption = "رقم الشيك";
                    gvVoucherCheque.Columns["Bank.Id"].Caption = "البنك";
                    gvVoucherCheque.Columns["ChequeDate"].Caption = "تاريخ الشيك";
                    gvVoucherCheque.Columns["chequeStatus"].Caption = "الحالة";
                    gvVoucherCheque.Columns["LocalName"].Caption = "اسم المستفيد";
                    gvVoucherCheque.Columns["Note"].Caption = "البيان";
                }

                gvVoucherCheque.Columns["LocalAmount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // The amount uses the application's shared numeric format string.
                gvVoucherCheque.Columns["LocalAmount"].DisplayFormat.FormatString = AppServer.AppCode.AppHelper.FractionDigitHideZeroShowNegative;

                AppServer.XtraGrid.GridHelper.SetColumnsReadOnly(gvVoucherCheque);
                gvVoucherCheque.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Fast;
                // Widths are fitted once; turning auto width off afterwards keeps them instead of
                // stretching columns across the grid.
                gvVoucherCheque.BestFitColumns();
                gvVoucherCheque.OptionsView.ColumnAutoWidth = false;
                // Editors open on a single click; MouseDown changes this for the bank column and
                // ShowingEditor sets it back.
                gvVoucherCheque.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            }
            // Runs on every call, outside the guard, so a saved layout overrides the defaults
            // above.
            AppServer.AppCode.AppHelper.RestoreLayoutFromXml(gvVoucherCheque, this.Name);
        }

        private void RepositoryItemComboBox_GetItems()
        {
            repositoryItemComboBox.Items.Clear();

            // Disbursement cheques may be Due or NotDue, receive cheques only Collected; any other
            // voucher type gets an empty list.
            if (_voucher.VoucherType == Data.VO.Accounts.VoucherVO.VoucherTypes.VoucherDisbursment)
            {
                repositoryItemComboBox.Items.Add(Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Due);
                repositoryItemComboBox.Items.Add(Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.NotDue);
            }
            else if (_voucher.VoucherType == Data.VO.Accounts.VoucherVO.VoucherTypes.VoucherRecive)
            {
                repositoryItemComboBox.Items.Add(Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Collected);
            }
        }

        private void RepositoryItemComboBox_Click(object sender, EventArgs e)
        {

        }

        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            // The sender is the in-place lookup editor, whose EditValue is the chosen bank Id.
            var bankId = (sender as DevExpress.XtraEditors.LookUpEdit).EditValue;
            // A cleared edit value leaves the cheque without a bank. Otherwise the value should be
            // the Id of one bank in the lookup list; SingleOrDefault throws on duplicates.
            var bank = (bankId == null || bankId == DBNull.Value) ? null : (bankLookUp.DataSource as IList<Data.VO.Accounts.BankVO>).SingleOrDefault(o => o.Id == new Guid(bankId.ToString()));
            ((Data.VO.Accounts.VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle)).Bank = bank;
            // Only with a subscriber, a bank that has an account, and a voucher still lacking an
            // opposite account; once that is set, later bank choices change the cheque only.
            if (SendData != null && bank != null && bank.Account != null && _voucher.OppositeAccount == null)
            {
                _voucher.OppositeAccount = bank.Account;
                // Hands the same voucher instance to the subscribed voucher form.
                SendData(this, _voucher);
            }
        }

        private void gvVoucherCheque_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Fires when the grid picks an editor for a cell, so the total, the over-total warning
            // and the extra blank row are refreshed each time editing starts.
            calcSum();
        }

        private void gvVoucherCheque_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

        }

        private void gvVoucherCheque_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void bankSelect()
        {
            Data.VO.Accounts.BankVO bnk = null;

            AppServer.AppCode.AppHelper.Code = "";

            if (gvVoucherCheque.EditingValue != null)
                AppServer.AppCode.AppHelper.Code = gvVoucherCheque.EditingValue.ToString();

            bnk = _fdm.GetBankByCode(AppServer.AppCode.AppHelper.Code);
            if (bnk == null)
            {
                AppServer.BaseForm.frmServerSelect frm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.Banks);
                frm.ShowDialog();

                bnk = AppServer.AppCode.AppHelper.Obj as Data.VO.Accounts.BankVO;
            }

            ((Data.VO.Accounts.VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle)).Bank = bnk;
            gvVoucherCheque.RefreshData();
        }

        private void gvVoucherCheque_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The focused row's cheque decides whether the edit may start.
            Data.VO.Accounts.VoucherChequeVO cheque = gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle) as Data.VO.Accounts.VoucherChequeVO;

            if (cheque.chequeStatus == Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Collected && cheque.Vouchers != null) //to block editing in the Collected Status cheque 
            {
                // Collected cheques already linked to vouchers keep amount, date and status fixed;
                // bank, number, payer name and note stay editable.
                if (gvVoucherCheque.FocusedColumn.Name.Equals("LocalAmount") ||
                    gvVoucherCheque.FocusedColumn.Name.Equals("ChequeDate") ||
                    gvVoucherCheque.FocusedColumn.Name.Equals("chequeStatus"))
                {
                    e.Cancel = true;
                }
            }

            // Refilled here because RefreshData may have bound a voucher of another type since the
            // last edit.
            RepositoryItemComboBox_GetItems();
            // Restores click-to-edit after MouseDown switched the bank column to the default mode.
            gvVoucherCheque.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
        }

        private void tsVoucherCheque_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Hide();
                    break;

                case "btnDelete":
                    // Asks first; a negative handle, meaning no data row is focused, then ends the
                    // action.
                    if (DialogResult.No == MessageBox.Show("Are you sure to DELETE THIS item?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        return;
                    if (gvVoucherCheque.FocusedRowHandle < 0)
                        return;
                    Data.VO.Accounts.VoucherChequeVO ItemVODelete = gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle) as Data.VO.Accounts.VoucherChequeVO;
                    // Refuses Collected cheques on disbursement vouchers; Collected cheques on
                    // receive vouchers may still be flagged.
                    if ((ItemVODelete.VoucherMain.VoucherType == Data.VO.Accounts.VoucherVO.VoucherTypes.VoucherDisbursment) && ItemVODelete.chequeStatus == Data.VO.Accounts.VoucherChequeVO.ChequeStatuses.Collected)
                    {
                        MessageBox.Show("You can NOT delete PDC voucher and collected \n\n لا يمكن حذف الشيكات الاجلة المحصلة", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Soft delete: the row stays, RowStyle strikes it through and calcSum leaves
                    // it out of the total.
                    ItemVODelete.IsDeleted = true;
                    // The flag is also set through _voucher.VoucherCheques by row handle, but only
                    // while the grid's list and the voucher's list are the same and unsorted.
                    if (ReferenceEquals(_voucher.VoucherCheques, gcVoucherCheque.DataSource))
                        _voucher.VoucherCheques[gvVoucherCheque.FocusedRowHandle].IsDeleted = true;
                    // Redraws so the strikeout shows at once.
                    gvVoucherCheque.RefreshData();
                    gvVoucherCheque.UpdateCurrentRow();
                    break;

                case "btnPrint":
                    // Only hands the voucher items to the shared currentObj; nothing prints here.
                    AppServer.BaseForm.AppFormBase.currentObj = _voucher.VoucherItems;
                    break;

                case "btnPrintDefault":
                    // Prints only cheques with an amount; addEmptyRows then filters again and pads
                    // ten blank rows back, leaving the grid on a new list.
                    gcVoucherCheque.DataSource = (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>).Where(o => o.LocalAmount > 0).ToList();
                    AppServer.AppCode.AppHelper.ShowPrintDefault(gcVoucherCheque);
                    addEmptyRows();
                    break;

                case "btnScheduleRecurring":
                    using (AppServer.Commons.frmScheduleRecurring frmScr = new AppServer.Commons.frmScheduleRecurring())
                    {
                        // The schedule starts from the voucher's item total as its amount.
                        frmScr.Amount = _voucher.VoucherItems.Sum(o => o.LocalDebit + o.LocalCredit);
                        frmScr.ShowScheduleRecurring(Guid.Empty, true, null, true);
                        if (frmScr.ScheduleRecurring != null)
                        {
                            // Keeps only saved cheques, dropping unsaved rows and blanks before
                            // the generated ones are added. Example: one saved cheque and a
                            // three-task schedule give four cheques.
                            _voucher.VoucherCheques = _voucher.VoucherCheques.Where(o => o.Id != Guid.Empty).ToList<Data.VO.Accounts.VoucherChequeVO>();
                            foreach (Data.VO.Commons.RecurringTaskVO rec in frmScr.ScheduleRecurring.RecurringTasks)
                            {
                                Data.VO.Accounts.VoucherChequeVO cheque = new Data.VO.Accounts.VoucherChequeVO();

                                cheque.VoucherMain = _voucher;
                                cheque.LocalAmount = rec.Amount;
                                cheque.ChequeDate = rec.TaskDate;
                                // Each new cheque copies the status of the grid's first row, so
                                // the grid list must hold at least one row here.
                                cheque.chequeStatus = (gcVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>)[0].chequeStatus;
                                cheque.LocalName = rec.LocalName;
                                cheque.Note = rec.Note;
                                // Every generated cheque gets the one bank chosen in the schedule.
                                cheque.Bank = frmScr.ScheduleRecurring.Bank;
                                cheque.ChequeNumber = rec.ChequeNumber;

                                _voucher.VoucherCheques.Add(cheque);
                            }

                            gvVoucherCheque.RefreshData();
                            // Rebinds the grid to the rebuilt list without blank rows; for an
                            // unsaved disbursement voucher this also resets every status to
                            // NotDue.
                            RefreshData(ref _voucher);
                        }


                    }

                    break;

            }
        }

        private void gvVoucherCheque_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are not data rows, so GetRow would not return a cheque.
            if (e.RowHandle < 0)
            {
                return;
            }
            if (((Data.VO.Accounts.VoucherChequeVO)gvVoucherCheque.GetRow(e.RowHandle)).IsDeleted)
            {
                // Builds a struck-out copy of the row's current font.
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
            }
        }

        private void gvVoucherCheque_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvVoucherCheque.CalcHitInfo(e.Location);
            // Clicks that hit no column are ignored.
            if (info.Column == null)
                return;

            if (info.Column.Name.Equals("Bank.Name"))
            {
                // Closes any open editor and uses the default show mode for the bank column;
                // ShowingEditor puts click mode back when the next editor opens.
                gvVoucherCheque.CloseEditor();
                gvVoucherCheque.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Default;
            }
        }

        public void endEdit(int x, int y)
        {

            // Besides the total, calcSum makes the voucher's list the grid's list, which is what
            // hands the edited rows, blanks included, to the voucher.
            calcSum();
        }

        private void gcVoucherCheque_ProcessGridKey(object sender, KeyEventArgs e)
        {
            // Ctrl+D copies the focused cell's value from the row above.
            if (e.Control && e.KeyCode == Keys.D)
            {
                copyRow();
            }
        }

        private void copyRow()
        {
            string colName = gvVoucherCheque.FocusedColumn.Name;

            // Row 0 has no row above it, and negative handles are not data rows.
            if (gvVoucherCheque.FocusedRowHandle < 1)
                return;

            // Only the payer name and note columns copy; in other columns Ctrl+D still closes the
            // editor and recounts.
            if (colName == "LocalName")
            {
                (gvVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>)[gvVoucherCheque.FocusedRowHandle].LocalName = (gvVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>)[gvVoucherCheque.FocusedRowHandle - 1].LocalName;
            }
            else if (colName == "Note")
            {
                (gvVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>)[gvVoucherCheque.FocusedRowHandle].Note = (gvVoucherCheque.DataSource as IList<Data.VO.Accounts.VoucherChequeVO>)[gvVoucherCheque.FocusedRowHandle - 1].Note;
            }

            gvVoucherCheque.CloseEditor();
            gvVoucherCheque.UpdateCurrentRow();
            // Rebinds the grid to the voucher's list, then calcSum recounts and appends one blank
            // row.
            RefreshData(ref _voucher);
            calcSum();

        }
    }
}
