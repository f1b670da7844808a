/*
 * Hosts a grid listing once-off calculation settings, with a toolstrip driving add, edit, delete
 * and refresh. On load it hides two toolstrip items, defines four grid columns, then binds the
 * first data set. Clicks on the toolstrip are routed by item name to helpers that open the setting
 * form or delete the focused row. Each of those actions ends with refreshGrid, which fetches a new
 * list through the shared _fdm instance and rebinds the grid.
 */
#region NameSpaces

using AppServer.AppCode;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Data.CommonMethods;
using Data.VO;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinControls;
using FDM.HR.HRCommon;

#endregion

namespace Settings.HR
{
    public partial class ucOnceOffCalculationSettingList : UserControl
    {
        #region Properties
        /// <summary>
        /// Holds the most recently fetched settings and serves as the grid's data source;
        /// refreshGrid replaces it on every reload.
        /// </summary>
        IList<OnceOffCalculationSettingVO> _onceOffCalculationSettingList = new List<OnceOffCalculationSettingVO>();
        /// <summary>
        /// One instance is kept for the control's lifetime and used for both fetching and deleting.
        /// </summary>
        OnceOffCalculationSettingFDM _fdm = new OnceOffCalculationSettingFDM();
        #endregion

        #region Constructor
        public ucOnceOffCalculationSettingList()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        private void ucOnceOffCalculationSettingList_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are defined before the first bind in refreshGrid, so the grid shows
                // these column definitions when data arrives.
                toolStripConfig();
                createGrid();
                refreshGrid();
            }
            catch(Exception ex)
            {
                // Any failure during setup is reported against the dashboard form instead of
                // escaping the Load event.
                AppHelper.ShowException(AppHelper.GetDashBoardForm(),ex);
            }
        }

        private void toolStripConfig()
        {
            // Items are looked up by their Name, which must match the names the toolstrip creates.
            tsOnceOffCalculationSetting.Items["btnExit"].Visible = false;
            tsOnceOffCalculationSetting.Items["tbSearch"].Visible = false;           
        }
        #endregion

        #region Gird
        private void createGrid()
        {
            //Code
            GridColumn clm = new GridColumn();
            clm.VisibleIndex = 1;
            clm.Name = "Code";
            // FieldName must match a property name on OnceOffCalculationSettingVO for the column
            // to show data.
            clm.FieldName = "Code";
            clm.Caption = HelperName.Code;
            clm.OptionsColumn.AllowEdit = false;
            gvOnceOffCalculationSetting.Columns.Add(clm);
            //Name
            clm = new GridColumn();
            clm.VisibleIndex = 1;
            clm.Name = "Name";
            clm.FieldName = "Name";
            clm.Caption = HelperName.Name;
            clm.OptionsColumn.AllowEdit = false;
            gvOnceOffCalculationSetting.Columns.Add(clm);
            //TypeDescription
            clm = new GridColumn();
            clm.VisibleIndex = 1;
            clm.Name = "TypeDescription";
            clm.FieldName = "TypeDescription";
            clm.Caption = HelperName.Type;
            gvOnceOffCalculationSetting.Columns.Add(clm);

            clm = new GridColumn();
            clm.VisibleIndex = 1;
            clm.Name = "IsFixedAmount";
            clm.FieldName = "IsFixedAmount";
            clm.Caption = HelperName.FixedAmount;
            gvOnceOffCalculationSetting.Columns.Add(clm);

            // Making the whole view non-editable also covers the Type and Fixed Amount columns,
            // which do not set AllowEdit themselves.
            gvOnceOffCalculationSetting.OptionsBehavior.Editable = false;
            // Shows a filter row at the top of the grid for per-column filtering.
            gvOnceOffCalculationSetting.OptionsView.ShowAutoFilterRow = true;
        }
        #endregion

        #region Methods
        private void tsOnceOffCalculationSetting_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by item Name; a name not listed below does nothing.
            string itemName = e.ClickedItem.Name;
            switch (itemName)
            {
                case "btnExit":
                    Hide();
                    Dispose();
                    break;
                case "btnAdd":
                    {
                        // Add passes null, where edit passes the focused row's setting.
                        frmOnceOffCalculationSetting form = new frmOnceOffCalculationSetting(null);
                        form.ShowDialog();
                        // ShowDialog blocks, so the reload runs only after the dialog closes and
                        // picks up any saved change.
                        refreshGrid();
                    }
                    break;
                case "btnEdit":
                    editOnceOffCalculationSetting();
                    break;
                case "btnDelete":
                    deleteOnceOffCalculationSetting();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
            }


        }

        private void deleteOnceOffCalculationSetting()
        {
            try
            {
                // Choosing No returns before any row is read, so nothing is deleted.
                if (AppHelper.ConfirmBeforeDeleted() == DialogResult.No) return;

                var setting = (OnceOffCalculationSettingVO)gvOnceOffCalculationSetting.GetRow(gvOnceOffCalculationSetting.FocusedRowHandle);
                // The result of Delete is passed straight to ShowMessage for display.
                AppHelper.ShowMessage(_fdm.Delete(setting));
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void editOnceOffCalculationSetting()
        {
            try
            {
                // The row is read from the focused row handle and cast to the settings type bound
                // in refreshGrid.
                var setting = (OnceOffCalculationSettingVO)gvOnceOffCalculationSetting.GetRow(gvOnceOffCalculationSetting.FocusedRowHandle);
                frmOnceOffCalculationSetting form = new frmOnceOffCalculationSetting(setting);
                form.ShowDialog();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void refreshGrid()
        {
            _onceOffCalculationSettingList = _fdm.GetOnceOffCalculationSettings("");
            gcOnceOffCalculationSetting.DataSource = _onceOffCalculationSettingList;
        }
        #endregion
    }
}
