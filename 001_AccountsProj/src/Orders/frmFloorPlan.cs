/*
 * Builds the floor plan as one button per visible table and opens the touch order screen when a
 * table is clicked. ShowForm stores the invoice and category in fields before the form opens, so
 * the Load handler and every later click read them. refreshTables rebuilds the whole panel from
 * _fdm on load, on Refresh and after each order screen returns. Each button keeps its table in
 * Tag, which is how table_Click gets the table back without a lookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.Orders
{
    /// <summary>
    /// The restaurant floor plan: one button per table, placed and sized as the plan says and
    /// coloured by the table's status. A click opens the table's open order, or a new dining
    /// order for it, on the touch order screen.
    /// </summary>
    public partial class frmFloorPlan : AppFormBase
    {
        /// <summary>
        /// Every refresh and click goes through this one instance for tables, statuses and orders.
        /// </summary>
        FloorPlanFDM _fdm = new FloorPlanFDM();
        IList<FloorPlanVO> _tables = new List<FloorPlanVO>();
        /// <summary>
        /// Null unless ShowForm was given one; it is passed unchanged to every order opened from a
        /// table.
        /// </summary>
        InvoiceVO _invoice;
        InvoiceVO.Categories _category = InvoiceVO.Categories.Dining;

        public frmFloorPlan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the floor plan for an invoice (dining from the point of sale); the order taken
        /// for a table carries the invoice and its category.
        /// </summary>
        public void ShowForm(bool isDialog, InvoiceVO invoice = null, InvoiceVO.Categories category = InvoiceVO.Categories.Dining, bool isFullScreen = false)
        {
            // Stored before OpenForm so that the Load handler and later clicks see them.
            _invoice = invoice;
            _category = category;
            // Full screen drops the border and maximizes; otherwise the designer's size and border
            // stay.
            if (isFullScreen)
            {
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
            }
            OpenForm(this, isDialog);
        }

        private void frmFloorPlan_Load(object sender, EventArgs e)
        {
            try
            {
                refreshTables();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Any status not listed here falls to the default green.
        /// </summary>
        static Color statusColor(FloorPlanVO.Statuses status)
        {
            switch (status)
            {
                case FloorPlanVO.Statuses.Booked: return Color.IndianRed;
                case FloorPlanVO.Statuses.Canceled: return Color.LightGray;
                case FloorPlanVO.Statuses.Completed: return Color.Khaki;
                default: return Color.LightGreen;
            }
        }

        void refreshTables()
        {
            // Clearing first keeps buttons from piling up when the plan is refreshed again and
            // again.
            pnlTables.Controls.Clear();
            // Hidden tables get no button, and _tables holds only what this refresh drew.
            _tables = _fdm.GetFloorPlan_Tables().Where(o => !o.Hide).ToList();
            foreach (var table in _tables)
            {
                // Status and representative are fetched per table, so a refresh costs two extra
                // calls for each visible table.
                var status = _fdm.GetTableStatus(table.Id);
                var button = new Button();
                button.Name = "btnTable" + table.Number;
                button.Text = table.Name + Environment.NewLine + _fdm.getRepresentativeBy(table.Id);
                button.Location = new Point(table.PointX, table.PointY);
                // The minimum size keeps small or zero-sized tables clickable: a 30x20 table is
                // drawn 60x40, while 80x50 stays as it is.
                button.Size = new Size(Math.Max(table.Width, 60), Math.Max(table.Height, 40));
                button.BackColor = statusColor(status);
                button.Tag = table;
                button.Click += table_Click;
                pnlTables.Controls.Add(button);
            }
        }

        private void table_Click(object sender, EventArgs e)
        {
            try
            {
                var table = (FloorPlanVO)((Button)sender).Tag;
                // An empty Guid means the table has no open order.
                Guid orderId = _fdm.GetOrderId_ForTable(table.Id);
                // An open order keeps its own property; otherwise the Sale order property is
                // fetched, so a new order from a table is a sale.
                OrderPropertiesVO property = orderId != Guid.Empty
                    ? _fdm.GetOrderByFloorId(table.Id).OrderProperty
                    : _fdm.GetOrderProperty(OrderVO.OrderTypes.Sale, true, true);
                // Passes the table, the order Id (empty for a new order), and the invoice and
                // category stored by ShowForm.
                new frmOrderTouch().OrderShow(property, true, table, orderId, _invoice, _category);
                // Rebuilds the buttons once OrderShow returns so colours and representatives show
                // any change to the table's order.
                refreshTables();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                refreshTables();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
