/*
 * Edits one account record. BeginEdit finds the account through the shared AppHelper.Account, or
 * builds a new one under the parent held in AppHelper.Obj when that is null, loads it through
 * AccountFDM and fills the controls. EndEdit copies the controls back into the same _account
 * object. Persist validates, calls EndEdit, saves through _fdm and then either closes or starts
 * another new account. Toolbar buttons lead to save, delete, import and first/next/previous/last
 * navigation, and each navigation step sets AppHelper.Account before calling BeginEdit again. The
 * allocation grid is bound to _account.AccountSubAllocations, so adding, filling and removing rows
 * changes that list directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using DevExpress.XtraGrid.Columns;
using AppServer;
using AppServer.ExcelSheet;
using AppServer.AppCode;
using Data;
using AppServer.BaseForm;
using AppServer.Translataion;
using FDM;
using FDM.Accounts;
using Data.VO.Accounts;
using Data.VO.Commons;

namespace AccountsProj.Accounts
{
    public partial class frmAccountItem : AppFormBase
    {
         /// <summary>
         /// Data access object behind every load, lookup, save, delete and import on this form.
         /// </summary>
         AccountFDM _fdm = new AccountFDM();
        // Properties
        AccountVO _account = null;

        public static object _object;
        /// <summary>
        /// Set to true only in BeginEdit's new-account branch; Persist reads it to decide whether
        /// to close the form or prepare another new account.
        /// </summary>
        bool isNew;

        // Constructore
        public frmAccountItem()
        {
            InitializeComponent();
        }

        // Event Functions
        private void frmAccountItem_Load(object sender, EventArgs e)
        {
            // Builds the grid columns and the Import button once per load; BeginEdit in between
            // binds the data and fills the controls.
            createAccountAllocationGrid();

            BeginEdit();
            tsItems();
        }

        private void tsItems()
        {
            // Adds the Import button, whose name btnImport is the case tsAccountItem_ItemClicked
            // switches on.
            ToolStripButton tsbGroup = new ToolStripButton();
            tsbGroup.Text = "Import";
            if (RightToLeft == RightToLeft.Yes)
                tsbGroup.Text = "استيراد";
            tsbGroup.Name = "btnImport";
            tsbGroup.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbGroup.Image = global::AppServer.Properties.Resources.Copy32;
            // Insert at index 3 needs the toolbar to already hold at least three items, or
            // ToolStripItemCollection.Insert throws.
            tsAccountItem.Items.Insert(3, tsbGroup);
        }

        private void createAccountAllocationGrid()
        {
            // The four columns are added only while the view has two or fewer columns, so a
            // repeated call, with four or more columns present, does not add them twice.
            if (gvAccountAllocation.Columns.Count <= 2)
            {
                gvAccountAllocation.RowHeight = 25;

                GridColumn Percentage = new DevExpress.XtraGrid.Columns.GridColumn();
                Percentage.VisibleIndex = 1;
                Percentage.Name = "Percentage";
                Percentage.FieldName = "Percentage";
                gvAccountAllocation.Columns.Add(Percentage);

                GridColumn Code = new DevExpress.XtraGrid.Columns.GridColumn();
                Code.VisibleIndex = 3;
                Code.Name = "Code";
                // Binds to the nested Account object of each AccountSubVO row, as does the Name
                // column below; selectAccount fills that Account.
                Code.FieldName = "Account.Code";
                gvAccountAllocation.Columns.Add(Code);

                GridColumn Name = new DevExpress.XtraGrid.Columns.GridColumn();
                Name.VisibleIndex = 4;
                Name.Name = "Name";
                Name.FieldName = "Account.Name";
                gvAccountAllocation.Columns.Add(Name);

                GridColumn Note = new DevExpress.XtraGrid.Columns.GridColumn();
                Note.VisibleIndex = 6;
                Note.Name = "Note";
                Note.FieldName = "Note";
                gvAccountAllocation.Columns.Add(Note);

                if (!AppHelper.RightToLeft)
                {
                    this.gvAccountAllocation.Columns["Percentage"].Caption = "Percentage";
                    this.gvAccountAllocation.Columns["Account.Code"].Caption = "Account Code";
                    this.gvAccountAllocation.Columns["Account.Name"].Caption = "Name";

                    this.gvAccountAllocation.Columns["Note"].Caption = "Note";
                }
                else
                {
                    this.gvAccountAllocation.Columns["Percentage"].Caption = "النسبة";
                    this.gvAccountAllocation.Columns["Account.Code"].Caption = "كود الحساب";
                    this.gvAccountAllocation.Columns["Account.Name"].Caption = "اسم الحساب";

                    this.gvAccountAllocation.Columns["Note"].Caption = "البيان";
                }
                // Shows the percentage as a number using the shared AppHelper format string.
                gvAccountAllocation.Columns["Percentage"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gvAccountAllocation.Columns["Percentage"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            }

            // The colours, sort lock and view options below sit outside the column guard, so they
            // are reapplied on every call.
            gvAccountAllocation.Appearance.OddRow.BackColor = System.Drawing.Color.MintCream;
            gvAccountAllocation.Appearance.EvenRow.BackColor = System.Drawing.Color.LightSteelBlue;

            foreach (GridColumn c in gvAccountAllocation.Columns)
                c.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gvAccountAllocation.OptionsView.ShowGroupPanel = false;
            gvAccountAllocation.OptionsFind.AllowFindPanel = false;
            gvAccountAllocation.OptionsView.ShowAutoFilterRow = false;
            gvAccountAllocation.OptionsFilter.AllowColumnMRUFilterList = false;

        }
        // Internal Functions
        void BeginEdit()
        {
            // AppHelper.Account is this form's input: null means "create a new account", otherwise
            // only its Id is used to reload the account.
            _account = AppHelper.Account;

            if (_account == null)
            {
                _account = new AccountVO();

                _account = _fdm.GetNewAccount((AccountVO)AppHelper.Obj);

                // The new account hangs under whatever account the caller put in AppHelper.Obj.
                _account.Parent = (AccountVO)AppHelper.Obj;

                isNew = true;
            }
            else
            {
                _account = _fdm.GetAccountById(_account.Id);
                // The sums arrive as an object array in the order local debit, local credit, main
                // debit, main credit; each element must be a boxed decimal for the casts below.
                object[] objs = _fdm.GetAccountSums(_account.Id);

                _account.LocalDebit = (Decimal)objs[0];
                _account.LocalCredit = (Decimal)objs[1];

                _account.MainDebit = (Decimal)objs[2];
                _account.MainCredit = (Decimal)objs[3];
            }

            cbType.EnumDataSource = typeof(AccountVO.NodeTypes);
            cbType.SelectedValue = _account.Type;
            // An account with an Id other than Guid.Empty is already saved, and its node type can
            // then no longer be changed.
            if (_account.Id != Guid.Empty)
            {
                cbType.Enabled = false;
            }

            cbAccountType.EnumDataSource = typeof(AccountVO.AccountTypes);
            cbAccountType.SelectedValue = _account.AccountType;
            cbAccountType.Enabled = true;
            if (_account.Id != Guid.Empty)
            {
                // A saved account with a nonzero local debit or credit sum keeps its account type
                // fixed; for example, a local debit of 150 disables the box.
                if (_account.LocalCredit != 0 || _account.LocalDebit != 0)
                {
                    cbAccountType.Enabled = false;
                }
            }

            cbCashFlow.EnumDataSource = typeof(AccountVO.CashFlows);
            cbCashFlow.SelectedValue = _account.CashFlow;

            cbIsAccountAllocation.Checked = _account.IsAccountAllocation;
            tbBudget.Text = _account.Budget.ToString();
            tbCode.Text = _account.Code.ToString();
            tbAccountCode.Text = _account.AccountCode;

            tbEnglishName.Text = _account.EnglishName;
            tbLocalName.Text = _account.LocalName;

            tbNote.Text = _account.Note;

            if (_account.Parent != null)
                stbParent.Text = _account.Parent.Name;
            // When the parent carries a branch, the branch box is locked.
            if (_account.Parent != null && _account.Parent.Branch != null)
                cbBranch.Enabled = false;

            cbBranch.DataSourceIList(_fdm.GetSubBranch());
            if (_account.Branch != null)
                cbBranch.EditValue = _account.Branch.Id;
            setChartBalance();

            // Window title is the code, a tab, a colon and the name, e.g. "1005\t:    Cash".
            this.Text = _account.Code.ToString()  +  "\t:    "  +  _account.Name;

            // The grid works directly on the account's list, so the row edits later in this file
            // change _account.AccountSubAllocations itself.
            gcAccountAllocation.DataSource = _account.AccountSubAllocations;

        }
        
        void setChartBalance()
        {
            
        }

        bool EndEdit()
        {
            if (!ValidationConstraints())
                return false;

            try
            {
                gvAccountAllocation.CloseEditor();

                // The casts need all three combo boxes to hold a selected enum value.
                _account.Type = (AccountVO.NodeTypes)cbType.SelectedValue;
                _account.AccountType = (AccountVO.AccountTypes)cbAccountType.SelectedValue;

                _account.CashFlow = (AccountVO.CashFlows)cbCashFlow.SelectedValue;
                _account.IsAccountAllocation = cbIsAccountAllocation.Checked;
                // Convert throws on a non-numeric budget or code; the catch below reports it and
                // returns false, so the partly updated account is not saved.
                _account.Budget = Convert.ToDecimal(tbBudget.Text);
                _account.Code = Convert.ToInt64(tbCode.Text);
                _account.AccountCode = tbAccountCode.Text;

                _account.EnglishName = tbEnglishName.Text;
                _account.LocalName = tbLocalName.Text;

                _account.Note = tbNote.Text;

                // The parent object comes from BeginEdit or stbParent_SelectClick, not from the
                // box text; an emptied box is the only way to clear it.
                if (stbParent.Text == "")
                    _account.Parent = null;

                // new Guid() equals Guid.Empty, so the branch changes only when the lookup holds a
                // non-empty Guid; otherwise the account keeps its current branch.
                Guid BranchID = new Guid();

                object branchValue = cbBranch.EditValue;
                if (branchValue is Guid)
                {
                    BranchID = (Guid)branchValue;
                    if (BranchID != Guid.Empty)
                    {
                        if (_account.Branch == null)
                            _account.Branch = new BranchVO();
                        _account.Branch.Id = BranchID;
                    }
                }
            }
            catch (Exception ee)
            {
                AppHelper.ShowException(this, ee);
                return false;
            }
            return true;
        }

        void Persist()
        {
            // Validation runs here and again inside EndEdit; EndEdit reports its own errors, and
            // Persist sends nothing when EndEdit failed.
            if (!ValidationConstraints())
                return;

            string Info = "";
            try
            {
                if (!EndEdit())
                    return;

                Info = _fdm.Persist(_account);
                AppHelper.ShowMessage(this, Info);

                // A saved existing account closes the form. After a new one, the same parent is
                // put back in AppHelper.Obj, so BeginEdit, if AppHelper.Account is still null,
                // prepares another new account under that parent.
                if (!isNew == true)
                {
                    this.Close();
                }
                else
                {
                    AppHelper.Obj = _account.Parent;
                    BeginEdit();
                }
                
            }
            catch (Exception ee)
            {
                AppHelper.ShowException(this, ee);
            }
        }

        /// <summary>
        /// Checks only two rules: a non-empty local name, and a chosen parent when the type is
        /// BreakOffNode. Both messages are attached to the local name box.
        /// </summary>
        bool ValidationConstraints()
        {
            if (tbLocalName.Text == "")
            {
                errorProvider1.SetError(tbLocalName, "please write locale name");
                return false;
            }

            if (stbParent.Text == "" && ((AccountVO.NodeTypes)cbType.SelectedValue) == AccountVO.NodeTypes.BreakOffNode)
            {
                errorProvider1.SetError(tbLocalName, "please choose parent for this Account");
                return false;
            }

            return true;
        }

        // Event Functions
        private void tsAccountItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's Name; names not listed here do nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnSave":
                    Persist();
                    break;

                case "btnDelete":
                    // Delete asks for confirmation first; the form closes only when _fdm.Delete
                    // returns without throwing.
                    if (_account == null)
                        return;

                    if (DialogResult.No == MessageBox.Show("Are you sure to DELETE THIS item?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        return;

                    try
                    {
                        string Info = _fdm.Delete(_account);
                        AppHelper.ShowMessage(this, Info);

                        this.Close();
                    }
                    catch (Exception ee)
                    {
                        AppHelper.ShowException(this, ee);
                    }
                    break;

                case "btnPrint":
                    // Print only publishes the current account in AppFormBase.currentObj; this
                    // form does nothing more with it.
                    AppFormBase.currentObj = _account;
                    break;

                case "btnFirst":
                    AppHelper.Account = _fdm.GetFirstAccount();
                    BeginEdit();
                    break;

                case "btnNext":
                    if (AppHelper.Account == null)
                        return;

                    // Next and previous step by numeric code: for code 1005, next looks up "1006"
                    // and previous "1004". If the lookup yields null, BeginEdit takes its
                    // new-account branch.
                    AppHelper.Account = _fdm.GetAccountByCode((AppHelper.Account.Code + 1).ToString());
                    BeginEdit();
                    break;

                case "btnPrevious":
                    if (AppHelper.Account == null)
                        return;

                    AppHelper.Account = _fdm.GetAccountByCode((AppHelper.Account.Code - 1).ToString());
                    BeginEdit();
                    break;

                case "btnLast":
                    AppHelper.Account = _fdm.GetLastAccount();
                    BeginEdit();
                    break;
                case "btnImport":
                    try
                    {
                        ExcelHelper excelHelper = new ExcelHelper();
                        // The Excel table is read before EndEdit. When EndEdit fails, nothing is
                        // imported and the form stays open.
                        DataTable dataTable = excelHelper.OpenExcelFile(true);
                        if (!EndEdit())
                            return;
                        // The import runs against the current account with its edited values, and
                        // the form closes after the result message.
                        string Info = _fdm.ImportFromExcel(_account, dataTable);
                        AppHelper.ShowMessage(this, Info);

                        this.Close();
                    }
                    catch (Exception ee)
                    {
                        AppHelper.ShowException(this, ee);
                    }
                    break;
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // Passes the box text to the picker through AppHelper.Code.
            AppHelper.Code = stbParent.Text;

            frmServerSelect ser = new frmServerSelect(frmServerSelect.Kinds.MainAccount);
            // A saved account puts its own Id in the picker's Ids list; an unsaved one adds
            // nothing.
            if (_account != null)
                if (_account.Id != Guid.Empty)
                    ser.Ids.Add(_account.Id);
            ser.ShowDialog();

            // The account picked becomes the parent; a cancelled picker keeps the parent the box
            // shows.
            if (!(AppHelper.Obj is AccountVO parent))
                return;

            _account.Parent = parent;
            stbParent.Text = _account.Parent.Name;
        }

        private void stbAccountFinal_SelectClick(object sender, EventArgs e)
        {

        }

        private void tbLocalName_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            tbEnglishName.Text = TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            tbLocalName.Text = TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }

        private void cbIsAccountAllocation_CheckedChanged(object sender, EventArgs e)
        {
            // The panel follows the checkbox, and each time it is checked a blank allocation row
            // is appended; unchecking hides the rows but keeps them in the list.
            panelAccountAllocation.Visible = cbIsAccountAllocation.Checked;

            if (cbIsAccountAllocation.Checked)
            {
                gvAccountAllocationInsertRow();
            }

        }

        private void gvAccountAllocationInsertRow()
        {
            // The new row goes straight into the bound list, and RefreshData makes the grid show
            // it.
            _account.AccountSubAllocations.Add(new AccountSubVO());
            gvAccountAllocation.RefreshData();
        }

        private void gvAccountAllocation_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter in the Code or Name column starts an account lookup for the focused row
            // instead of the grid's usual Enter handling.
            if (e.KeyCode == Keys.Return)
            {
                if (gvAccountAllocation.FocusedColumn.Name == "Name" || gvAccountAllocation.FocusedColumn.Name == "Code")
                {
                    selectAccount(gvAccountAllocation.FocusedRowHandle, gvAccountAllocation.FocusedColumn.Name);
                    return;
                }
            }

            // Ctrl+Delete maps the focused row handle to its list index with GetDataSourceRowIndex
            // and removes that element from the bound list.
            if (e.Control && e.KeyCode == Keys.Delete)
            {
                ((IList<AccountSubVO>)gvAccountAllocation.DataSource).RemoveAt(gvAccountAllocation.GetDataSourceRowIndex(gvAccountAllocation.FocusedRowHandle));
                gvAccountAllocation.RefreshData();
            }

        }

        /// <summary>
        /// Tries an exact match on the typed code or name, limited to BreakOffNode accounts, and
        /// falls back to the picker dialog when no match is found.
        /// </summary>
        private void selectAccount(int currentRow, string ColumnName)
        {
            AccountVO account = null;

            frmServerSelect ser = new frmServerSelect(frmServerSelect.Kinds.Account);
            if (gvAccountAllocation.EditingValue != null)
                AppHelper.Code = gvAccountAllocation.EditingValue.ToString();

            if (ColumnName == "Code" && gvAccountAllocation.EditingValue != null)
                account = _fdm.GetAccountByCode(gvAccountAllocation.EditingValue.ToString(), AccountVO.NodeTypes.BreakOffNode);
            else if (ColumnName == "Name" && gvAccountAllocation.EditingValue != null)
                account = _fdm.GetAccountByName(gvAccountAllocation.EditingValue.ToString(), AccountVO.NodeTypes.BreakOffNode);

            // في حال لم يتم ايجاد حساب بكود او اسم هذا الحساب قم باعطاء المستخدم فرصة البحث
            if (account == null)
            {
                frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Account);
                frm.ShowDialog();
                account = AppHelper.Obj as AccountVO;
            }
            // Clears the shared picker result so a later reader of AppHelper.Obj does not see this
            // pick.
            AppHelper.Obj = null;

            if (account != null)
            {
                ((IList<AccountSubVO>)gvAccountAllocation.DataSource)[currentRow].Account = account;

                gvAccountAllocation.UpdateCurrentRow();
                gvAccountAllocationInsertRow();
            }
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cbType_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo box is being filled, and the enum cast
            // below would fail on it.
            if (cbType.SelectedValue == null)
                return;

            // A FinalNode cannot have allocations: the box is unchecked and disabled, which hides
            // the panel through the CheckedChanged handler, and the list is emptied. Any other
            // type re-enables the box.
            if (((AccountVO.NodeTypes)cbType.SelectedValue) == AccountVO.NodeTypes.FinalNode)
            {
                cbIsAccountAllocation.Checked = false;
                cbIsAccountAllocation.Enabled = false;
                _account.AccountSubAllocations.Clear();
            }
            else
                cbIsAccountAllocation.Enabled = true;
        }
    }
}
