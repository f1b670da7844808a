/*
 * Lets the user edit school buses directly in a grid whose rows are the BusVO objects of the
 * in-memory list _buses. Searching copies the toolbar text and the two dates into one reused
 * BusFDM.Search and replaces _buses with a fresh copy of the result. Add appends a new BusVO,
 * prepared by getNewBus and addBusFees, to that list and rebinds the grid. Save persists every row
 * and then searches again. Delete drops rows that were never stored from the list only, and
 * deletes the others through BusFDM.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.School;
using DevExpress.XtraGrid.Columns;
using FDM.School;

namespace SchoolApp.Academic
{
    /// <summary>
    /// The school buses, edited in the grid itself: Add appends a new bus (coded and numbered by
    /// the business layer), Save stores every row of the list, Delete removes the focused bus.
    /// The list holds the buses created between the two dates that match the toolbar search.
    /// </summary>
    public partial class frmBusList : AppFormBase
    {
        #region Data
        private IList<BusVO> _buses = new List<BusVO>();
        private BusFDM _fdm = new BusFDM();
        /// <summary>
        /// Reused across searches, so its From and To survive between queries and first fill the
        /// date pickers.
        /// </summary>
        private BusFDM.Search _search = new BusFDM.Search();
        #endregion

        #region Construct
        public frmBusList()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds one column bound to fieldName and advances the caller's counter through ref, so
        /// successive calls give visible indexes 0, 1, 2 and so on; the caption uses the Arabic
        /// text when the app runs right to left.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            gvBus.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            int i = 0;
            addColumn(ref i, "Code", "Code", "الكود");
            addColumn(ref i, "LocalName", "Local Name", "الاسم");
            addColumn(ref i, "EnglishName", "English Name", "الاسم الإنجليزي");
            addColumn(ref i, "PlateNumber", "Plate Number", "رقم اللوحة");
            addColumn(ref i, "Driver", "Driver", "السائق");
            addColumn(ref i, "Supervisor", "Supervisor", "المشرف");
            addColumn(ref i, "SupervisorPhone", "Supervisor Phone", "هاتف المشرف");
            addColumn(ref i, "DrivingWay", "Route", "خط السير");
            addColumn(ref i, "CapacityFetching", "Seats (Fetching)", "مقاعد الذهاب");
            addColumn(ref i, "CapacityDropping", "Seats (Dropping)", "مقاعد العودة");
            addColumn(ref i, "Note", "Note", "ملاحظات");
            // Cells are editable because the rows are changed here rather than in a separate
            // dialog; grid edits are written into the BusVO objects held in _buses.
            gvBus.OptionsBehavior.Editable = true;
            gvBus.OptionsView.ShowGroupPanel = false;
            if (AppHelper.RightToLeft)
            {
                this.Text = "الحافلات";
                btnSave.Text = "حفظ";
            }
        }

        private void dgSearch()
        {
            try
            {
                _search.Code = tsBus.Items["tbSearch"].Text;
                _search.From = dtFrom.Value;
                _search.To = dtTo.Value;
                // Wrapping the result in a new List gives _buses a list that Add and Remove can
                // change, whatever collection GetBusBy returns.
                _buses = new List<BusVO>(_fdm.GetBusBy(_search));
                gcBus.DataSource = _buses;
                gvBus.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void addBus()
        {
            try
            {
                // Closes the active cell editor so a value still being typed is posted to its row
                // before the list changes.
                gvBus.CloseEditor();
                BusVO bus = _fdm.getNewBus();
                _fdm.addBusFees(ref bus);
                _buses.Add(bus);
                // Setting DataSource to null first makes the grid rebind to the same list
                // instance, so the appended row appears; Count - 1 is the new item's index in the
                // list.
                gcBus.DataSource = null;
                gcBus.DataSource = _buses;
                gvBus.RefreshData();
                gvBus.FocusedRowHandle = _buses.Count - 1;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void endEdit()
        {
            try
            {
                // Posts any pending cell edit so the last typed value is included in the save.
                gvBus.CloseEditor();
                string msg = "";
                // Every bus in the list is persisted, changed or not, and msg is overwritten each
                // time. Only the message from the last Persist call is shown, and nothing is shown
                // when that message is empty or the list is empty.
                foreach (BusVO bus in _buses)
                    msg = _fdm.Persist(bus);
                if (!string.IsNullOrEmpty(msg))
                    AppHelper.ShowMessage(this, msg);
                // Searching again replaces _buses, so the grid shows what the search now returns
                // rather than the edited in-memory rows.
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events
        private void frmBusList_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows are edited in the grid, so there is no edit form to open.
                tsBus.Items["btnEdit"].Visible = false;
                createGrid();
                // The dates come from the search defaults before the first dgSearch, which reads
                // them back from the pickers.
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsBus_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    addBus();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    // A negative handle means no data row is focused, so there is nothing to
                    // delete.
                    if (gvBus.FocusedRowHandle < 0) return;
                    try
                    {
                        BusVO bus = (BusVO)gvBus.GetRow(gvBus.FocusedRowHandle);
                        // An empty Id marks a bus that was added here but never saved, so it is
                        // only dropped from the list. A stored bus is fetched again by Id and
                        // deleted through BusFDM, and then the list is searched again.
                        if (bus.Id == Guid.Empty)
                        {
                            _buses.Remove(bus);
                            gcBus.DataSource = null;
                            gcBus.DataSource = _buses;
                        }
                        else
                        {
                            AppHelper.ShowMessage(this, _fdm.Delete(_fdm.getBy(bus.Id)));
                            dgSearch();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    currentObj = _buses;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcBus);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }
        #endregion
    }
}
