/*
 * Edits one grade fee of the kind passed to GradeFeeShow, together with its item lines.
 * GradeFeeShow stores the id and kind before opening the form, and the Load handler relies on them
 * to build the grid columns for that kind and to load or create the record in beginEdit. Grid
 * edits and Enter in the code or name column go through AppSchoolHelper.InsertItem, which writes
 * into _gradeFee.GradeFeeItems through the bound view. The toolbar saves, deletes, starts a new
 * record or closes the form.
 */
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.School;
using FDM.School;
using System;
using System.Windows.Forms;
using Data.VO;
using FDM;
using AppServer.BaseForm;
using AppServer.Commons.School;

using AppServer.AppCode;

using WinControls;
using Data.VO.Store;

namespace AppServer.Commons.School
{
    public partial class frmGradeFee : AppServer.BaseForm.AppFormBase
    {
        public frmGradeFee()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Record being edited; beginEdit replaces it on load and on New.
        /// </summary>
        GradeFeeVO _gradeFee = new GradeFeeVO();
        GradeFeeFDM _fdm = new GradeFeeFDM();
        /// <summary>
        /// Guid.Empty means a new record is created from the kind rather than loaded.
        /// </summary>
        Guid _gradeFeeId = Guid.Empty;
        GradeFeeVO.Kinds _kind;
        /// <summary>
        /// Use this method to open the form, so that _kind and _gradeFeeId are set before the Load
        /// handler reads them.
        /// </summary>
        public void GradeFeeShow(Guid gradeFeeId, GradeFeeVO.Kinds kind, bool isDialog = true)
        {
            this._gradeFeeId = gradeFeeId;
            this._kind = kind;

            OpenForm(this, isDialog, false, false, false);
        }

        private void tsGradeFee_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                // Clearing the id makes beginEdit ask the FDM for a fresh record of the same kind,
                // discarding unsaved edits.
                case "btnNew":
                    _gradeFeeId = Guid.Empty;
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        if (_gradeFee == null)
                            return;
                        // The form closes only after Delete returns; if it throws, the exception
                        // is shown and the form stays open.
                        AppServer.AppCode.AppHelper.ShowMessage(this, _fdm.Delete(_gradeFee));
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppServer.AppCode.AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnPrint":
                    // Only hands the current record to the base form as currentObj.
                    currentObj = _gradeFee;
                    break;
            }
        }
        /// <summary>
        /// Copies the header boxes into _gradeFee and persists it along with its item lines. The
        /// grade set by the selector is kept unless its box is empty, which clears it. On failure
        /// the exception is shown and the form stays open.
        /// </summary>
        void endEdit()
        {
            try
            {
                _gradeFee.Code = tbCode.Text;
                _gradeFee.Number = tbNumber.Text.ToInt();
                _gradeFee.LocalName = tbLocalName.Text;
                _gradeFee.EnglishName = tbEnglishName.Text;
                if (string.IsNullOrEmpty(stbStudentGrade.Text))
                    _gradeFee.Grade = null;
                AppServer.AppCode.AppHelper.ShowMessage( _fdm.Persist(_gradeFee));
                this.Close();
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException( ex);
            }
        }
        /// <summary>
        /// Creates a new record of the current kind for an empty id or loads the existing one, then
        /// fills the header boxes and rebinds the grid.
        /// </summary>
        void beginEdit()
        {
            if (_gradeFeeId == Guid.Empty)
            {
                _gradeFee = _fdm.GetNewGradeFee(this._kind);
            }
            else
                _gradeFee = _fdm.getGradeFeeIdBy(_gradeFeeId);

            tbCode.Text = _gradeFee.Code;
            tbNumber.Text = _gradeFee.Number.ToString();
            tbLocalName.Text = _gradeFee.LocalName;
            tbEnglishName.Text = _gradeFee.EnglishName;
            // Null-conditional, so a record without a grade shows an empty selector.
            stbStudentGrade.Text = _gradeFee.Grade?.Name;
            GvGradeFeeItem_Refresh();
        }

        void GvGradeFeeItem_Refresh(CustomerSupplierVO grade = null)
        {
            // AppSchoolHelper casts the view's DataSource to List<GradeFeeItemVO>, so
            // GradeFeeItems has to be that list for row edits to reach the record.
            gcGradeFeeItem.DataSource = _gradeFee.GradeFeeItems;
        }

        #region gridView
        private void frmGradeFee_Load(object sender, EventArgs e)
        {
            try
            {
                Text = _kind.ToString();
                // Columns are built once, before beginEdit binds data; New reuses the same grid.
                AppSchoolHelper.createGradeFeeGrid(ref gvGradeFeeItem, _kind, _fdm);
                beginEdit();

            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(this, ex);
            }
        }
        private void gvGradeFeeItem_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            switch (e.Column.Name)
            {
                case "Name":
                case "Code":
                    // Only a non-null editing value in the code or name column triggers the
                    // lookup.
                    if (gvGradeFeeItem.EditingValue != null)
                        AppSchoolHelper.InsertItem(ref gvGradeFeeItem, ref _gradeFee, gvGradeFeeItem.FocusedRowHandle, _fdm);
                    break;
            }
        }

        private void GvGradeFeeItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (gvGradeFeeItem.ActiveEditor == null)
                    return;
                // Enter sets the shared code itself. For an empty cell, InsertItem skips the code
                // and barcode-format lookups, leaving the unit-barcode lookup and then the
                // selection dialog.
                if (gvGradeFeeItem.FocusedColumn.Name == "Code" | gvGradeFeeItem.FocusedColumn.Name == "Name")
                {
                    if (gvGradeFeeItem.EditingValue != null)
                        AppServer.AppCode.AppHelper.Code = gvGradeFeeItem.EditingValue.ToString();
                    else
                        AppServer.AppCode.AppHelper.Code = "";
                    AppSchoolHelper.InsertItem(ref gvGradeFeeItem, ref _gradeFee, gvGradeFeeItem.FocusedRowHandle, _fdm);
                }
            }
        }

        private void stbStudentGrade_SelectClick(object sender, EventArgs e)
        {
            // Class lists pick a grade from root customers and fee lists from customers; other
            // kinds leave the grade unchanged. The as cast yields null for any other result, and
            // then the grid is not rebound.
            switch (_kind)
            {
                case GradeFeeVO.Kinds.Class:
                    _gradeFee.Grade = stbStudentGrade.ShowEntitySelect(frmServerSelect.Kinds.CustomerRoot) as CustomerSupplierVO;
                    break;
                case GradeFeeVO.Kinds.Fee:
                    _gradeFee.Grade = stbStudentGrade.ShowEntitySelect(frmServerSelect.Kinds.Customer) as CustomerSupplierVO;
                    break;
                default: break;
            }
            if (_gradeFee.Grade != null)
                GvGradeFeeItem_Refresh(_gradeFee.Grade);
        }
        #endregion
    }
}
