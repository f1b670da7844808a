using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.RealEstate;
using DevExpress.XtraGrid.Columns;
using FDM.RealEstate;

namespace RealEstateApp.Leases
{
    /// <summary>
    /// Picks an available unit for a lease. The caller sets SearchBy before opening and reads the
    /// chosen unit from RealEstateUnitId after it closes; Guid.Empty means nothing was chosen.
    /// </summary>
    public partial class frmLeaseSelect : AppFormBase
    {
        /// <summary>
        /// The text the unit list is first searched by (the unit box of the lease).
        /// </summary>
        public static string SearchBy;
        /// <summary>
        /// The unit chosen on the last opening; Guid.Empty when the dialog was left without one.
        /// </summary>
        public static Guid RealEstateUnitId;
        RealEstateUnitFDM _fdm = new RealEstateUnitFDM();
        IList<RealEstateUnitVO> _list = new List<RealEstateUnitVO>();

        public frmLeaseSelect()
        {
            InitializeComponent();
        }

        private void frmLeaseSelect_Load(object sender, EventArgs e)
        {
            try
            {
                RealEstateUnitId = Guid.Empty;
                tbSearch.Text = SearchBy;
                tbSearch.KeyDown += tbSearch_KeyDown;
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
            // The available units with the report columns, which carry the yearly rent (Amount)
            // and the names the other columns show.
            RealEstateUnitFDM.Search search = new RealEstateUnitFDM.Search();
            search.Code = tbSearch.Text;
            search.Status = RealEstateUnitVO.Statuses.Available;
            search.IsReport = true;
            _list = _fdm.GetBy(search);
            gcMain.DataSource = _list;
            gvMain.RefreshData();
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            e.SuppressKeyPress = true;
            refreshGrid();
        }

        private void selectFocused()
        {
            if (gvMain.FocusedRowHandle < 0) return;
            RealEstateUnitId = ((RealEstateUnitVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id;
            Close();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnSelect":
                    selectFocused();
                    break;
                case "btnExit":
                    Close();
                    break;
            }
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            selectFocused();
        }
    }
}
