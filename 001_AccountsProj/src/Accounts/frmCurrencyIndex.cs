/*
 * Lists currencies in a grid and opens frmCurrencyItem to add or edit them. Loading builds the
 * grid columns, restores the saved grid layout and then fills the grid. Closing saves the layout
 * under the same form Name. Each fill copies the toolbar search text into one reused search object
 * and rebinds the grid to what CurrencyFDM returns. The only link to the item form is the shared
 * AppHelper.Id, which must be set before the dialog opens because that form reads it when it
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinControls;
using AppServer.BaseForm;
using DevExpress.XtraGrid.Columns;
using AppServer.AppCode;
using FDM.Accounts;
using Data.VO.Accounts;
using AppServer.XtraGrid;
using Data.CommonMethods;
using AppServer;

namespace AccountsProj.Accounts
{
    public partial class frmCurrencyIndex : AppFormBase
    {
        #region Fileds

        /// <summary>
        /// Last list bound to the grid; btnPrint hands on this same list, so it reflects the most
        /// recent refresh.
        /// </summary>
        private IList<CurrencyVO> _list = new List<CurrencyVO>();
        private CurrencyFDM _fdm = new CurrencyFDM();
        private CurrencyFDM.Search _search = new CurrencyFDM.Search();

        #endregion

        #region Constructor

        public frmCurrencyIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshGrid()
        {
            // The Code filter comes from the toolbar item named tbSearch, looked up by that name
            // on every refresh.
            _search.Code = tsCurrency.Items["tbSearch"].Text;
            _list = _fdm.GetCurrencyBy(_search);
            gcCurrency.DataSource = _list;
            ssCurrencyIndex.Text = "Item Total = " + _list.Count.ToString();
        }        

        #endregion
     
        #region EventHandlers

        private void tsCurrency_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // Add and edit open the same item form modally, so the grid is refreshed only
                    // after the dialog closes. A new currency starts from no Id (an edit leaves its Id set).
                    AppHelper.Id = Guid.Empty;
                    ShowFormDialog<frmCurrencyItem>();
                    refreshGrid();
                    break;
                case "btnEdit":
                    currencyEdit();
                    break;
                case "btnDelete":
                    if (gvCurrency.RowCount == 0)
                    {
                        AppHelper.ShowException(this, new Exception("There is no data in the grid"));
                        break;
                    }
                    // Deletes the focused row's currency after fetching the record again by its
                    // Id; if nothing comes back, the click does nothing and shows no message.
                    Guid Id = ((CurrencyVO)gvCurrency.GetRow(gvCurrency.FocusedRowHandle)).Id;
                    CurrencyVO currency = _fdm.GetById(Id);
                    if (currency == null)
                    {
                        break;
                    }
                    AppHelper.ShowMessage(this, _fdm.Delete(currency));
                    refreshGrid();
                    break;
                case "btnPrint":
                    // Print only stores the current list in the shared currentObj; nothing is
                    // printed in this handler.
                    AppFormBase.currentObj = _list;
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    AppServer.AppCode.AppHelper.ShowCustomizationGridForm(gvCurrency, Name);
                    break;
            }
        }

        private void currencyEdit()
        {
            if (gvCurrency.RowCount == 0)
            {
                AppHelper.ShowException(this, new Exception("There is no data in the grid"));
                return;
            }
            // The item form reads this Id in its Load handler, so it has to be set before the
            // dialog is shown.
            AppHelper.Id = ((CurrencyVO)gvCurrency.GetRow(gvCurrency.FocusedRowHandle)).Id;
           
            ShowFormDialog<frmCurrencyItem>();
            refreshGrid();
        }

        private void frmCurrencyIndex_Load(object sender, EventArgs e)
        {
            tsCurrency.AddCustomization();
            createGrid();
            refreshGrid();

        }       

        private void createGrid()
        {
            // Columns take visible indexes 1, 2 and 3 for Code, Name and Type, in that order.
            byte visibleIndex = 1;
            GridColumn col = new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = HelperName.Code };
            gvCurrency.Columns.Add(col);
            col = new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = HelperName.Name };
            gvCurrency.Columns.Add(col);
            col = new GridColumn { VisibleIndex = visibleIndex++, Name = "Type", FieldName = "Type", Caption = HelperName.Type };
            gvCurrency.Columns.Add(col);           

            GridHelper.ReportSetting(gvCurrency, true, false);
            // Restoring runs after the three columns exist and uses the form Name as its key, the
            // same key FormClosing saves under.
            AppHelper.RestoreLayoutFromXml(gvCurrency, Name);

        }

        private void gvCurrency_DoubleClick(object sender, EventArgs e)
        {
            currencyEdit();
        }
        #endregion

        private void frmCurrencyIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvCurrency, Name);
        }

    }
}
