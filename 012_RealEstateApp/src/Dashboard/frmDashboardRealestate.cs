using System;
using System.Collections;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using FDM.RealEstate;

namespace RealEstateApp.Dashboard
{
    /// <summary>
    /// The real estate dashboard: the lists LeaseFDM.GetLeasesDashboard gives for the chosen period
    /// (rental values by month, units, taxable and untaxed unit types, expired leases, lease expiry
    /// status), one at a time in the grid as picked in the list box.
    /// </summary>
    public partial class frmDashboardRealestate : AppFormBase
    {
        LeaseFDM _fdm = new LeaseFDM();
        LeaseFDM.Search _search = new LeaseFDM.Search();
        /// <summary>
        /// The lists of the last refresh, in the order of the list box.
        /// </summary>
        ArrayList _lists = new ArrayList();
        IList _list;

        public frmDashboardRealestate()
        {
            InitializeComponent();
        }

        private void frmDashboardRealestate_Load(object sender, EventArgs e)
        {
            try
            {
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                cbList.DropDownStyle = ComboBoxStyle.DropDownList;
                if (AppHelper.RightToLeft)
                    cbList.Items.AddRange(new object[] { "قيمة الإيجارات", "الوحدات", "أنواع الوحدات الخاضعة للضريبة", "أنواع الوحدات غير الخاضعة للضريبة", "العقود المنتهية", "حالة انتهاء العقود" });
                else
                    cbList.Items.AddRange(new object[] { "Rental values", "Units", "Taxable unit types", "Untaxed unit types", "Expired leases", "Lease expiry status" });
                gvMain.OptionsBehavior.Editable = false;
                refreshData();
                cbList.SelectedIndexChanged += (s, a) => showList();
                cbList.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void refreshData()
        {
            _search.From = dtFrom.Value;
            _search.To = dtTo.Value;
            _lists = _fdm.GetLeasesDashboard(_search);
            showList();
        }

        /// <summary>
        /// Shows the list picked in the list box, with the columns of its rows.
        /// </summary>
        private void showList()
        {
            int index = cbList.SelectedIndex;
            if (index < 0 || _lists == null || index >= _lists.Count) return;
            _list = _lists[index] as IList;
            gvMain.Columns.Clear();
            gcMain.DataSource = _list;
            gvMain.PopulateColumns(_list);
            gvMain.RefreshData();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnRefresh":
                        refreshData();
                        break;
                    case "btnPrint":
                        currentObj = _list;
                        break;
                    case "btnExit":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
