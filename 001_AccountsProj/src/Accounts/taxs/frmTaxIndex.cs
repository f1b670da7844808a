/*
 * Lists tax records in a read-only grid and opens frmTaxItem to add or edit them. On Load the
 * columns and captions are built first, then the list from TaxFDM.GetTaxs is bound. Each action
 * that can change data (add, edit, delete, refresh) calls dgSearch again so the grid is rebound to
 * a freshly fetched list. Editing is reached from both the toolbar and a grid double-click through
 * beginEdit, which hands the focused TaxVO over in currentObj.
 */
using System;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AccountsProj.Accounts.taxs
{
    public partial class frmTaxIndex : AppFormBase
    {
        /// <summary>
        /// Holds the list last bound to the grid; it is replaced on every dgSearch and stored in
        /// currentObj by the print button.
        /// </summary>
        IList<TaxVO> _taxs = new List<TaxVO>();
        TaxFDM _fdm = new TaxFDM();
        string msg = "";
        public frmTaxIndex()
        {
            InitializeComponent();
        }

        private void frmTaxIndex_Load(object sender, EventArgs e)
        {
            // Columns are defined before any data is bound, so refreshGrid runs ahead of dgSearch;
            // refreshGrid adds columns on each call, so it runs only here.
            refreshGrid();
            dgSearch();
        }

        private void dgSearch()
        {
            // A new list is fetched rather than the old one updated, so rows added, edited or
            // deleted through the dialogs appear after each call.
            _taxs = _fdm.GetTaxs("");
            gcTaxIndex.DataSource = _taxs;
        }
        /// <summary>
        /// Builds the seven grid columns by hand; each column's Name is also the key used below to
        /// set captions, so a renamed column must be renamed in both caption branches as well.
        /// </summary>
        private void refreshGrid()
        {
            GridColumn col;
            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Code";
            col.FieldName = "Code";
            gvTaxIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Number";
            col.FieldName = "Number";
            col.OptionsColumn.AllowEdit = false;
            gvTaxIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "Name";
            col.FieldName = "Name";
            gvTaxIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 2;
            col.Name = "AccountTax.Name";
            // The dotted FieldName reads the Name of the tax's AccountTax object.
            col.FieldName = "AccountTax.Name";
            gvTaxIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 2;
            col.Name = "TaxKind";
            col.FieldName = "TaxKind";
            gvTaxIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 2;
            col.Name = "PercentageTax";
            col.FieldName = "PercentageTax";
            gvTaxIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 2;
            col.Name = "IsDefault";
            col.FieldName = "IsDefault";
            gvTaxIndex.Columns.Add(col);


            // Captions follow the application's layout direction: English text for left-to-right,
            // Arabic otherwise.
            if (!AppHelper.RightToLeft)
            {
                gvTaxIndex.Columns["Code"].Caption = "Code";
                gvTaxIndex.Columns["Name"].Caption = "Local Name";
                gvTaxIndex.Columns["Number"].Caption = "Number";
                gvTaxIndex.Columns["AccountTax.Name"].Caption = "Account Name";
                gvTaxIndex.Columns["TaxKind"].Caption = "Tax Kind";
                gvTaxIndex.Columns["IsDefault"].Caption = "Is Default";
                gvTaxIndex.Columns["PercentageTax"].Caption = "Percentage";
            }
            else
            {
                gvTaxIndex.Columns["Code"].Caption = "كود";
                gvTaxIndex.Columns["Number"].Caption = "الرقم";
                gvTaxIndex.Columns["Name"].Caption = "الاسم";
                gvTaxIndex.Columns["AccountTax.Name"].Caption = "اسم الحساب";
                gvTaxIndex.Columns["TaxKind"].Caption = "نوع الضريبة";
                gvTaxIndex.Columns["IsDefault"].Caption = "افتراضي";
                gvTaxIndex.Columns["PercentageTax"].Caption = "النسبة المئوية";


            }
            gvTaxIndex.Columns["PercentageTax"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvTaxIndex.Columns["PercentageTax"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            // Turns off in-grid editing for the whole view, so changes go through frmTaxItem.
            gvTaxIndex.OptionsBehavior.Editable = false;

        }

        private void tsTaxIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripItem tst = e.ClickedItem;
            // Dispatches on the clicked item's Name, so the toolbar's button names must match
            // these strings; unknown names do nothing.
            switch (tst.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // No object is passed, and frmTaxItem creates a new tax when its currentObj is
                    // null; the grid is reloaded once the dialog call returns.
                    ShowFormDialog<frmTaxItem>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // Deletes the focused row. Any exception, including a failed cast, is
                        // caught and shown, and the grid is reloaded only when Delete returns
                        // normally.
                        msg = _fdm.Delete((TaxVO)gvTaxIndex.GetFocusedRow());
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Stores the whole loaded list in the inherited currentObj; this case does
                    // nothing else.
                    currentObj = _taxs;

                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                default:
                    break;
            }

        }

        private void beginEdit()
        {
            // The as-cast yields null when no TaxVO row is focused, and the method then returns
            // without opening anything.
            TaxVO tax = gvTaxIndex.GetFocusedRow() as TaxVO;
            if (tax == null)
                return;
            currentObj = tax;
            // frmTaxItem treats a non-null currentObj as the tax to edit instead of creating a new
            // one.
            ShowFormDialog<frmTaxItem>(currentObj, false);
            dgSearch();
        }

        private void gcTaxIndex_DoubleClick(object sender, EventArgs e)
        {
            // A double-click edits the focused row, the same as the Edit button.
            beginEdit();
        }
    }
}
