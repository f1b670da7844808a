using AppServer.AppCode;
using Data.DAO.Store;
using System;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.Store
{
    /// <summary>
    /// A small window beside the item selection showing the units of the focused item with their
    /// sale and purchase prices.
    /// </summary>
    public class frmItemPrices : Form
    {
        private DataGridView dgPrices;

        public frmItemPrices()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the prices of itemId in a window placed at left (the selection window's width),
        /// top (the grid's top) and as wide as width allows.
        /// </summary>
        public void ShowForm(Guid itemId, int left, int top, int width)
        {
            try
            {
                var units = new ItemUnitDAO().GetBy(itemId);
                dgPrices.DataSource = units.Select(o => new
                {
                    Unit = o.Unit?.Name,
                    o.BarCode,
                    o.ConversionRate,
                    o.SalePrice,
                    o.PurchasePrice
                }).ToList();
                StartPosition = FormStartPosition.Manual;
                Left = left;
                Top = top;
                Width = Math.Max(300, width / 2);
                if (!Visible) Show();
                BringToFront();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void InitializeComponent()
        {
            this.dgPrices = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgPrices)).BeginInit();
            this.SuspendLayout();
            this.dgPrices.AllowUserToAddRows = false;
            this.dgPrices.AllowUserToDeleteRows = false;
            this.dgPrices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPrices.Name = "dgPrices";
            this.dgPrices.ReadOnly = true;
            this.dgPrices.RowHeadersVisible = false;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.dgPrices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmItemPrices";
            this.ShowInTaskbar = false;
            this.Text = "Item Prices";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dgPrices)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
