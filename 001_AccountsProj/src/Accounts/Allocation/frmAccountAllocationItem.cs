/*
 * Edits one account allocation: a header plus a grid of rows that spread an allocator account's
 * balance over other accounts. On load, createGrid builds the columns and footer summaries, then
 * beginEdit loads a new or stored record through _fdm, fills the controls and binds its item list
 * to the grid. Picking an allocator rebuilds the rows from its sub-allocations and balance.
 * Changing the kind, or editing a Debit, Credit or Percentage cell, recomputes the sub rows from
 * the allocator row's amount. Save runs endEdit to copy the controls back before persisting. The
 * grid and _accountAllocation.AccountAllocationItems share one list, which the handlers index by
 * row handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Data.VO.Accounts.Allocation;
using AppServer.AppCode;
using FDM.Accounts.Allocation;
using FDM;
using AppServer.Commons;
using Data.VO.Accounts;
using AppServer.BaseForm;
using Data.VO.Store;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using DevExpress.Utils;
using System.Drawing;
using AccountsProj.Common;

namespace AccountsProj.Accounts.Allocation
{
    public partial class frmAccountAllocationItem : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Total Credit plus Debit of the allocator rows, set by cbKind_SelectedValueChanged on
        /// each recompute and split across the sub rows there.
        /// </summary>
        decimal amount;

        /// <summary>
        /// The record being edited. beginEdit replaces it, and its AccountAllocationItems list is
        /// the grid's data source, so edits in either place show in the other.
        /// </summary>
        AccountAllocationVO _accountAllocation = new AccountAllocationVO();
        /// <summary>
        /// Data access used to load, create, persist and delete the record, fetch the allocator's
        /// balance and look up accounts by code or name.
        /// </summary>
        AccountAllocationFDM _fdm = new AccountAllocationFDM();
        /// <summary>
        /// Attachments control. loadLinks adds it to the attachments tab once, then rebinds it to
        /// each loaded record.
        /// </summary>
        ucLinks _links = new ucLinks();
        public frmAccountAllocationItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// createGrid runs before beginEdit so the hand-built columns and summaries are already in
        /// place when beginEdit binds the item list.
        /// </summary>
        private void frmAccountAllocationItem_Load(object sender, EventArgs e)
        {
            createGrid();
            beginEdit();
            if (AppHelper.RightToLeft)
            {
                this.Text = "نوزيع الحسابات";
            }
        }

        /// <summary>
        /// Builds seven columns bound by field name; Code and Name use the nested paths
        /// Account.Code and Account.Name. Sorting, grouping, the find panel and the filter row are
        /// all turned off. This keeps each row handle equal to the row's list index, which
        /// ShowingEditor, CellValueChanged, KeyDown and selectAccount rely on when they index the
        /// list directly.
        /// </summary>
        private void createGrid()
        {
            gvAccountAllocation.RowHeight = 25;
            GridColumn colDebit = new GridColumn { VisibleIndex = 1 };
            colDebit.Name = "Debit";
            colDebit.FieldName = "Debit";
            gvAccountAllocation.Columns.Add(colDebit);

            GridColumn colCredit = new GridColumn { VisibleIndex = 2 };
            colCredit.Name = "Credit";
            colCredit.FieldName = "Credit";
            gvAccountAllocation.Columns.Add(colCredit);

            GridColumn colPercentage = new GridColumn { VisibleIndex = 3 };
            colPercentage.Name = "Percentage";
            colPercentage.FieldName = "Percentage";
            gvAccountAllocation.Columns.Add(colPercentage);

            GridColumn colAccount = new GridColumn { VisibleIndex = 3 };
            colAccount.Name = "Code";
            colAccount.FieldName = "Account.Code";
            gvAccountAllocation.Columns.Add(colAccount);

            GridColumn colName = new GridColumn { VisibleIndex = 4 };
            colName.Name = "Name";
            colName.FieldName = "Account.Name";
            gvAccountAllocation.Columns.Add(colName);


            GridColumn colNote = new GridColumn { VisibleIndex = 6 };
            colNote.Name = "Note";
            colNote.FieldName = "Note";
            gvAccountAllocation.Columns.Add(colNote);

            GridColumn colReference = new GridColumn { VisibleIndex = 7 };
            colReference.Name = "Reference";
            colReference.FieldName = "Reference";
            gvAccountAllocation.Columns.Add(colReference);

            // The column indexer looks up by field name, which is why the two account columns are
            // addressed as Account.Code and Account.Name.
            if (!AppHelper.RightToLeft)
            {
                gvAccountAllocation.Columns["Debit"].Caption = "Debit";
                gvAccountAllocation.Columns["Credit"].Caption = "Credit";
                gvAccountAllocation.Columns["Percentage"].Caption = "Percentage";
                gvAccountAllocation.Columns["Account.Code"].Caption = "Account Code";
                gvAccountAllocation.Columns["Account.Name"].Caption = "Name";
                gvAccountAllocation.Columns["Note"].Caption = "Note";
                gvAccountAllocation.Columns["Reference"].Caption = "Reference";
            }
            else
            {
                gvAccountAllocation.Columns["Debit"].Caption = "مدين";
                gvAccountAllocation.Columns["Credit"].Caption = "دائن";
                gvAccountAllocation.Columns["Percentage"].Caption = "النسبة";
                gvAccountAllocation.Columns["Account.Code"].Caption = "كود الحساب";
                gvAccountAllocation.Columns["Account.Name"].Caption = "اسم الحساب";
                gvAccountAllocation.Columns["Note"].Caption = "البيان";
                gvAccountAllocation.Columns["Reference"].Caption = "المرجعية";
            }

            this.gvAccountAllocation.Columns["Debit"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvAccountAllocation.Columns["Debit"].DisplayFormat.FormatString = AppServer.AppCode.AppHelper.FractionDigitHideZeroShowNegative;
            this.gvAccountAllocation.Columns["Credit"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvAccountAllocation.Columns["Credit"].DisplayFormat.FormatString = AppServer.AppCode.AppHelper.FractionDigitHideZeroShowNegative;
            this.gvAccountAllocation.Columns["Percentage"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gvAccountAllocation.Columns["Percentage"].DisplayFormat.FormatString = AppServer.AppCode.AppHelper.FractionDigitHideZeroShowNegative;

            // These row colours replace the ones set for the same view in InitializeComponent.
            gvAccountAllocation.Appearance.OddRow.BackColor = Color.MintCream;
            gvAccountAllocation.Appearance.EvenRow.BackColor = Color.LightSteelBlue;
            foreach (GridColumn col in gvAccountAllocation.Columns)
            {
                col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            }
            gvAccountAllocation.OptionsView.ShowGroupPanel = false;
            gvAccountAllocation.OptionsFind.AllowFindPanel = false;
            gvAccountAllocation.OptionsView.ShowAutoFilterRow = false;
            gvAccountAllocation.OptionsFilter.AllowColumnMRUFilterList = false;
            InitSummaries();
        }
        /// <summary>
        /// The footer sums Debit and Credit. Under the account code column it sums the item
        /// property NetRowDifference, which has no column of its own. Percentage uses a custom
        /// total filled in by gvAccountAllocation_CustomSummaryCalculate. With AppHelper.Fraction
        /// at 2 the format becomes {0:n2}, so 1234.5 shows as 1,234.50.
        /// </summary>
        private void InitSummaries()
        {
            gvAccountAllocation.OptionsView.ShowFooter = true;
            gvAccountAllocation.Columns["Credit"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Credit", "{0:n" + AppServer.AppCode.AppHelper.Fraction.ToString() + "}");
            gvAccountAllocation.Columns["Debit"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Debit", "{0:n" + AppServer.AppCode.AppHelper.Fraction.ToString() + "}");
            gvAccountAllocation.Columns["Account.Code"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "NetRowDifference", "{0:n" + AppServer.AppCode.AppHelper.Fraction.ToString() + "}");
            gvAccountAllocation.Columns["Percentage"].Summary.Add(DevExpress.Data.SummaryItemType.Custom, "Percentage", "{0:n" + AppServer.AppCode.AppHelper.Fraction.ToString() + "}");
        }

        /// <summary>
        /// An empty AppHelper.Id asks _fdm for a new record; any other Id loads that stored record
        /// and shows its allocator's name. Every call appends one blank row for entry, rebinds the
        /// attachments to the record's Id and refreshes the status bar.
        /// </summary>
        private void beginEdit()
        {
            if (AppHelper.Id == Guid.Empty)
                _accountAllocation = _fdm.getNewAccountAllocation();
            else
            {
                _accountAllocation = _fdm.GetByAccountAllocationId(AppHelper.Id);
                stbAccountAllocation.Text = _accountAllocation.AccountAllocator.Name;
            }
            this.tbCode.Text = _accountAllocation.Code;
            this.tbNumber.Text = _accountAllocation.Number.ToString();
            this.tbNote.Text = _accountAllocation.Note;
            this.dtVoucherDate.DateTime = _accountAllocation.AllocationDate;
            // The combo is filled from the Kinds enum before its value is set, so the stored kind
            // can be selected.
            cbKind.EnumDataSource = typeof(AccountAllocationVO.Kinds);
            cbKind.SelectedValue = _accountAllocation.Kind;
            this.stbBranch.Text = _accountAllocation.Branch != null ? _accountAllocation.Branch.Code + " : " + _accountAllocation.Branch.Name : "";
            AddRowgvAccountAllocation();
            loadLinks();
            setStatusBar();
        }

        /// <summary>
        /// Only when the current record's Id is still empty does this clear AppHelper.Id and the
        /// allocator box and reload, giving a fresh record. Otherwise the form keeps showing the
        /// current one.
        /// </summary>
        private void newAccountAllocation()
        {
            if (_accountAllocation.Id == Guid.Empty)
            {
                AppHelper.Id = Guid.Empty;
                stbAccountAllocation.Clear();
                beginEdit();
            }
        }
        /// <summary>
        /// The first call adds the control docked to fill the tab. Every call then points OwnerId
        /// at the current record and refreshes, so switching records shows that record's
        /// attachments.
        /// </summary>
        private void loadLinks()
        {
            if (!this.tabPageLinks.Controls.Contains(_links))
            {
                _links.Dock = DockStyle.Fill;
                this.tabPageLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }
            _links.OwnerId = _accountAllocation.Id;
            _links.refresgLinksGrid();
        }

        /// <summary>
        /// A null pick leaves the record and grid untouched. Otherwise the chosen allocator
        /// replaces any earlier one and all rows are rebuilt from it.
        /// </summary>
        private void stAccountAllocation_SelectClick(object sender, EventArgs e)
        {
            AccountVO selectedAllocator = this.stbAccountAllocation.ShowEntitySelect(frmServerSelect.Kinds.AccountAllocatorSelect) as AccountVO;
            if (selectedAllocator == null) return;
            _accountAllocation.AccountAllocator = selectedAllocator;
            setAccountAllocation(_accountAllocation.AccountAllocator);
        }

        /// <summary>
        /// Clears all rows, then fetches the allocator's balance. Each sub-allocation gets a row
        /// carrying its percentage of the balance on the same side. The allocator row carries the
        /// balance on the opposite side, with the summed percentage. Example: local debit 1,000 and
        /// credit 0 with subs at 60% and 40% gives rows with debit 600 and 400, then an allocator
        /// row with credit 1,000 and percentage 100, so both sides total 1,000. A blank entry row
        /// is appended last.
        /// </summary>
        private void setAccountAllocation(AccountVO accountAllocater)
        {
            try
            {
                if (accountAllocater == null) return;
                _accountAllocation.AccountAllocationItems.Clear();
                stbAccountAllocation.Text = accountAllocater.Code.ToString() + ":" + accountAllocater.Name;
                accountAllocater = _fdm.GetAccountBalance(accountAllocater);
                AccountAllocationItemVO accountAllocationItem = new AccountAllocationItemVO();

                foreach (var item in accountAllocater.AccountSubAllocations)
                {
                    accountAllocationItem = new AccountAllocationItemVO();
                    accountAllocationItem.Account = item.Account;
                    accountAllocationItem.Debit = ((accountAllocater.LocalBalanceDebit) * (item.Percentage / 100));
                    accountAllocationItem.Credit = ((accountAllocater.LocalBalanceCredit) * (item.Percentage / 100));
                    accountAllocationItem.Percentage = item.Percentage;
                    _accountAllocation.AccountAllocationItems.Add(accountAllocationItem);
                }

                accountAllocationItem = new AccountAllocationItemVO();
                accountAllocationItem.Account = accountAllocater;
                accountAllocationItem.IsAccountAllocator = true;
                // Debit and Credit are swapped on purpose here, so the allocator row offsets the
                // sub rows.
                accountAllocationItem.Credit = (accountAllocater.LocalBalanceDebit);
                accountAllocationItem.Debit = (accountAllocater.LocalBalanceCredit);
                accountAllocationItem.Percentage = _accountAllocation.AccountAllocationItems.Sum(O => O.Percentage);
                _accountAllocation.AccountAllocationItems.Add(accountAllocationItem);
                AddRowgvAccountAllocation();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Appends one blank item and rebinds the same list. Each call adds another blank row.
        /// </summary>
        private void AddRowgvAccountAllocation()
        {
            _accountAllocation.AccountAllocationItems.Add(new AccountAllocationItemVO());
            gcAccountAllocation.DataSource = _accountAllocation.AccountAllocationItems;
            gvAccountAllocation.RefreshData();
        }

        /// <summary>
        /// Actions are chosen by the clicked toolbar item's Name. Only a save that does not throw
        /// resets the form. Delete reports the result and leaves the record on screen.
        /// </summary>
        private void tsAccountAllocation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    try
                    {
                        endEdit();
                        string resault = _fdm.Persist(_accountAllocation);
                        AppHelper.ShowMessage(this, resault);
                        newAccountAllocation();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        string resault = _fdm.DeleteAccountAllocation(_accountAllocation);
                        AppHelper.ShowMessage(this, resault);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only rows with an account are passed on, so blank entry rows are left out of
                    // printing.
                    AppFormBase.currentObj = _accountAllocation.AccountAllocationItems.Where(o => o.Account != null).ToList<AccountAllocationItemVO>();
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // Each pair is a caption in the current language and a value from the
                        // record. A null allocator or voucher throws here, and the catch below
                        // shows the exception.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                        {
                            Tuple.Create(this.Text, this.Text),
                            Tuple.Create((AppHelper.RightToLeft?stbAccountAllocation.LabelArabic:stbAccountAllocation.Label), _accountAllocation.AccountAllocator.Name),
                            Tuple.Create((AppHelper.RightToLeft?tbCode.LabelArabic:tbCode.Label), _accountAllocation.Code.ToString()),
                            Tuple.Create((AppHelper.RightToLeft?dtVoucherDate.LabelArabic:dtVoucherDate.Label),_accountAllocation.Voucher.VoucherDate.ToShortDateString()),
                            Tuple.Create((AppHelper.RightToLeft?cbKind.LabelArabic:cbKind.Label), _accountAllocation.Kind.ToString()),
                            Tuple.Create((AppHelper.RightToLeft?tbNote.LabelArabic:tbNote.Label), _accountAllocation.Note),
                        };
                        AppHelper.ShowPrintDefault(this.gcAccountAllocation);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
            }
        }
        /// <summary>
        /// Copies the controls back into the record before Persist. Text in the number box that is
        /// not an integer throws, and btnSave's catch shows it. Branch is set to null only when its
        /// box is empty; otherwise it keeps what stbBranch_SelectClick or the load set. The items
        /// are taken from the grid's data source, including any blank rows.
        /// </summary>
        private void endEdit()
        {
            _accountAllocation.Code = tbCode.Text;
            _accountAllocation.Number = Convert.ToInt32(tbNumber.Text);
            _accountAllocation.Note = tbNote.Text;
            _accountAllocation.AllocationDate = dtVoucherDate.DateTime;
            _accountAllocation.Kind = (AccountAllocationVO.Kinds)cbKind.SelectedValue;
            if (string.IsNullOrEmpty(stbBranch.Text))
            {
                _accountAllocation.Branch = null;
            }
            _accountAllocation.AccountAllocationItems = (IList<AccountAllocationItemVO>)gcAccountAllocation.DataSource;
        }
        private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Recomputes the sub rows from the allocator amount for the selected kind.
        /// CellValueChanged also calls it with null arguments, which are not used. It returns early
        /// when no kind is selected, when no row has an account or a positive allocator amount, or
        /// when both focus tests fail.
        /// </summary>
        private void cbKind_SelectedValueChanged(object sender, EventArgs e)
        {
            int count = _accountAllocation.AccountAllocationItems.Where(o => o.Account != null
            || (o.IsAccountAllocator && ((o.Credit + o.Debit) > 0))).ToList<AccountAllocationItemVO>().Count;
            if (_accountAllocation != null)
            {
                if (cbKind.SelectedValue == null || count == 0 || (!gvAccountAllocation.Focus() && !(cbKind.Focused)))
                    return;
            }
            // The open cell edit is committed first so the sums below include the value just
            // typed.
            gvAccountAllocation.CloseEditor();
            amount = _accountAllocation.AccountAllocationItems.Where(o => o.IsAccountAllocator).Sum(o => (o.Credit + o.Debit));
            // With no allocator amount there is nothing to split, and the rows are left as they
            // are.
            if (amount == 0) return;
            AccountVO mainAccount = _accountAllocation.AccountAllocationItems.FirstOrDefault(o => o.IsAccountAllocator && ((o.Credit + o.Debit) > 0)).Account;
            AccountAllocationItemVO selectedAllocationItem = _accountAllocation.AccountAllocationItems.Where(o => o.IsAccountAllocator && ((o.Credit + o.Debit) > 0)).FirstOrDefault();

            if ((AccountAllocationVO.Kinds)cbKind.SelectedValue == AccountAllocationVO.Kinds.ByPercentage)
            {
                foreach (AccountAllocationItemVO item in _accountAllocation.AccountAllocationItems)
                {
                    if (!item.IsAccountAllocator && item.Account != null)
                    {
                        // The sub rows go on the side opposite the allocator row. If the allocator
                        // row holds a credit, or its account has a local debit balance, the sub
                        // rows get debits; otherwise they get credits.
                        if (mainAccount.LocalBalanceDebit > 0 || selectedAllocationItem.Credit > 0)
                        {
                            // Example: amount 1,000 and a row at 25% gives debit 250, and the
                            // other side is set to 0.
                            item.Debit = amount * (item.Percentage / 100);
                            item.Credit = 0;
                        }
                        else
                        {
                            item.Credit = amount * (item.Percentage / 100);
                            item.Debit = 0;
                        }
                    }
                }
            }
            else if ((AccountAllocationVO.Kinds)cbKind.SelectedValue == AccountAllocationVO.Kinds.ByCount)
            {
                // In equal-share mode, the divisor counts the sub-rows that have an account,
                // excluding the allocator row. For example, an amount of 1,000 over 3 such
                // rows, rounded to AppHelper.Fraction digits, gives 333.33 each at a precision of
                // 2. The shares may therefore not add back to the amount exactly.
                count = _accountAllocation.AccountAllocationItems.Where(o => !o.IsAccountAllocator && o.Account != null).ToList<AccountAllocationItemVO>().Count;
                // Unlike the percentage branch, this one writes only one side and leaves the row's
                // other side as it was.
                foreach (AccountAllocationItemVO item in _accountAllocation.AccountAllocationItems)
                {
                    if (!item.IsAccountAllocator && item.Account != null)
                    {
                        if (mainAccount.LocalBalanceDebit > 0 || selectedAllocationItem.Credit > 0)
                        {
                            item.Debit = Math.Round(amount / (count), AppHelper.Fraction);
                        }
                        else
                        {
                            item.Credit = Math.Round(amount / (count), AppHelper.Fraction);
                        }
                    }
                }
            }
            gvAccountAllocation.RefreshData();
        }

        /// <summary>
        /// e.RowHandle is used as the list index, which holds because sorting and grouping are off.
        /// A Percentage edit that would push the sub rows' total above 100 resets that row's
        /// percentage to 0 and skips the recompute. Example: rows at 60 and 30, then typing 20 in a
        /// third row gives 110, so the third row becomes 0.
        /// </summary>
        private void gvAccountAllocation_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Name == "Percentage")
            {
                if (_accountAllocation.AccountAllocationItems.Where(o => o.Account != null && !o.IsAccountAllocator).Sum(o => o.Percentage) > 100)
                {
                    ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource)[e.RowHandle].Percentage = 0;
                    return;
                }
            }
            // A Percentage edit takes this first branch, so it clears the row's Debit before the
            // recompute writes the new values.
            if (e.Column.Name == "Credit" || e.Column.Name == "Percentage")
            {
                ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource)[e.RowHandle].Debit = 0;
                cbKind_SelectedValueChanged(null, null);
            }
            else if (e.Column.Name == "Debit" || e.Column.Name == "Percentage")
            {
                ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource)[e.RowHandle].Credit = 0;
                cbKind_SelectedValueChanged(null, null);
            }
        }

        /// <summary>
        /// Nothing is shown until the record has a saved voucher, and labels are filled only when a
        /// voucher row carries a TeacherCredit. That row's movement number is kept in
        /// slVoucherNumber.Tag for the number label. The text follows the form's own RightToLeft
        /// property, so with Inherit no label changes. The row count includes only voucher rows
        /// with an account, and the Deleted status takes precedence over Posted or Unposted.
        /// </summary>
        private void setStatusBar()
        {
            if (_accountAllocation.Voucher == null || _accountAllocation.Voucher.Id == Guid.Empty)
                return;
            if (_accountAllocation.Voucher.VoucherItems.Any(o => o.TeacherCredit != null))
            {
                slVoucherNumber.Tag = (_accountAllocation.Voucher.VoucherItems.First(o => o.TeacherCredit != null)).TeacherCredit.MovementNumber.ToString();
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.No)
                {
                    slCreatedDate.Text = "|Created Date : " + _accountAllocation.Voucher.CreatedDate.ToShortDateString();
                    slItemsNumber.Text = string.Format("|Voucher Rows :   {0} | {1} ", _accountAllocation.Voucher.VoucherItems.Where(o => o.Account != null).ToList<VoucherItemVO>().Count, _accountAllocation.Voucher.GenerationTypeDesciption);
                    if (_accountAllocation.Voucher.IsDeleted)
                    {
                        slPost.Text = "Status : Deleted ";
                    }
                    else
                    {
                        slPost.Text = "|Status : " + (_accountAllocation.Voucher.IsPost ? "Posted" : "Unposted");
                    }
                    slUser.Text = "|User Edited : " + ((_accountAllocation.Voucher.UserEdited != null) ? _accountAllocation.Voucher.UserEdited.Name : "");
                    slVoucherNumber.Text = string.Format("|GV Number :  {0}", slVoucherNumber.Tag);
                }
                else if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    slCreatedDate.Text = "|انشاء السند : " + _accountAllocation.Voucher.CreatedDate.ToShortDateString();
                    slItemsNumber.Text = string.Format("|عدد الاسطر :  {0} | {1}", _accountAllocation.Voucher.VoucherItems.Where(o => o.Account != null).ToList<VoucherItemVO>().Count, _accountAllocation.Voucher.GenerationTypeDesciption);
                    if (_accountAllocation.Voucher.IsDeleted)
                    {
                        slPost.Text = "|الحالة : محذوف";
                    }
                    else
                    {
                        slPost.Text = "|الحالة : " + (_accountAllocation.Voucher.IsPost ? "مرحل" : "غير مرحل");
                    }
                    slUser.Text = "|اخر تعديل : " + ((_accountAllocation.Voucher.UserEdited != null) ? _accountAllocation.Voucher.UserEdited.Name : "");
                    slVoucherNumber.Text = string.Format("|رقم اليومية :  {0}", slVoucherNumber.Tag);
                }
            }
        }

        /// <summary>
        /// A click on any status item opens the linked voucher by its Id; with no voucher nothing
        /// opens.
        /// </summary>
        private void ssAccountAllocation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_accountAllocation.Voucher == null) return;
            this.ShowFormDialog<AccountsProj.Common.frmVoucherShow>(_accountAllocation.Voucher.Id);
        }
        /// <summary>
        /// Ctrl+Insert inserts a blank row before the focused one. Ctrl+Delete removes the focused
        /// row's list item. Enter in the Code or Name column starts account selection for that row.
        /// </summary>
        private void gvAccountAllocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Insert)
            {
                ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource).Insert(gvAccountAllocation.FocusedRowHandle, new AccountAllocationItemVO());
                gvAccountAllocation.RefreshData();
            }
            else if (e.Control && e.KeyCode == Keys.Delete)
            {
                ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource).RemoveAt(gvAccountAllocation.GetDataSourceRowIndex(gvAccountAllocation.FocusedRowHandle));
                gvAccountAllocation.RefreshData();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (gvAccountAllocation.FocusedColumn.Name == "Name"
                    || gvAccountAllocation.FocusedColumn.Name == "Code")
                {
                    selectAccount(gvAccountAllocation.FocusedRowHandle, gvAccountAllocation.FocusedColumn.Name);
                }
            }
        }

        /// <summary>
        /// Resolves the text being typed in the focused cell to an account. A code lookup that
        /// finds a customer or supplier opens that type's dialog. A code lookup that finds any
        /// other account, or a name lookup that finds one, uses it directly. When nothing is found,
        /// the general account dialog opens and its result is read from AppHelper.Obj. A resolved
        /// account is written into the row, and a new blank row is appended.
        /// </summary>
        private void selectAccount(int currentRow, string ColumnName)
        {
            AccountVO account;
            account = null;
            frmServerSelect frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.AccountLikeSelect);
            if (gvAccountAllocation.EditingValue != null)
            {
                // The typed text is kept in AppHelper.Code. It is reset to an empty string before
                // the customer and supplier dialogs open.
                AppHelper.Code = gvAccountAllocation.EditingValue.ToString();
            }
            if (ColumnName == "Code" && gvAccountAllocation.EditingValue != null)
            {
                account = _fdm.GetAccountByCode(gvAccountAllocation.EditingValue.ToString(), AccountVO.NodeTypes.None);
                if (account != null && account.AccountType == AccountVO.AccountTypes.Customer)
                {
                    frmServerSelect.account = account;
                    AppHelper.Code = "";
                    frmServerSelect.ShowDialog();
                }
                else if (account != null && account.AccountType == AccountVO.AccountTypes.Supplier)
                {
                    frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.AccountSelectForSupplier);
                    frmServerSelect.account = account;
                    AppHelper.Code = "";
                    frmServerSelect.ShowDialog();
                }
            }
            else if (ColumnName == "Name" && gvAccountAllocation.EditingValue != null)
            {
                account = _fdm.GetAccountByName(gvAccountAllocation.EditingValue.ToString(), AccountVO.NodeTypes.None);
            }
            if (account == null)
            {
                frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.AccountSelect);
                frmServerSelect.ShowDialog();
                account = AppHelper.Obj as AccountVO;
            }
            else if (account != null)
            {
                // A customer or supplier account found by code gives way to the pick of its own
                // dialog above: the picked customer's or supplier's account, or the account picked
                // from the dialog's account list. Found by name, or with the dialog closed without
                // a pick, the row gets no account.
                if (account.AccountType == AccountVO.AccountTypes.Customer || account.AccountType == AccountVO.AccountTypes.Supplier)
                {
                    account = (AppHelper.Obj as CustomerSupplierVO)?.Account ?? AppHelper.Obj as AccountVO;
                }
            }
            if (account != null)
            {
                ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource)[currentRow].Account = account;
                AddRowgvAccountAllocation();
            }
        }

        /// <summary>
        /// The allocator row's percentage is derived from the sub rows in setAccountAllocation, so
        /// its cell is not editable.
        /// </summary>
        private void gvAccountAllocation_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvAccountAllocation.FocusedColumn.Name == "Percentage" && ((IList<AccountAllocationItemVO>)gvAccountAllocation.DataSource)[gvAccountAllocation.FocusedRowHandle].IsAccountAllocator)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// On the finalize pass, the Percentage total is the sum over the sub rows only. The
        /// allocator row already holds that sum, so leaving it out keeps the footer from doubling.
        /// Example: rows at 60 and 40 with the allocator at 100 gives a footer of 100, not 200.
        /// </summary>
        private void gvAccountAllocation_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            try
            {
                string fieldName = (e.Item as GridSummaryItem).FieldName;
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize && fieldName == "Percentage")
                {
                    e.TotalValue = _accountAllocation.AccountAllocationItems.Where(o => !o.IsAccountAllocator).Sum(o => o.Percentage);
                    return;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Negative handles are not data rows and get no custom style. The allocator row is drawn
        /// pink with a larger bold font so it stands out from the sub rows.
        /// </summary>
        private void gvAccountAllocation_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            AccountAllocationItemVO accountAllocationItem = (AccountAllocationItemVO)gvAccountAllocation.GetRow(e.RowHandle);
            if (accountAllocationItem != null && accountAllocationItem.IsAccountAllocator)
            {
                e.Appearance.BackColor = Color.LightPink;
                e.Appearance.Font = new Font("Times New Roman", 13, FontStyle.Bold);
            }
        }

        /// <summary>
        /// The pick result is assigned before it is checked, so a null result clears Branch while
        /// the box keeps its old text.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            _accountAllocation.Branch = this.stbBranch.ShowEntitySelect(frmServerSelect.Kinds.BranchSelect) as Data.VO.Commons.BranchVO;
            if (_accountAllocation.Branch != null)
            {
                this.stbBranch.Text = _accountAllocation.Branch.Code + " : " + _accountAllocation.Branch.Name;
            }
        }
    }
}
