/*
 * Edits one bank reconciliation held in _reconciliation, while its movement lines live in a
 * separate working list, _lines, until save. Load fills the account lookup, then takes the
 * reconciliation by id from currentObj or asks _fdm for a new one. showReconciliation copies the
 * reconciliation to the controls, and refreshLines rebinds the grid and the totals. Loading
 * movements and toggling marks change only _lines; save writes the controls and _lines back,
 * persists through _fdm and reloads the stored record. Toolbar navigation swaps in another
 * reconciliation and redisplays it, replacing any unsaved lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.BankReconciliation;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;
using FDM.BankReconciliation;

namespace AccountsProj.Accounts.BankReconciliation
{
    /// <summary>
    /// A bank reconciliation: a bank account, a date and the account's ledger movements up to that
    /// date, each marked reconciled or not; saving totals the marked movements into the ending
    /// balance (ReconciliationBE.Persist). Opened with a reconciliation id in currentObj it shows
    /// that reconciliation.
    /// </summary>
    public partial class frmReconciliation : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Does all reading, creating, navigating, persisting and deleting of reconciliations for
        /// this form.
        /// </summary>
        private readonly ReconciliationFDM _fdm = new ReconciliationFDM();
        /// <summary>
        /// Null until Load assigns one. The lookup handler checks for null; the other methods
        /// assume it is set.
        /// </summary>
        private ReconciliationVO _reconciliation;
        /// <summary>
        /// Rebuilt from the reconciliation by showReconciliation and handed back only in save.
        /// Movements loaded and not yet saved are replaced whenever another reconciliation is
        /// shown.
        /// </summary>
        private List<ReconciliationTeacherVO> _lines = new List<ReconciliationTeacherVO>();

        #endregion

        #region Constructor

        public frmReconciliation()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// ToList makes _lines a new list, or an empty one when the reconciliation has no lines.
        /// The line objects themselves are shared, so a toggled mark also changes the
        /// reconciliation's own line object. Setting lkpAccount.EditValue raises
        /// lkpAccount_EditValueChanged, which acts only when the selected account differs from
        /// _reconciliation.Account.
        /// </summary>
        private void showReconciliation()
        {
            txtCode.Text = _reconciliation.Code;
            dtReconciliationDate.DateTime = _reconciliation.ReconciliationDate;
            lkpAccount.EditValue = _reconciliation.Account?.Id;
            txtBeginningBalance.Text = _reconciliation.BeginningBalance.ToString();
            txtEndingBalance.Text = _reconciliation.EndingBalance.ToString();
            txtNote.Text = _reconciliation.Note;
            _lines = (_reconciliation.ReconciliationTeachers ?? new List<ReconciliationTeacherVO>()).ToList();
            refreshLines();
        }

        /// <summary>
        /// Binding null first and then _lines again makes the grid rebind to the same List
        /// instance, which raises no change notifications, so rows added to it appear. The footer
        /// sums only marked lines that have a movement. Example: marked lines with debits 100 and
        /// 50 and a credit of 30 show Debit = 150.00 and Credit = 30.00.
        /// </summary>
        private void refreshLines()
        {
            gcReconciliation.DataSource = null;
            gcReconciliation.DataSource = _lines;
            gvReconciliation.RefreshData();
            var reconciled = _lines.Where(o => o.IsReconciled && o.Teacher != null).ToList();
            lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + reconciled.Sum(o => o.Teacher.LocalDebit).ToString("N2")
                + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + reconciled.Sum(o => o.Teacher.LocalCredit).ToString("N2");
        }

        /// <summary>
        /// Adds the chosen account's movements up to the reconciliation date that no reconciliation
        /// has reconciled and this one does not hold yet, unmarked.
        /// </summary>
        private void loadMovements()
        {
            try
            {
                // Movements are read per account, so with no account chosen nothing is loaded and
                // no message is shown.
                AccountVO account = lkpAccount.GetSelectedDataRow() as AccountVO;
                if (account == null)
                {
                    return;
                }
                // Movements already reconciled in a saved reconciliation are left out (ReconciliationDAO.GetTeacherBy).
                IList<TeacherVO> teachers = new Data.DAO.BankReconciliation.ReconciliationDAO().GetTeacherBy("", new List<Guid> { account.Id }, new List<Guid>(), new List<Guid>(), new DateTime(2000, 1, 1), dtReconciliationDate.DateTime, null, null);
                // The query covers a fixed early date up to the reconciliation date. Rows with an
                // empty id, no account, or another account are dropped even if the query returns
                // them.
                foreach (TeacherVO teacher in teachers.Where(o => o.Id != Guid.Empty && o.Account != null && o.Account.Id == account.Id))
                {
                    // Matching on the movement id makes repeated loads add only movements not
                    // already listed, and marks already set on existing lines stay as they are.
                    if (!_lines.Any(o => o.Teacher != null && o.Teacher.Id == teacher.Id))
                    {
                        // The line points at the current reconciliation, whether it is new or
                        // saved.
                        _lines.Add(new ReconciliationTeacherVO { Teacher = teacher, Reconciliation = _reconciliation });
                    }
                }
                refreshLines();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// A beginning balance that does not parse in the current culture becomes 0, because
        /// TryParse leaves the out value at 0 when it fails. The read-only ending balance box is
        /// never read; that value comes from Persist. The message from Persist is shown whatever it
        /// says. When the reconciliation has an id afterwards, it is reloaded, falling back to the
        /// in-memory object if the lookup returns null, so the number and ending balance shown
        /// match what was stored.
        /// </summary>
        private void save()
        {
            decimal beginningBalance;
            decimal.TryParse(txtBeginningBalance.Text, out beginningBalance);
            _reconciliation.ReconciliationDate = dtReconciliationDate.DateTime;
            _reconciliation.Account = lkpAccount.GetSelectedDataRow() as AccountVO;
            _reconciliation.BeginningBalance = beginningBalance;
            _reconciliation.Note = txtNote.Text;
            _reconciliation.ReconciliationTeachers = _lines;
            AppHelper.ShowMessage(this, _fdm.Persist(_reconciliation));
            if (_reconciliation.Id != Guid.Empty)
            {
                _reconciliation = _fdm.GetReconciliationBy(_reconciliation.Id) ?? _reconciliation;
            }
            showReconciliation();
        }

        /// <summary>
        /// Does nothing for a reconciliation with an empty id. It also returns without deleting
        /// when GetResultDialogResultDelete returns true. After a delete the form shows a new
        /// reconciliation.
        /// </summary>
        private void delete()
        {
            if (_reconciliation.Id == Guid.Empty || AppHelper.GetResultDialogResultDelete(_reconciliation.Code))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.ReconciliationDelete(_reconciliation.Id));
            _reconciliation = _fdm.GetNewReconciliation(null);
            showReconciliation();
        }

        /// <summary>
        /// A null result from _fdm leaves the current reconciliation, and its unsaved lines, on
        /// screen.
        /// </summary>
        private void navigate(ReconciliationVO reconciliation)
        {
            if (reconciliation != null)
            {
                _reconciliation = reconciliation;
                showReconciliation();
            }
        }

        /// <summary>
        /// Columns bind through nested paths into each line's Teacher movement. Captions follow
        /// AppHelper.RightToLeft. The grid is read-only, so marks change only through btnMark.
        /// </summary>
        private void createGrid()
        {
            byte visibleIndex = 0;
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "IsReconciled", FieldName = "IsReconciled", Caption = AppHelper.RightToLeft ? "مسوّى" : "Reconciled" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Teacher.MovementDate", FieldName = "Teacher.MovementDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Teacher.MovementCode", FieldName = "Teacher.MovementCode", Caption = AppHelper.RightToLeft ? "رقم الحركة" : "Movement" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Teacher.Note", FieldName = "Teacher.Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Teacher.LocalDebit", FieldName = "Teacher.LocalDebit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvReconciliation.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Teacher.LocalCredit", FieldName = "Teacher.LocalCredit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvReconciliation.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// The columns are added before any data is bound. The lookup lists accounts of node type
        /// Sub and uses the account Id as its value, which is what showReconciliation writes into
        /// EditValue. currentObj is cleared once read. If there is no id, or the lookup by id
        /// returns null, a new reconciliation is used.
        /// </summary>
        private void frmReconciliation_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                lkpAccount.Properties.DataSource = new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "");
                lkpAccount.Properties.DisplayMember = "CodeName";
                lkpAccount.Properties.ValueMember = "Id";
                if (currentObj is Guid)
                {
                    _reconciliation = _fdm.GetReconciliationBy((Guid)currentObj);
                    currentObj = null;
                }
                if (_reconciliation == null)
                {
                    _reconciliation = _fdm.GetNewReconciliation(null);
                }
                showReconciliation();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Refresh reloads the stored record, or for an unsaved one passes the current
        /// reconciliation to GetNewReconciliation; either way, unsaved line changes are dropped.
        /// Next and Previous step by Number. Print only places the reconciliation in currentObj.
        /// </summary>
        private void tsReconciliation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        save();
                        break;
                    case "btnDelete":
                        delete();
                        break;
                    case "btnRefresh":
                        navigate(_reconciliation.Id == Guid.Empty ? _fdm.GetNewReconciliation(_reconciliation) : _fdm.GetReconciliationBy(_reconciliation.Id));
                        break;
                    case "btnFirst":
                        navigate(_fdm.GetFirst());
                        break;
                    case "btnLast":
                        navigate(_fdm.GetLast());
                        break;
                    case "btnNext":
                        navigate(_fdm.GetNext(_reconciliation.Number));
                        break;
                    case "btnPrevious":
                        navigate(_fdm.GetPrevious(_reconciliation.Number));
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        currentObj = _reconciliation;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void lkpAccount_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                AccountVO account = lkpAccount.GetSelectedDataRow() as AccountVO;
                // Acts only on an unsaved reconciliation whose chosen account differs from its
                // own, and it discards any loaded lines. For a saved reconciliation, a changed
                // account takes effect only at save, which reads the lookup.
                if (_reconciliation != null && _reconciliation.Id == Guid.Empty && account != null && (_reconciliation.Account == null || _reconciliation.Account.Id != account.Id))
                {
                    // A new reconciliation of another account starts from that account's last
                    // ending balance.
                    _reconciliation = _fdm.GetNewReconciliation(new ReconciliationVO { Account = account });
                    showReconciliation();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnLoadMovements_Click(object sender, EventArgs e)
        {
            loadMovements();
        }

        private void btnMark_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gvReconciliation.FocusedRowHandle < 0)
            {
                return;
            }
            ReconciliationTeacherVO line = (ReconciliationTeacherVO)gvReconciliation.GetRow(gvReconciliation.FocusedRowHandle);
            // The change lands on the shared line object and is stored only by save; refreshLines
            // updates the totals.
            line.IsReconciled = !line.IsReconciled;
            refreshLines();
        }

        #endregion
    }
}
