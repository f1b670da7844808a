/*
 * Lists enrollments in a read-only grid that has a filter row, a count of codes and a sum of
 * payments in the footer. dgSearch copies the toolbar search text and the two dates into one
 * reused search object and rebinds the grid to the result in _enrollments. Adding and editing go
 * through frmEnrollmentItem.EnrollmentShow: Guid.Empty requests a new enrollment, and the focused
 * row's Id selects an existing one. The list is searched again right after that call returns.
 * Delete fetches the focused enrollment again by Id before passing it to the business layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.School;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using FDM.School;

namespace SchoolApp.Enrollment
{
    /// <summary>
    /// Lists the enrollments that match the toolbar search between the two dates. Add and edit
    /// open frmEnrollmentItem as a dialog, and the list is read again when it closes.
    /// </summary>
    public partial class frmEnrollmentList : AppFormBase
    {
        #region Data
        private IList<EnrollmentManagementVO> _enrollments = new List<EnrollmentManagementVO>();
        private EnrollmentManagementFDM _fdm = new EnrollmentManagementFDM();
        private EnrollmentManagementFDM.Search _search = new EnrollmentManagementFDM.Search();
        #endregion

        #region Construct
        public frmEnrollmentList()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The ref counter gives columns consecutive visible indexes, and the caption follows the
        /// app's text direction.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            gvEnrollment.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            int i = 0;
            // Calls chained on the returned column add footer totals: a count under Code here, and
            // further down a numeric-formatted sum under PaymentTotal.
            addColumn(ref i, "Code", "Code", "الكود").AddFooterSummary(SummaryItemType.Count, ref gvEnrollment);
            // Dotted field names bind to properties of nested objects, for example the Name of the
            // enrollment's Student.
            addColumn(ref i, "Student.Name", "Student", "الطالب");
            addColumn(ref i, "Guardian.Name", "Guardian", "ولي الأمر");
            addColumn(ref i, "Bus.Name", "Bus", "الحافلة");
            addColumn(ref i, "Invoice.Code", "Invoice", "الفاتورة");
            GridColumn colPaymentTotal = addColumn(ref i, "PaymentTotal", "Payments", "المدفوعات");
            colPaymentTotal.AddDisplayFormat_Numeric();
            colPaymentTotal.AddFooterSummary(SummaryItemType.Sum, ref gvEnrollment);
            addColumn(ref i, "Note", "Note", "ملاحظات");
            // The grid is read-only because changes are made in frmEnrollmentItem. The auto filter
            // row only narrows the rows shown and runs no new query.
            gvEnrollment.OptionsBehavior.Editable = false;
            gvEnrollment.OptionsView.ShowAutoFilterRow = true;
            gvEnrollment.OptionsView.ShowGroupPanel = false;
            if (AppHelper.RightToLeft)
                this.Text = "التسجيل";
        }

        private void dgSearch()
        {
            try
            {
                _search.Code = tsEnrollment.Items["tbSearch"].Text;
                _search.From = dtFrom.Value;
                _search.To = dtTo.Value;
                _enrollments = _fdm.GetEnrollmentsBy(_search);
                gcEnrollment.DataSource = _enrollments;
                gvEnrollment.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void beginEdit()
        {
            // With no focused data row (a negative handle), nothing opens; otherwise the focused
            // row's Id is handed to the item form.
            if (gvEnrollment.FocusedRowHandle < 0) return;
            EnrollmentManagementVO enrollment = (EnrollmentManagementVO)gvEnrollment.GetRow(gvEnrollment.FocusedRowHandle);
            new frmEnrollmentItem().EnrollmentShow(enrollment.Id);
        }
        #endregion

        #region Events
        private void frmEnrollmentList_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsEnrollment_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // Guid.Empty asks the item form for a new enrollment; dgSearch runs afterwards
                    // so the list shows anything saved there.
                    new frmEnrollmentItem().EnrollmentShow(Guid.Empty);
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    // The search runs even when beginEdit opened nothing because no row was
                    // focused.
                    dgSearch();
                    break;
                case "btnDelete":
                    if (gvEnrollment.FocusedRowHandle < 0) return;
                    try
                    {
                        // The focused row's Id is used to fetch the enrollment again, and Delete
                        // receives that fetched object. Its returned message is shown, and then
                        // the list is queried again.
                        EnrollmentManagementVO enrollment = _fdm.getEnrollmentBy(((EnrollmentManagementVO)gvEnrollment.GetRow(gvEnrollment.FocusedRowHandle)).Id);
                        AppHelper.ShowMessage(this, _fdm.Delete(enrollment));
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    currentObj = _enrollments;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcEnrollment);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        private void gvEnrollment_DoubleClick(object sender, EventArgs e)
        {
            // A double-click behaves the same as the Edit button.
            beginEdit();
            dgSearch();
        }
        #endregion
    }
}
