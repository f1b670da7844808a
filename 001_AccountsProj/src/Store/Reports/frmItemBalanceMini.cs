using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.Store.Reports
{
    /// <summary>
    /// A small window with the balances of some items by store, opened at the mouse position
    /// from the invoice. When a store may be picked, a double click on a row returns its store.
    /// </summary>
    public partial class frmItemBalanceMini : AppFormBase
    {
        InvoiceFDM _fdm = new InvoiceFDM();
        List<Guid> _itemIds = new List<Guid>();
        bool _isStoreSelect;
        Guid _storeId = Guid.Empty;

        public frmItemBalanceMini()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the balances of the items as a dialog at the given location and returns the
        /// store picked, or Guid.Empty when none was.
        /// </summary>
        public Guid FormShow(List<Guid> itemIds, bool isStoreSelect, Point location)
        {
            _itemIds = itemIds ?? new List<Guid>();
            _isStoreSelect = isStoreSelect;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            ShowDialog();
            return _storeId;
        }

        private void frmItemBalanceMini_Load(object sender, EventArgs e)
        {
            try
            {
                var balances = new List<ItemBalanceVO>();
                foreach (var itemId in _itemIds)
                    balances.AddRange(_fdm.GetItemBalancesByItemId(itemId));
                gcBalance.DataSource = balances;
                gvBalance.PopulateColumns();
                gvBalance.BestFitColumns();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvBalance_DoubleClick(object sender, EventArgs e)
        {
            if (!_isStoreSelect) return;
            var balance = gvBalance.GetRow(gvBalance.FocusedRowHandle) as ItemBalanceVO;
            if (balance?.Store == null) return;
            _storeId = balance.Store.Id;
            Close();
        }
    }
}
