/*
 * Lists deleted records for a date range and a code search, then restores them or deletes them for
 * good through the ucRecycleBin1 control. The form keeps one search object: refreshGrid copies the
 * date pickers and the toolbar's search text into it and hands it to the control. Toolbar clicks
 * are routed by item name, and deleting asks for confirmation first.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using FDM.Settings;

namespace AppMain.Admin
{
    /// <summary>
    /// The recycle bin: the deleted vouchers, invoices, orders and maintenance records of the
    /// chosen period (Settings' ucRecycleBin), restored or deleted for good, row by row or all at
    /// once.
    /// </summary>
    public partial class frmRecycleBin : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// The search lives as long as the form, so a currency resolved on the first refresh stays
        /// set for every later one.
        /// </summary>
        private SettingsFDM.Search _search = new SettingsFDM.Search();

        public frmRecycleBin()
        {
            InitializeComponent();
        }

        private void frmRecycleBin_Load(object sender, EventArgs e)
        {
            try
            {
                // The date pickers start from the search's own defaults, since refreshGrid reads
                // them back into the search.
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void refreshGrid()
        {
            _search.From = dtFrom.Value;
            _search.To = dtTo.Value;
            _search.Code = tsRecycleBin.Items["tbSearch"].Text;
            // The deleted items are looked up in one currency: the local one, as the ledgers do.
            _search.Currency = _search.Currency ?? new Data.DAO.Accounts.CurrencyDAO().GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local)?.Id;
            ucRecycleBin1.refreshGrid(_search);
        }

        private void tsRecycleBin_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnSelectAll":
                        ucRecycleBin1.selectAllRows();
                        break;
                    case "btnRestore":
                        AppHelper.ShowMessage(this, ucRecycleBin1.restoreSelectedRows());
                        break;
                    case "btnDelete":
                        // When this dialog answers true the click ends here: nothing is deleted
                        // and the grid is not reloaded.
                        if (AppHelper.GetResultDialogResultDelete())
                            return;
                        string msg = ucRecycleBin1.deleteSelectedRows();
                        // The grid is reloaded before the message is shown, so the deleted rows
                        // are already gone from it when the user reads the result.
                        refreshGrid();
                        AppHelper.ShowMessage(this, msg);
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
