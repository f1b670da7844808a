/*
 * Shows the default-account records in a grid, lets the user pick an account for each, and saves
 * them in the background. On load, refreshGrid fetches the records from AccountDefaultFDM into
 * _list and fills one grid row per record, in order. Ending an edit in the code or name cell opens
 * a selection dialog chosen by the row's hidden type, then writes the picked account into the row
 * and into the matching _list entry. Save shows an animation form, disables the toolbar and runs
 * the worker, whose DoWork persists _list; RunWorkerCompleted restores the toolbar and closes the
 * animation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AppServer.AppCode;
using Data.VO.Accounts;
using Data.VO.Store;
using FDM.Accounts;
using AppServer.BaseForm;

namespace AccountsProj.Accounts
{
    public partial class frmAccountDefaultIndex : AppFormBase
    {
        #region Declaration
        /// <summary>
        /// Grid rows are filled from this list in order, so grid row i and _list[i] refer to the
        /// same record; CellEndEdit writes picked accounts back here and Save persists the whole
        /// list.
        /// </summary>
        IList<AccountDefaultVO> _list = new List<AccountDefaultVO>();
        AccountDefaultFDM _fdm = new AccountDefaultFDM();
        /// <summary>
        /// Replaced with a new instance on each Save and closed in RunWorkerCompleted; this first
        /// instance is never shown.
        /// </summary>
        frmAnimated _frmAnimated = new frmAnimated();
        #endregion
        public frmAccountDefaultIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Dispatches on the toolbar item's Name, so renaming an item in the strip silently
        /// disables its case.
        /// </summary>
        private void tsAccountDefault_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnSave":
                    _frmAnimated = new frmAnimated();
                    _frmAnimated.StartPosition = FormStartPosition.CenterScreen;
                    _frmAnimated.BringToFront();
                    _frmAnimated.TopMost = true;
                    _frmAnimated.Focus();
                    _frmAnimated.Show();
                    // The toolbar stays disabled until RunWorkerCompleted, which keeps a second
                    // Save from calling RunWorkerAsync while the worker is busy, a call
                    // BackgroundWorker rejects with InvalidOperationException.
                    tsAccountDefault.Enabled = false;

                    // Persistence runs on the worker thread through DoWork and EndEdit, and it
                    // works from _list, not from the grid.
                    backgroundWorker1.RunWorkerAsync();
                    break;

                case "btnDelete":

                    break;

                case "btnPrint":
                    // Hands the list to the base form's currentObj; nothing else happens here.
                    currentObj = _list;
                    break;
            }

        }
        /// <summary>
        /// Sends the whole list, edited or not, to AccountDefaultFDM.Persist; called from DoWork,
        /// off the UI thread.
        /// </summary>
        private void EndEdit()
        {
            _fdm.Persist(_list);
        }
        private void frmAccountDefaultIndex_Load(object sender, EventArgs e)
        {
            refreshGrid();
            // Hides toolbar items by position, so this depends on the item order WinToolStripItm
            // creates; indexes 0, 1 and 3 stay visible.
            tsAccountDefault.Items[2].Visible = false;
            tsAccountDefault.Items[4].Visible = false;
            tsAccountDefault.Items[5].Visible = false;
            tsAccountDefault.Items[6].Visible = false;
            tsAccountDefault.Items[7].Visible = false;
            tsAccountDefault.Items[8].Visible = false;
           
        }
        private void refreshGrid()
        {
            _list = _fdm.GetDefaultAccounts();

            // Columns are added only while the grid has two or fewer, so later calls reuse them.
            // With two columns already present, id, TypeDescription, AccountCode and AccountName
            // land at indexes 2 to 5, which the index checks in CellEndEdit rely on.
            if (dgAccountDefault.Columns.Count <= 2)
            {
                // Both branches add the same names in the same order and differ only in header
                // text, so lookups by name work in either layout.
                if (AppHelper.RightToLeft)
                {
                    dgAccountDefault.Columns.Add("id", "id");
                    dgAccountDefault.Columns["id"].Visible = false;
                    dgAccountDefault.Columns.Add("TypeDescription", "الحساب الافتراضي");
                    dgAccountDefault.Columns.Add("AccountCode", "كود");
                    dgAccountDefault.Columns.Add("AccountName", "الاسم");
                }
                else
                {
                    dgAccountDefault.Columns.Add("id", "id");
                    dgAccountDefault.Columns.Add("TypeDescription", "Defaul Account");
                    dgAccountDefault.Columns["id"].Visible = false;
                    dgAccountDefault.Columns.Add("AccountCode", "Code");
                    dgAccountDefault.Columns.Add("AccountName", "Name");
                }
                // Holds the enum name as text; CellEndEdit compares it with strings such as
                // "ServiceEnd" to choose the selection list.
                dgAccountDefault.Columns.Add("DefaultAccountType", "DefaultAccountType");
                dgAccountDefault.Columns["DefaultAccountType"].Visible = false;
            }

            dgAccountDefault.Columns["TypeDescription"].ReadOnly = true;
            dgAccountDefault.Rows.Clear();
            // cnt equals the index of the row just added because Rows.Clear empties the grid and
            // AllowUserToAddRows is false, so there is no trailing new row.
            Int32 cnt = 0;
            foreach (AccountDefaultVO vo in _list)
            {
                dgAccountDefault.Rows.Add();
                dgAccountDefault.Rows[cnt].Cells["id"].Value = vo.Id;
                dgAccountDefault.Rows[cnt].Cells["DefaultAccountType"].Value = vo.DefaultAccountType.ToString();
                dgAccountDefault.Rows[cnt].Cells["TypeDescription"].Value = vo.TypeDescription;
                // A record without an account leaves code and name blank until an edit fills them.
                if (vo.Account != null)
                {
                    dgAccountDefault.Rows[cnt].Cells["AccountCode"].Value = vo.Account.Code;
                    dgAccountDefault.Rows[cnt].Cells["AccountName"].Value = vo.Account.Name;
                }
                cnt++;
            }
        }             
     
        /// <summary>
        /// Runs when editing of a cell ends; only the code and name columns open a selection
        /// dialog, after which the chosen account is copied into both visible cells and into the
        /// matching _list entry.
        /// </summary>
        private void dgAccountDefault_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgAccountDefault.CurrentCell == null)
                return;
            frmServerSelect selectForm;
            int currentRow = dgAccountDefault.CurrentRow.Index;
            if (dgAccountDefault.CurrentCell.ColumnIndex == 4)
            {
                // Puts the typed code, or an empty string for an empty cell, into the shared
                // AppHelper.Code before the dialog opens.
                if (dgAccountDefault.Rows[currentRow].Cells["AccountCode"].Value == null)
                    AppHelper.Code = "";
                else if (dgAccountDefault.Rows[currentRow].Cells["AccountCode"].Value != null)
                    AppHelper.Code = dgAccountDefault.Rows[currentRow].Cells["AccountCode"].Value.ToString();

                // Example: a row of type ServiceEnd opens the cost-center list,
                // CustomerAccountRoot opens the accounts list, and any other type opens the tree
                // root.
                if (dgAccountDefault.Rows[currentRow].Cells["DefaultAccountType"].Value.ToString() == "ServiceEnd" || dgAccountDefault.Rows[currentRow].Cells["DefaultAccountType"].Value.ToString() == "DepreciationExpense")
                    selectForm = new frmServerSelect(frmServerSelect.Kinds.CostCenterList, Guid.Empty, ItemVO.Filters.None, null, null);
                else if (dgAccountDefault.Rows[currentRow].Cells["DefaultAccountType"].Value.ToString() == "CustomerAccountRoot" || dgAccountDefault.Rows[currentRow].Cells["DefaultAccountType"].Value.ToString() == "SupplierAccountRoot")
                    selectForm = new frmServerSelect(frmServerSelect.Kinds.AccountsList, Guid.Empty, ItemVO.Filters.None, null, null);
                else
                    selectForm = new frmServerSelect(frmServerSelect.Kinds.TreeRoot, Guid.Empty, ItemVO.Filters.None, null, null);

                selectForm.ShowDialog();

                // The dialog's result comes back through AppHelper.Obj; anything other than an
                // AccountVO, including null, leaves the row and the list untouched.
                if (!(AppHelper.Obj is AccountVO))
                    return;

                dgAccountDefault.Rows[currentRow].Cells["AccountName"].Value = (AppHelper.Obj as AccountVO).Name;
                dgAccountDefault.Rows[currentRow].Cells["AccountCode"].Value = (AppHelper.Obj as AccountVO).Code;
                // Indexes _list by e.RowIndex, relying on the row-to-list order set up in
                // refreshGrid.
                _list[e.RowIndex].Account = AppHelper.Obj as AccountVO;
                return;
            }
            if (dgAccountDefault.CurrentCell.ColumnIndex == 5)
            {
                // Unlike the code column, this branch has no cost-center case.
                if (dgAccountDefault.Rows[currentRow].Cells["DefaultAccountType"].Value.ToString() == "CustomerAccountRoot" || dgAccountDefault.Rows[currentRow].Cells["DefaultAccountType"].Value.ToString() == "SupplierAccountRoot")
                    selectForm = new frmServerSelect(frmServerSelect.Kinds.AccountsList, Guid.Empty, ItemVO.Filters.None, null,null);
                else
                    selectForm = new frmServerSelect(frmServerSelect.Kinds.TreeRoot, Guid.Empty, ItemVO.Filters.None, null, null);

                // Same as the code column, except the name text goes into AppHelper.Code.
                if (dgAccountDefault.Rows[currentRow].Cells["AccountName"].Value == null)
                    AppHelper.Code = "";
                else if (dgAccountDefault.Rows[currentRow].Cells["AccountName"].Value != null)
                    AppHelper.Code = dgAccountDefault.Rows[currentRow].Cells["AccountName"].Value.ToString();

                selectForm.ShowDialog();

                if (!(AppHelper.Obj is AccountVO))
                    return;

                dgAccountDefault.Rows[currentRow].Cells["AccountName"].Value = (AppHelper.Obj as AccountVO).Name;
                dgAccountDefault.Rows[currentRow].Cells["AccountCode"].Value = (AppHelper.Obj as AccountVO).Code;
                _list[e.RowIndex].Account = AppHelper.Obj as AccountVO;
                return;
            }
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            EndEdit();            
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
                

        }

        /// <summary>
        /// Sets the window title from the outcome, then on every path re-enables the toolbar and
        /// closes the animation form, so a failed save still returns control to the user.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
                this.Text = "Task Cancelled.";
            }
            else if (e.Error != null)
            {      
                this.Text = "Error while performing background operation.";
                    
            }
            else
            {                  
                this.Text = "Task Completed...";
            }
            tsAccountDefault.Enabled = true; 
            _frmAnimated.Close();
        }
    }
}
