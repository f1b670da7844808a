/*
 * Shows a filtered list of users in a grid and runs the toolbar's add, edit, copy, delete, refresh
 * and customization commands on it. On load the grid columns are built, the saved layout is
 * restored, the data is fetched and a copy button is added to the toolbar. Edit and copy put the
 * focused row's Id in AppHelper.Id, add puts Guid.Empty there, and then a modal dialog opens.
 * After each dialog or delete the grid is reloaded, so it reflects the changes. When the form
 * closes, the grid layout is saved under the same key it was restored from.
 */
using AppServer.XtraGrid;
using Data;
using FDM;
using AppServer.AppCode;
using AppServer.BaseForm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Settings;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using AppServer;

namespace AppMain.Admin
{
    public partial class frmUsersIndex : AppFormBase
    {
        #region field
        IList<UserVO> _list = new List<UserVO>();
        UserFDM _fdm = new UserFDM();
        UserFDM.Search _search = new UserFDM.Search();
        string msg = "";
        AlertControl alert = new AlertControl();
        #endregion
        #region Constructor
        public frmUsersIndex()
        {
            InitializeComponent();
        }
        #endregion

        #region Methode
        private void refreshGrid()
        {
            // The search code is the text of the toolbar item keyed "tbSearch". It is re-read on
            // every refresh, so the current filter applies after each add, edit, copy or delete.
            _search.Code = tsUsersIndex.Items["tbSearch"].Text;
            _list = _fdm.GetUsersBy(_search);
            gcUsers.DataSource = _list;
            // The status shows the count of the list just fetched, e.g. 12 users gives "Item Total
            // = 12".
            ssUserIndex.Text = "Item Total = " + _list.Count.ToString();
        }
        private void tsUsersIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name, so the "btnUserCopy" case only fires for the button that
            // layoutControls inserts.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // Guid.Empty is set here, while edit and copy set the focused row's Id, so the
                    // item dialog is opened without a selected user.
                    AppHelper.Id = Guid.Empty;
                    ShowFormDialog<frmUserItem>();
                    refreshGrid();
                    break;
                case "btnEdit":
                    try
                    {
                        userEdit();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnUserCopy":
                    try
                    {
                        userCopy();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        // An empty grid has no row to cast. Throwing sends the text to the catch
                        // below, which shows it instead of failing on a missing row.
                        if (gvUsers.RowCount == 0)
                        {
                            throw new Exception("There is no data in the grid");
                        }
                        var id = ((UserVO)gvUsers.GetRow(gvUsers.FocusedRowHandle)).Id;
                        // The user is fetched again by Id before deleting. If that returns null,
                        // nothing is deleted and no message or refresh follows.
                        var user = _fdm.GetUserById(id);
                        if (user != null)
                        {
                            // Delete returns a text that is shown to the user as is.
                            msg = _fdm.Delete(user);
                            AppHelper.ShowMessage(this, msg);
                            refreshGrid();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // The whole fetched list is assigned, not just the focused row.
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvUsers, Name);
                    break;
            }
        }

        private void userCopy()
        {
            // The same empty-grid guard as delete. Callers catch the exception and show it.
            if (gvUsers.RowCount == 0)
            {
                throw new Exception("There is no data in the grid");
            }
            AppHelper.Id = ((UserVO)gvUsers.GetRow(gvUsers.FocusedRowHandle)).Id;
            var id = AppHelper.Id;
            ShowFormDialog<frmUserCopy>();
            refreshGrid();
        }

        private void userEdit()
        {
            if (gvUsers.RowCount == 0)
            {
                throw new Exception("There is no data in the grid");
            }
            AppHelper.Id = ((UserVO)gvUsers.GetRow(gvUsers.FocusedRowHandle)).Id;
            var id = AppHelper.Id;
            ShowFormDialog<frmUserItem>();
            refreshGrid();
        } 
        #endregion

        #region Events
        private void frmUsersIndex_Load(object sender, EventArgs e)
        {
            tsUsersIndex.AddCustomization();
            createGrid();
            refreshGrid();
            layoutControls();
        }
        private void createGrid()
        {
            // Visible indexes start at 1 and rise in order, so the columns appear as Code, Name,
            // UserName, Branch.Name (1 to 4).
            byte vi = 1;

            GridColumn col = new GridColumn();

            col.VisibleIndex = vi++;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = Data.CommonMethods.HelperName.Code;
            gvUsers.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = vi++;
            col.Name = "Name";
            col.FieldName = "Name";
            col.Caption = Data.CommonMethods.HelperName.Name;
            gvUsers.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = vi++;
            col.Name = "UserName";
            col.FieldName = "UserName";
            col.Caption = Data.CommonMethods.HelperName.UserName;
            gvUsers.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = vi++;
            // "Branch.Name" is a nested field path, read from each user's Branch.
            col.Name = "Branch.Name";
            col.FieldName = "Branch.Name";
            col.Caption = Data.CommonMethods.HelperName.Branch;
            gvUsers.Columns.Add(col);

            GridHelper.ReportSetting(gvUsers, true, false);
            // This runs after the columns are added and is keyed by the form's Name, the same key
            // SaveLayoutToXml uses on closing.
            AppHelper.RestoreLayoutFromXml(gvUsers, Name);

        }
        private void layoutControls()
        {
            ToolStripButton stButton = new ToolStripButton();
            stButton.Text = "User Copy";
            if (AppHelper.RightToLeft)
            {
                stButton.Text = "نسخ المستخدم";
            }
            stButton.Name = "btnUserCopy";
            stButton.ToolTipText = stButton.Text + "User Copy";
            stButton.TextImageRelation = TextImageRelation.ImageAboveText;
            stButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            stButton.Image = global::AppServer.Properties.Resources.add;
            // The button is inserted at position 2. Load runs this after AddCustomization, so it
            // lands among the items already on the toolbar.
            tsUsersIndex.Items.Insert(2, stButton);
        }
        private void gvUsers_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click on the grid takes the same path as the Edit button.
                userEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        private void frmUsersIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvUsers, Name);
        } 
        #endregion

    }
}
