/*
 * Shows the banks returned by BankFDM.GetBanks in a read-only DevExpress grid, and drives adding,
 * editing, deleting, printing and refreshing from a toolbar. On Load, the columns are built in
 * code before dgSearch binds the fetched list. That list object is then both _banks and the grid's
 * DataSource, so the key and delete handlers change it directly and call RefreshData to show the
 * change. Edit and the account or branch lookups pass values through shared AppHelper state (Id,
 * Code, Obj) rather than parameters. After each frmBankItem dialog closes, the list is fetched
 * again.
 */
#pragma warning disable CS1591
#pragma warning disable 612, 618
#pragma warning disable 169

using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Commons;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FDM.Accounts;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AccountsProj.Accounts.cheques
{
    public class frmBankIndex : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcBankIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBankIndex;
        private WinControls.WinToolStripIndex tsBankIndex;
        /// <summary>
        /// Holds the list last fetched by dgSearch. After loading it is the same instance the grid
        /// is bound to, so edits to it appear once RefreshData runs.
        /// </summary>
        private IList<Data.VO.Accounts.BankVO> _banks = new List<Data.VO.Accounts.BankVO>();
        private BankFDM _fdm = new BankFDM();
        /// <summary>
        /// Last message returned by BankFDM.Delete; it is shown to the user right after.
        /// </summary>
        private string msg = "";
        /// <summary>
        /// Picture editor for the Photo column; createGrid registers it with the grid and styles
        /// it.
        /// </summary>
        private RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();

        public frmBankIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: createGrid must add the columns before dgSearch binds data, and the
        /// caption lookups inside createGrid need those columns to exist.
        /// </summary>
        private void BankIndex_Load(object sender, EventArgs e)
        {
            initControls();
            createGrid();
            dgSearch();
        }

        private void initControls()
        {
        }

        /// <summary>
        /// Adds every grid column in code rather than in the designer. A FieldName with a dot, such
        /// as Account.Name, reads a property of the bank's nested Account or Branch object.
        /// </summary>
        private void createGrid()
        {
            GridColumn gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "Code";
            gridColumn.FieldName = "Code";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "Number";
            gridColumn.FieldName = "Number";
            // Number is the only column marked not editable on its own.
            gridColumn.OptionsColumn.AllowEdit = false;
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "LocalName";
            gridColumn.FieldName = "LocalName";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "EnglishName";
            gridColumn.FieldName = "EnglishName";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "Account.Name";
            gridColumn.FieldName = "Account.Name";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "Branch.Name";
            gridColumn.FieldName = "Branch.Name";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "BankAccountNumber";
            gridColumn.FieldName = "BankAccountNumber";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "BankIBAN";
            gridColumn.FieldName = "BankIBAN";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gvBankIndex.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "Photo";
            gridColumn.FieldName = "Photo";
            // The caption background is white at alpha 200 of 255, so the picture shows faintly
            // through it. Squeeze shrinks images larger than the cell to fit and leaves smaller
            // ones at their own size.
            photoEditor.Caption.Appearance.BackColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.White);
            photoEditor.Caption.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // Registered with the grid so it can serve as this column's ColumnEdit.
            gcBankIndex.RepositoryItems.Add(photoEditor);
            gridColumn.BestFit();
            gridColumn.ColumnEdit = photoEditor;
            // Width is set after BestFit, so the column ends at 70 pixels whatever width BestFit
            // chose.
            gridColumn.Width = 70;
            gvBankIndex.Columns.Add(gridColumn);
            // Captions follow the app-wide RightToLeft flag: English when it is false, Arabic when
            // it is true. EnglishName and Photo get no caption in either branch.
            if (!AppHelper.RightToLeft)
            {
                gvBankIndex.Columns["Code"].Caption = "Code";
                gvBankIndex.Columns["LocalName"].Caption = "Local Name";
                gvBankIndex.Columns["Number"].Caption = "Number";
                gvBankIndex.Columns["Account.Name"].Caption = "Account Name";
                gvBankIndex.Columns["Branch.Name"].Caption = "BranchName";
                gvBankIndex.Columns["Note"].Caption = "Note";
                gvBankIndex.Columns["BankIBAN"].Caption = "BankIBAN";
                gvBankIndex.Columns["BankAccountNumber"].Caption = "Bank Account No";
            }
            else 
            {
                gvBankIndex.Columns["Code"].Caption = "كود";
                gvBankIndex.Columns["Number"].Caption = "الرقم";
                gvBankIndex.Columns["LocalName"].Caption = "اسم البنك";
                gvBankIndex.Columns["Account.Name"].Caption = "اسم الحساب";
                gvBankIndex.Columns["Branch.Name"].Caption = "الفرع";
                gvBankIndex.Columns["Note"].Caption = "البيان";
                gvBankIndex.Columns["BankIBAN"].Caption = "رقم الحساب المصرفي الدولي";
                gvBankIndex.Columns["BankAccountNumber"].Caption = "رقم الحساب البنكي";

            }
            // Turns off in-place editing for the whole view, on top of the per-column setting
            // above.
            gvBankIndex.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Fetches banks with an empty string argument and rebinds the grid. If the fetch throws,
        /// the error is shown and the previously bound list stays in place.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                _banks = _fdm.GetBanks("");
                gcBankIndex.DataSource = _banks;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// For Account.Name and Branch.Name, the edited text is taken as a code and looked up. When
        /// no match is found, a frmServerSelect picker opens modally and its choice is read from
        /// AppHelper.Obj. The as cast gives null when Obj holds another type. The result is stored
        /// on the bank at index e.RowHandle of the bound list.
        /// </summary>
        private void gvBankIndex_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column.Name == "Account.Name")
            {
                Data.VO.Accounts.AccountVO account = null;
                if (gvBankIndex.EditingValue != null)
                {
                    // When EditingValue is null, AppHelper.Code keeps whatever it held before, and
                    // that older code is looked up instead.
                    AppHelper.Code = gvBankIndex.EditingValue.ToString();
                }
                account = _fdm.GetAccountByCode(AppHelper.Code);
                if (account == null)
                {
                    frmServerSelect FrmIndex = new frmServerSelect(frmServerSelect.Kinds.Account, Guid.Empty, Data.VO.Store.ItemVO.Filters.None, null, null);
                    FrmIndex.ShowDialog();
                    account = AppHelper.Obj as Data.VO.Accounts.AccountVO;
                }
                ((IList<Data.VO.Accounts.BankVO>)gvBankIndex.DataSource)[e.RowHandle].Account = account;
            }
            else if (e.Column.Name == "Branch.Name")
            {
                BranchVO branch = null;
                if (gvBankIndex.EditingValue != null)
                {
                    // Same rule as the account branch: a null EditingValue leaves the earlier
                    // AppHelper.Code in use.
                    AppHelper.Code = gvBankIndex.EditingValue.ToString();
                }
                branch = _fdm.GetBranchByCode(AppHelper.Code);
                if (branch == null)
                {
                    frmServerSelect FrmIndex = new frmServerSelect(frmServerSelect.Kinds.BranchHome, Guid.Empty, Data.VO.Store.ItemVO.Filters.None, null, null);
                    FrmIndex.ShowDialog();
                    branch = AppHelper.Obj as BranchVO;
                }
                ((IList<Data.VO.Accounts.BankVO>)gvBankIndex.DataSource)[e.RowHandle].Branch = branch;
            }

            // A change in Code appends a blank bank to the end of the bound list, giving a fresh
            // empty row.
            if (e.Column.Name == "Code")
            {
                ((IList<Data.VO.Accounts.BankVO>)gvBankIndex.DataSource).Add(new Data.VO.Accounts.BankVO());
                gvBankIndex.RefreshData();
            }
        }

        /// <summary>
        /// Ctrl+Insert puts a blank bank into _banks at the focused row handle's position.
        /// Ctrl+Delete removes the focused row, first mapping its view handle to a list index with
        /// GetDataSourceRowIndex. Only one of the two can match a given key press.
        /// </summary>
        private void gcBankIndex_KeyDown(object sender, KeyEventArgs e)
        {
            // To Add New Row
            if (e.Control == true && e.KeyCode == Keys.Insert)
            {
                _banks.Insert(gvBankIndex.FocusedRowHandle, new Data.VO.Accounts.BankVO());
                gvBankIndex.RefreshData();
            }
            // To Delete Active Row
            if (e.Control == true && e.KeyCode == Keys.Delete && gvBankIndex.FocusedRowHandle >= 0)
            {
                _banks.RemoveAt(gvBankIndex.GetDataSourceRowIndex(gvBankIndex.FocusedRowHandle));
                gvBankIndex.RefreshData();
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's Name; any other name does nothing. Add and Edit open
        /// frmBankItem modally and then reload, so changes saved in that dialog appear in the grid.
        /// </summary>
        private void tsBankIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmBankItem>();
                    dgSearch();
                    break;
                case "btnEdit":
                    // The Id is passed to frmBankItem through the shared AppHelper.Id before it
                    // opens. Nothing opens when the focused row is not a bank, such as a group
                    // row or no focus.
                    Data.VO.Accounts.BankVO focusedBank = gvBankIndex.GetFocusedRow() as Data.VO.Accounts.BankVO;
                    if (focusedBank != null)
                    {
                        AppHelper.Id = focusedBank.Id;
                        ShowFormDialog<frmBankItem>();
                        dgSearch();
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        // Negative handles, such as no focused row or a group row, skip the delete
                        // entirely.
                        if (gvBankIndex.FocusedRowHandle >= 0)
                        {
                            Data.VO.Accounts.BankVO Bank = ((IList<Data.VO.Accounts.BankVO>)gvBankIndex.DataSource)[gvBankIndex.GetDataSourceRowIndex(gvBankIndex.FocusedRowHandle)];
                            // The bank is removed from the grid once Delete returns, whatever
                            // message it gave. Only an exception keeps the row in place.
                            msg = _fdm.Delete(Bank);
                            AppHelper.ShowMessage(this, msg);
                            ((IList<Data.VO.Accounts.BankVO>)gvBankIndex.DataSource).Remove(Bank);
                            gvBankIndex.RefreshData();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Printing here only sets currentObj to the current list, for the base
                    // form's print handling.
                    currentObj = _banks;
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // Gives the default print a one-item list whose tuple holds the form's
                        // Text twice, then prints the grid control.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>()
                                {
                                    Tuple.Create(Text, Text),
                                };
                        AppHelper.ShowPrintDefault(gcBankIndex);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                // Reloads from BankFDM, discarding any rows added or removed only in the local
                // list.
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        /// <summary>
        /// Releases the designer's components container, then lets the base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, its view and the toolbar, and wires the key, cell-change, toolbar and
        /// Load handlers. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup so the
        /// controls apply it in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gcBankIndex = new DevExpress.XtraGrid.GridControl();
            gvBankIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            tsBankIndex = new WinControls.WinToolStripIndex(components);
            ((System.ComponentModel.ISupportInitialize)gcBankIndex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvBankIndex).BeginInit();
            SuspendLayout();
            // 
            // gcBankIndex
            // 
            gcBankIndex.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gcBankIndex.Location = new System.Drawing.Point(-2, 41);
            gcBankIndex.MainView = gvBankIndex;
            gcBankIndex.Name = "gcBankIndex";
            gcBankIndex.Size = new System.Drawing.Size(720, 371);
            gcBankIndex.TabIndex = 4;
            gcBankIndex.ViewCollection.AddRange(new BaseView[] { gvBankIndex });
            gcBankIndex.KeyDown += new KeyEventHandler(gcBankIndex_KeyDown);
            // 
            // gvBankIndex
            // 
            gvBankIndex.GridControl = gcBankIndex;
            gvBankIndex.Name = "gvBankIndex";
            gvBankIndex.CellValueChanged += new CellValueChangedEventHandler(gvBankIndex_CellValueChanged);
            // 
            // tsBankIndex
            // 
            tsBankIndex.Location = new System.Drawing.Point(0, 0);
            tsBankIndex.Name = "tsBankIndex";
            tsBankIndex.Size = new System.Drawing.Size(718, 38);
            tsBankIndex.TabIndex = 5;
            tsBankIndex.Text = "winToolStripIndex1";
            tsBankIndex.ItemClicked += new ToolStripItemClickedEventHandler(tsBankIndex_ItemClicked);
            // 
            // frmBankIndex
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(718, 412);
            Controls.Add(tsBankIndex);
            Controls.Add(gcBankIndex);
            Name = "frmBankIndex";
            Text = "BankIndex";
            Load += new EventHandler(BankIndex_Load);
            ((System.ComponentModel.ISupportInitialize)gcBankIndex).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvBankIndex).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
