using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using DevExpress.XtraGrid.Columns;
using Data.VO.RealEstate;
using FDM.RealEstate;

namespace RealEstateApp.RealEstateUnit
{
    /// <summary>
    /// Units of the real estate handed in through AppHelper.Obj (all units without one). In report
    /// mode (IsReport) the list only shows; otherwise frmRealEstateUnit adds and edits a unit.
    /// </summary>
    public partial class frmRealEstateUnitList : AppFormBase
    {
        /// <summary>
        /// Set by the caller before the list opens: true shows the list as a report only.
        /// </summary>
        public static bool IsReport;
        RealEstateUnitFDM _fdm = new RealEstateUnitFDM();
        IList<RealEstateUnitVO> _list = new List<RealEstateUnitVO>();
        /// <summary>
        /// The real estate whose units are listed, taken from AppHelper.Obj when the list opens.
        /// </summary>
        RealEstateVO _parent;

        public frmRealEstateUnitList()
        {
            InitializeComponent();
        }

        private void frmRealEstateUnitList_Load(object sender, EventArgs e)
        {
            try
            {
                _parent = AppHelper.Obj as RealEstateVO;
                // The real estate list hands a row that carries only names; a unit added here takes
                // the stored property, with the accounts its leases copy.
                if (_parent != null) _parent = _fdm.GetRealEstate(_parent.Id);
                if (_parent != null) Text = Text + " : " + _parent.Name;
                tsMain.Items["btnAdd"].Visible = !IsReport;
                tsMain.Items["btnDelete"].Visible = !IsReport;
                createGrid();
                gvMain.OptionsBehavior.Editable = false;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            addColumn("Code", HelperName.Code);
            addColumn("Name", HelperName.Name);
            addColumn("RealEstate.Name", "Real estate");
            addColumn("UnitType.Name", HelperName.Type);
            addColumn("YearlyRentalPrice", HelperName.Amount);
            addColumn("StatusDescription", HelperName.Status);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            RealEstateUnitFDM.Search search = new RealEstateUnitFDM.Search();
            search.Code = tsMain.Items["tbSearch"].Text;
            // The yearly rent (the Amount column) comes with the report columns of the query.
            search.IsReport = true;
            if (_parent != null) search.ParentId = _parent.Id;
            _list = _fdm.GetBy(search);
            gcMain.DataSource = _list;
            gvMain.RefreshData();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        AppHelper.Id = Guid.Empty;
                        AppHelper.Obj = _parent;
                        ShowFormDialog<frmRealEstateUnit>();
                        refreshGrid();
                        break;
                    case "btnEdit":
                        openFocused();
                        break;
                    case "btnDelete":
                        if (gvMain.FocusedRowHandle < 0) return;
                        RealEstateUnitVO unit = _fdm.GetById(((RealEstateUnitVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id);
                        AppHelper.ShowMessage(this, _fdm.Delete(unit));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        currentObj = _list;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void openFocused()
        {
            if (gvMain.FocusedRowHandle < 0) return;
            AppHelper.Id = ((RealEstateUnitVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id;
            ShowFormDialog<frmRealEstateUnit>();
            AppHelper.Id = Guid.Empty;
            refreshGrid();
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            openFocused();
        }
    }
}
