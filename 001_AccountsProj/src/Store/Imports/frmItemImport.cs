/*
 * Loads an Excel sheet into the grid, then sends its rows to ItemFDM's ItemsImport on a worker
 * thread while a progress panel is shown. Open Excel must come first, because Import reads the
 * table stored by it; the text returned by the import is kept and shown afterwards.
 */
using AppServer.AppCode;
using AppServer.ExcelSheet;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Animation;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using FDM.Store;
namespace AccountsProj.Store.Imports
{
    public partial class frmItemImport : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Stays null until a sheet is opened; if Import is clicked first, the Rows access throws
        /// and the catch reports it.
        /// </summary>
        DataTable data;
        ItemFDM _fdm = new ItemFDM();
        string msg = "";
        public frmItemImport()
        {
            InitializeComponent();
        }

        private void btnOpenExcel_ElementClick(object sender, NavElementEventArgs e)
        {
            try
            {
                data = new ExcelHelper().OpenExcelFile(true);
                gcItemImport.DataSource = data;
                gcItemImport.ForceInitialize();
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private async void btnImport_ElementClick(object sender, NavElementEventArgs e)
        {
            try
            {
                progressPanel1.Show();
                progressPanel1.Caption = string.Format(" Busy Importing : {0} Items, Please be patient", data.Rows.Count);
                await PersistItems(data);
                progressPanel1.Hide();
                AppHelper.ShowMessage(this, msg);

            }
            catch (Exception ex)
            {
                progressPanel1.Hide();
                // Reports the inner exception when there is one, otherwise the caught exception
                // itself.
                AppHelper.ShowException(this, ex.InnerException ?? ex);
            }
        }

        private async Task PersistItems(DataTable dataTable)
        {
            await Task.Run(() =>
                {
                    // Set on the worker thread and read on the UI thread only after the await
                    // completes.
                    msg = _fdm.ItemsImport(dataTable);
                }
            );
         }
    }
}
