/*
 * Lists company license requests in a filterable grid and lets the user approve, delete, refresh
 * or print them. On load the grid columns and panel layout are built first, then the filters get
 * their defaults, then the first search runs. Each search replaces _companyList and rebinds the
 * grid to it. Every toolbar action that changes a record runs the search again, so the grid shows
 * the new state.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.DAO.License;
using Data.VO.License;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppServer.License
{
    public partial class frmLicenseList : AppFormBase
    {
        /// <summary>
        /// Holds the result of the latest search. It is the grid's data source and is also what the
        /// print button hands on.
        /// </summary>
        IList<CompanyLicenseVO> _companyList;
        public frmLicenseList()
        {
            InitializeComponent();
        }

        #region Event Handlers

        private void frmLicenseList_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are created before any data is bound. The filters are initialised before
                // dgSearch reads them, so the first search already uses the one-month From Date
                // and the filled Status list.
                createGrid();
                layOutControls();
                InitializeSearch();
                dgSearch();
            }
            catch (Exception ex)
            { AppHelper.ShowException(this, ex); }
        }
        #endregion
        void dgSearch()
        {
            try
            {
                // The device id is read from this machine. The text in the Device box is never
                // sent; only whether the box is empty matters. An empty box sends an empty id
                // instead. The designer gives the box placeholder text, so the first search uses
                // the local id.
                var _deviceId = new LicenseHelper().getDeviceId();
                if (String.IsNullOrEmpty(tbDeviceId.Text))
                {
                    _deviceId = String.Empty;
                }

                // An empty Status box takes the list's default filter, Approved.
                var productStatus = cbStatus.EditValue as CompanyLicenseVO.ApprovedStatuses? ?? CompanyLicenseVO.ApprovedStatuses.Approved;

                // The date pickers' DateTime values go straight to the query. To Date gets no
                // default in InitializeSearch.
                _companyList = new CompanyLicenseDAO().getBy(_deviceId, dtFrom.DateTime, dtToDate.DateTime, productStatus);
                
                // Rebinding to the new list replaces the grid's rows, so the focused row may
                // change after each search.
                gcSalaryElementIndex.DataSource = _companyList;

                // Grid display settings are applied after binding, on every search.
                GridHelper.ReportSetting(gvSalaryElementIndex);
            }
            catch (Exception ex)
            { AppHelper.ShowException(ex); }
        }

        private void layOutControls()
        {
            // Passes the grid and the panel container by ref, together with the form height and
            // the tool strip height, so the helper can size and place them.
            ExtensionMethods.AlignControlsInNavGroup(ref gcSalaryElementIndex, ref navBarGroupControlContainer1, this.Height, tsLicenseList.Height);
            // Sets up the toolbar's register action. Its click is handled by the btnRegister case
            // below, which approves the focused row.
            tsLicenseList.AddRegister();
        }

        private void createGrid()
        {
            // VisibleIndex is taken from this counter and then incremented, so the sixteen columns
            // run from 1 to 16 in the order they are added here.
            byte index = 1;

            // FieldName is matched against the bound row's property names. Name identifies the
            // column and Caption is only its header text. Some headers come from HelperName and
            // the rest are fixed English strings.
            GridColumn gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "CountryName";
            gridColumn.FieldName = "CountryName";
            gridColumn.Caption = HelperName.Country;
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "IsApproved";
            gridColumn.FieldName = "IsApproved";
            gridColumn.Caption = "IsApproved";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "ApprovedDate";
            gridColumn.FieldName = "ApprovedDate";
            gridColumn.Caption = "ApprovedDate";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "ClientName";
            gridColumn.FieldName = "ClientName";
            gridColumn.Caption = HelperName.Client;
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "MachineName";
            gridColumn.FieldName = "MachineName";
            gridColumn.Caption = HelperName.MachineName;
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "UserDomainName";
            gridColumn.FieldName = "UserDomainName";
            gridColumn.Caption = "User Domain Name";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "OSUserName";
            gridColumn.FieldName = "OS User Name";
            gridColumn.Caption = "OS User Name";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "RequestedBy";
            gridColumn.FieldName = "RequestedBy";
            gridColumn.Caption = "RequestedBy";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "PhoneNumber";
            gridColumn.FieldName = "PhoneNumber";
            gridColumn.Caption = "PhoneNumber";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "CellPhone";
            gridColumn.FieldName = "CellPhone";
            gridColumn.Caption = "CellPhone";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Email";
            gridColumn.FieldName = "Email";
            gridColumn.Caption = "Email";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "WorkAddress";
            gridColumn.FieldName = "WorkAddress";
            gridColumn.Caption = "WorkAddress";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "LicenseType";
            gridColumn.FieldName = "LicenseType";
            gridColumn.Caption = "LicenseType";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "ActivationPeriod";
            gridColumn.FieldName = "ActivationPeriod";
            gridColumn.Caption = "ActivationPeriod";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "FromDate";
            gridColumn.FieldName = "FromDate";
            gridColumn.Caption = "FromDate";
            gvSalaryElementIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "ToDate";
            gridColumn.FieldName = "ToDate";
            gridColumn.Caption = "ToDate";
            gvSalaryElementIndex.Columns.Add(gridColumn);
        }

        private void InitializeSearch()
        {
            // AddMonths(-1) clamps to the end of a shorter month. On the 31st, when the previous
            // month has 30 days, the result is the 30th.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            // The Status list is filled with the values of the ApprovedStatuses enum, and dgSearch
            // reads the picked value back as that enum.
            cbStatus.DataSourceEnum(typeof(CompanyLicenseVO.ApprovedStatuses));
        }

        #region Nav Panel
        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            navBarControl.Left = 0;
            // The grid width leaves a 2% margin after the nav bar. For a 1051 px form and a 231 px
            // nav bar, 1051 × 0.02 = 21.02 rounds to 21, giving 1051 − 231 − 21 = 799 px.
            gcSalaryElementIndex.Width = this.Width - navBarControl.Width - Convert.ToInt16(this.Width * 0.02);
            gcSalaryElementIndex.Left = navBarControl.Right;
            gcSalaryElementIndex.Height = this.Height - tsLicenseList.Height;

            // The height set here stays in effect. It is the form height minus three tool strip
            // heights, so a 38 px strip takes 114 px off.
            gcSalaryElementIndex.Height = this.Height - (tsLicenseList.Height * 3);

        }

        #endregion

        private void tsSalaryElementIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Actions are told apart by the clicked item's Name, so a renamed toolbar item stops
            // matching any case.
            switch (e.ClickedItem.Name)
            {
                case "btnRegister":
                    try
                    {
                        // A negative row handle means no data row is focused, for example when the
                        // grid is empty. The return then leaves the whole handler.
                        if (gvSalaryElementIndex.FocusedRowHandle < 0)
                            return;
                        var value = (CompanyLicenseVO)gvSalaryElementIndex.GetRow(gvSalaryElementIndex.FocusedRowHandle);
                        // The helper's result is shown to the user. The grid is then refreshed so
                        // the approved row shows its new status.
                        AppHelper.ShowMessage(new LicenseHelper().approveLicenseRequest(value));
                        dgSearch();
                    }
                    catch (Exception ex)
                    { AppHelper.ShowException(ex); }
                    break;
                // Both Edit and Refresh just run the search again with the current filters.
                case "btnEdit": dgSearch(); break;
                case "btnRefresh": dgSearch(); break;
                case "btnDelete":
                    try
                    {
                        if (gvSalaryElementIndex.FocusedRowHandle < 0)
                            return;

                        var value = (CompanyLicenseVO)gvSalaryElementIndex.GetRow(gvSalaryElementIndex.FocusedRowHandle);

                        // The row passed in is the focused one from the current list. The message
                        // shows the helper's result and the following search reloads the list.
                        AppHelper.ShowMessage(new LicenseHelper().Delete(value));
                        dgSearch();
                    }
                    catch (Exception ex)
                    { AppHelper.ShowException(ex); }
                    break;

                case "btnPrint":
                    // Print only places the latest search result in the shared static
                    // AppFormBase.currentObj. Nothing is printed here, and stale data is passed if
                    // the filters changed without a new search.
                    AppFormBase.currentObj = _companyList;
                    break;

                case "btnPrintDefault":
                    // Passes the grid control itself, so what gets printed follows the grid as
                    // currently shown.
                    AppHelper.ShowPrintDefault(gcSalaryElementIndex);
                    break;

                case "btnExit":
                    this.Close();
                    break;
            }
        }
    }
}
