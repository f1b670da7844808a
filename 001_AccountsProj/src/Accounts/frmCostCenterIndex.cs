/*
 * Lists the normal cost centers that match the toolbar search in a read-only grid and edits one at
 * a time in the fields beside it. refreshGrid reloads _list through CostCenterFDM, rebinds the
 * grid and the parent lookup, and updates the count; save and delete both finish by calling it.
 * _costCenter holds the record the fields belong to. Add sets it to a new record, Edit or a
 * double-click sets it to the focused row, and a save clears it. Toolbar clicks are routed by item
 * name, and their exceptions are shown through AppHelper.ShowException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The cost centers: the list matching the toolbar search text and, beside it, the fields of
    /// the cost center being added or edited. Add starts a new cost center under the focused one.
    /// </summary>
    public partial class frmCostCenterIndex : AppFormBase
    {
        #region Fields

        /// <summary>
        /// The rows bound to the grid, in grid order. Print also hands this list on.
        /// </summary>
        private IList<CostCenterVO> _list = new List<CostCenterVO>();
        private readonly CostCenterFDM _fdm = new CostCenterFDM();
        /// <summary>
        /// Null means no record is loaded in the fields. A save then creates a new record with no
        /// parent passed to GetNew.
        /// </summary>
        private CostCenterVO _costCenter;

        #endregion

        #region Constructor

        public frmCostCenterIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshGrid()
        {
            // The search text comes from the toolbar item named "tbSearch", and only the Normal
            // kind is loaded.
            _list = _fdm.GetBy(tsCostCenter.Items["tbSearch"].Text, CostCenterVO.ObjectKinds.Normal);
            gcCostCenter.DataSource = _list;
            gvCostCenter.RefreshData();
            // The parent choices are only the Main rows of the filtered list. A Main center that
            // the current search excludes cannot be picked as a parent.
            lkpParent.Properties.DataSource = _list.Where(o => o.Type == CostCenterVO.NodeTypes.Main).ToList();
            lkpParent.Properties.DisplayMember = "Name";
            lkpParent.Properties.ValueMember = "Id";
            lblTotal.Text = (AppHelper.RightToLeft ? "عدد المراكز = " : "Cost centers = ") + _list.Count.ToString();
        }

        private CostCenterVO focused()
        {
            // A negative handle means no data row has focus, for example when the grid is empty,
            // so callers get null.
            return gvCostCenter.FocusedRowHandle < 0 ? null : (CostCenterVO)gvCostCenter.GetRow(gvCostCenter.FocusedRowHandle);
        }

        private void costCenterNew()
        {
            CostCenterVO parent = focused();
            // A new center always goes under a Main. If the focused row is a Sub under Main
            // "Region", the new center goes under "Region". If the focused row is a Main, it goes
            // under that row. With no focused row the parent is null.
            if (parent != null && parent.Type != CostCenterVO.NodeTypes.Main)
            {
                parent = parent.Parent;
            }
            _costCenter = _fdm.GetNew(parent, CostCenterVO.ObjectKinds.Normal);
            showCostCenter();
        }

        private void costCenterEdit()
        {
            _costCenter = focused();
            showCostCenter();
        }

        private void showCostCenter()
        {
            // If Edit ran with no focused row, the fields keep their earlier values while
            // _costCenter is null, so a later save stores them as a new record.
            if (_costCenter == null)
            {
                return;
            }
            txtCode.Text = _costCenter.Code;
            txtName.Text = _costCenter.LocalName;
            txtNote.Text = _costCenter.Note;
            chkMain.Checked = _costCenter.Type == CostCenterVO.NodeTypes.Main;
            // The parent's Id, or null for a top-level center.
            lkpParent.EditValue = _costCenter.Parent?.Id;
        }

        private void costCenterSave()
        {
            if (_costCenter == null)
            {
                _costCenter = _fdm.GetNew(null, CostCenterVO.ObjectKinds.Normal);
            }
            _costCenter.Code = txtCode.Text;
            _costCenter.LocalName = txtName.Text;
            _costCenter.Note = txtNote.Text;
            _costCenter.Type = chkMain.Checked ? CostCenterVO.NodeTypes.Main : CostCenterVO.NodeTypes.Sub;
            // The parent is read from the selected lookup row object and not from EditValue. It is
            // null when nothing is selected.
            _costCenter.Parent = lkpParent.GetSelectedDataRow() as CostCenterVO;
            AppHelper.ShowMessage(this, _fdm.Persist(_costCenter));
            // Cleared so that a save without Add or Edit first starts a new record instead of
            // overwriting this one.
            _costCenter = null;
            refreshGrid();
        }

        private void costCenterDelete()
        {
            CostCenterVO costCenter = focused();
            // Returns without deleting when nothing is focused or when the delete dialog helper
            // returns true.
            if (costCenter == null || AppHelper.GetResultDialogResultDelete(costCenter.Name))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.Delete(costCenter));
            refreshGrid();
        }

        private void createGrid()
        {
            // Increments after each use, giving the columns positions 0 to 3 in the order they are
            // added.
            byte visibleIndex = 0;
            gvCostCenter.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الكود" : "Code" });
            gvCostCenter.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = AppHelper.RightToLeft ? "الاسم" : "Name" });
            // A nested field path, so the grid shows the name of the parent object.
            gvCostCenter.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Parent.Name", FieldName = "Parent.Name", Caption = AppHelper.RightToLeft ? "المركز الرئيسي" : "Parent" });
            gvCostCenter.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "ملاحظات" : "Note" });
            gvCostCenter.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmCostCenterIndex_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                // Runs after createGrid, so the saved layout applies to columns that already
                // exist. It uses the form Name as the key, the same key FormClosing saves under.
                AppHelper.RestoreLayoutFromXml(gvCostCenter, Name);
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmCostCenterIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvCostCenter, Name);
        }

        private void tsCostCenter_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        costCenterNew();
                        break;
                    case "btnEdit":
                        costCenterEdit();
                        break;
                    case "btnDelete":
                        costCenterDelete();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        // Hands the current list to currentObj before printing the grid.
                        currentObj = _list;
                        AppHelper.ShowPrintDefault(gcCostCenter);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                costCenterSave();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvCostCenter_DoubleClick(object sender, EventArgs e)
        {
            costCenterEdit();
        }

        #endregion
    }
}
