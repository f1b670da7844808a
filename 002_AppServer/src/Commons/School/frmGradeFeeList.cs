/*
 * Lists grade fees of one kind in a grid and manages them from a toolbar. ReportShow sets the kind
 * and passes the form to OpenReportForm; Load then sets up toolbar customization, grid columns and
 * the saved layout, and fills the grid. Add and Edit open frmGradeFee through GradeFeeShow and
 * reload afterwards; Delete removes the focused row's record and reloads.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using AppServer.AppCode;
using Data.VO.School;
using Data.VO;

namespace AppServer.Commons.School
{
    public partial class frmGradeFeeList : AppServer.BaseForm.AppFormBase
    {
        IList<GradeFeeVO> _list = new List<GradeFeeVO>();
        FDM.School.GradeFeeFDM _fdm = new FDM.School.GradeFeeFDM();
        FDM.School.GradeFeeFDM.Search _search = new FDM.School.GradeFeeFDM.Search();
        /// <summary>
        /// Holds the enum's default until ReportShow sets it; dgSearch and the add and edit calls
        /// all pass it on.
        /// </summary>
        GradeFeeVO.Kinds _kind;

        public frmGradeFeeList()
        {
            InitializeComponent();
        }

        private void frmGradeFeeList_Load(object sender, EventArgs e)
        {
            try
            {
                beginInit();

                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void beginInit()
        {
            this.tsGradeFeeList.AddCustomization();
            // Columns are built first so the layout saved under this form's Name can be restored
            // over them.
            AppSchoolHelper.createGradeFeeListGrid(ref gvGradeFeeList);
            AppHelper.RestoreLayoutFromXml(gvGradeFeeList, this.Name);
        }

        private void dgSearch()
        {
            // Queries with an empty first argument and the current kind, then binds the returned
            // list straight to the grid.
            _list = _fdm.GetGradeFeeBy("", _kind);
            gcGradeFeeList.DataSource = _list;
        }

        private void tsGradeFeeList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // Guid.Empty stands where Edit passes the focused row's Id; the reload after
                    // it picks up any saved change.
                    new frmGradeFee().GradeFeeShow(Guid.Empty, _kind,true);
                    dgSearch();
                    break;
                case "btnDelete":
                    delete();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnPrint":
                    // Only stores the loaded list in the inherited currentObj field; no printing
                    // starts here.
                    currentObj = _list;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcGradeFeeList);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvGradeFeeList, this.Name);
                    break;
            }

        }

        private void beginEdit()
        {
            // A negative handle means no data row is focused, for example nothing selected or a
            // group row, so there is nothing to edit.
            if (gvGradeFeeList.FocusedRowHandle < 0)
            {
                return;
            }
            var id = ((GradeFeeVO)gvGradeFeeList.GetRow(gvGradeFeeList.FocusedRowHandle)).Id;
            new frmGradeFee().GradeFeeShow(id, _kind,true);
            dgSearch();
        }

        private void delete()
        {
            try
            {
                // Failures from the lookup or from Delete go to ShowException and skip the reload,
                // leaving the grid unchanged.
                if (gvGradeFeeList.FocusedRowHandle < 0)
                {
                    return;
                }
                var gradeFee = (GradeFeeVO)gvGradeFeeList.GetRow(gvGradeFeeList.FocusedRowHandle);
                _fdm.Delete(gradeFee);
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        public void ReportShow(GradeFeeVO.Kinds kind)
        {
            // _kind is set before OpenReportForm so any load that follows queries by this kind;
            // the title shows the enum name.
            _search.Kind = kind;
            _kind = kind;
            this.Text = _kind.ToString();
            OpenReportForm(this);
        }

    }
}
