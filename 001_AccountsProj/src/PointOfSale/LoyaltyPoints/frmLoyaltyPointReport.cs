/*
 * Loads loyalty point movements for a date range, a note and an optional item, and shows them in a
 * pivot grid. On load it aligns the side panel, builds the pivot fields, restores the saved layout
 * and then defaults the start date. Refresh on the toolbar copies the panel inputs into the shared
 * search object and rebinds the grid to the list returned by the invoice data manager. Picking an
 * item stores it in the same search object, and the grid layout is saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data;
using AppServer;
using Data.VO.Store;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.AppCode;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPrinting;
using System.Drawing.Drawing2D;
using Data.CommonMethods;


namespace AccountsProj.PointOfSale.LoyaltyPoints
{
    public partial class frmLoyaltyPointReport : AppFormBase
    {
        #region Variables
        /// <summary>
        /// Holds the list from the last refresh. The print button hands it on, so before any
        /// refresh it is still the empty list created here.
        /// </summary>
        private IList<LoyaltyPointVO> _loyaltyPoints = new List<LoyaltyPointVO>();
        private FDM.Store.InvoiceFDM _fdm = new FDM.Store.InvoiceFDM();
        /// <summary>
        /// Shared search criteria kept between refreshes. Item is set only by the item picker and
        /// cleared only in refreshGrid, so a chosen item stays in effect across refreshes.
        /// </summary>
        private FDM.Store.InvoiceFDM.Search _search = new FDM.Store.InvoiceFDM.Search();
        string msg = "";

        #endregion

        public frmLoyaltyPointReport()
        {
            InitializeComponent();
        }

        private void frmLoyaltyPointReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters here: the panel is laid out first, then the fields are built and
                // the layout restored, and only then is the default date set.
                layOutControls();
                createGrid();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(this, ex);
            }
        }

        private void beginEdit()
        {

            // Only the start date gets a default, one month before now; the end date is left as
            // the control holds it.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
        }

        private void refreshGrid()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtToDate.DateTime;
                _search.Note = tbNote.Text;
                // The item is cleared here but never read from the text. If the user picks item A
                // and then erases the box, the next refresh drops the item filter; typing a name
                // by hand sets nothing.
                if (string.IsNullOrEmpty(stbItem.Text))
                {
                    _search.Item = null;
                }

                // On failure the exception is shown and the grid keeps its previous data source.
                _loyaltyPoints = _fdm.GetLoyaltyPointList(_search);
                pivotGridControl1.DataSource = _loyaltyPoints;
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(this, ex);
            }
        }

        #region Form Controls
        private void layOutControls()
        {
            ExtensionMethods.AlignControlsInNavGroup(ref navBarGroupControlContainer1, Height, tsLoyaltyPointReport.Height);
        }

        private void createGrid()
        {
            #region Create Fields
            // Each field binds to a property path on the loyalty point objects; dotted paths read
            // through the related customer/supplier or invoice object.
            PivotGridField field = new PivotGridField("CustomerSupplier.Code", PivotArea.FilterArea)
            {
                Caption = HelperName.Code,
                Width = 75,
            };
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("CustomerSupplier.Name", PivotArea.FilterArea)
            {
                Caption = HelperName.Client,
                Width = 100,
            };
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("MovementDate", PivotArea.RowArea)
            {
                Caption = HelperName.MovementDate,
                Width = 100,
            };
            field.AddDateFormat();
            this.pivotGridControl1.Fields.Add(field);

            // PointsIn and PointsOut are each added twice: once in the filter area so rows can be
            // filtered on them, and once in the data area so they are totalled.
            field = new PivotGridField("PointsIn", PivotArea.FilterArea)
            {
                Caption = HelperName.PointsIn,
                Width = 100,
            };
            AppHelper.pivotGridFieldNumberFormat(field);
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("PointsIn", PivotArea.DataArea)
            {
                Caption = HelperName.PointsIn,
                Width = 100,
            };
            AppHelper.pivotGridFieldNumberFormat(field);
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("PointsOut", PivotArea.FilterArea)
            {
                Caption = HelperName.PointsOut,
                Width = 100,
            };
            AppHelper.pivotGridFieldNumberFormat(field);
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("PointsOut", PivotArea.DataArea)
            {
                Caption = HelperName.PointsOut,
                Width = 100,
            };
            AppHelper.pivotGridFieldNumberFormat(field);
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("Balance", PivotArea.DataArea)
            {
                Caption = HelperName.BalanceCaption,
                Width = 100,
            };

            AppHelper.pivotGridFieldNumberFormat(field);
            this.pivotGridControl1.Fields.Add(field);
            #endregion

            field = new PivotGridField("Invoice.Code", PivotArea.FilterArea)
            {
                Caption = HelperName.InvoiceCode,
                Width = 50,
            };
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("Invoice.KindDescrption", PivotArea.FilterArea)
            {
                Caption = HelperName.InvoiceKind,
                Width = 100,
            };
            this.pivotGridControl1.Fields.Add(field);

            field = new PivotGridField("Invoice.TypeDescrption", PivotArea.FilterArea)
            {
                Caption = HelperName.Type,
                Width = 100,
            };
            this.pivotGridControl1.Fields.Add(field);


            // Runs after every field is added, so the saved layout is restored onto the complete
            // field set.
            AppServer.XtraGrid.GridHelper.SetPivotGridControlAppearance(ref pivotGridControl1);
            AppServer.AppCode.AppHelper.RestorePivotGridControlLayoutFromXml(pivotGridControl1, this.Name);

            // Sizes the grid against the panel container, the form height and the toolbar height.
            ExtensionMethods.AlignControlsInNavGroup(ref pivotGridControl1, ref navBarGroupControlContainer1, Height, tsLoyaltyPointReport.Height);

        }

        #endregion

        #region  Grid Events

        private void PivotGridControl1_CustomSummary(object sender, PivotGridCustomSummaryEventArgs e)
        {
            if (e.DataField.Name == "Balance")
            {
                // Builds the balance from the underlying rows behind the cell, not from other
                // summaries.
                PivotDrillDownDataSource ds = e.CreateDrillDownDataSource();
                decimal balance = 0;

                for (int i = 0; i < ds.RowCount; i++)
                {
                    PivotDrillDownDataRow rowItem = ds[i];
                    // Values are read by position 3 and 4 and cast straight to decimal, so a null
                    // or non-decimal value there throws. Example: rows with (10, 4) and (5, 0)
                    // give 6 + 5 = 11.
                    var pointsIn = (decimal)rowItem[3];
                    var pointsOut = (decimal)rowItem[4];

                    var sum = pointsIn - pointsOut;

                    // Each row's in-minus-out is added to the running balance.
                    balance += sum;
                }
                // With no drill-down rows the loop never runs and the cell shows 0.
                e.CustomValue = balance;
            }
        }

        #endregion

        #region Navbar Control

        private void navBarControl_SizeChanged(object sender, EventArgs e)
        {
            // Resizes the pivot grid together with the navigation bar, using the form's current
            // height and width.
            ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref pivotGridControl1, tsLoyaltyPointReport, Height, Width);
        }

        #endregion


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The layout is saved before the base closing logic runs, so it is stored even when
            // the form closes through the Exit button.
            AppHelper.SavePivotGridControlLayoutToXml(pivotGridControl1, this.Name);
            base.OnFormClosing(e);
        }

        private void tsAttendanceEmployeeReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's name; a name not listed here does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnPrint":

                    // Only publishes the current list through the shared static currentObj;
                    // nothing else happens in this handler.
                    AppFormBase.currentObj = this._loyaltyPoints;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPivotGridPrintDefault(pivotGridControl1);
                    break;


                case "btnRefresh":
                    refreshGrid();
                    break;

                case "btnShowCustomization":
                    AppServer.AppCode.AppHelper.ShowCustomizationPivotGridControl(pivotGridControl1, this.Name);
                    break;
            }
        }

        private void stbItem_SelectClick(object sender, EventArgs e)
        {
            // A cancelled selection or a result that is not an ItemVO leaves both the text and the
            // search unchanged.
            Data.AppBaseEntity entity = (sender as WinControls.WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Item, Guid.Empty);
            if (entity != null)
            {
                var itemVO = entity as ItemVO;
                if (itemVO != null)
                {
                    (sender as WinControls.WinSelectionTextbox).Text=itemVO.Name;
                    _search.Item = itemVO;
                }
            }
        }


    }
}
