/*
 * Shows the stored connection entries from Config.GetConnections in a read-only grid and runs
 * database tasks on them from the nav buttons. The handlers that can change the stored list (New,
 * Exist, Delete, Restore) re-read GetConnections after their dialog or save and rebind the grid,
 * so grid rows follow stored order. Handlers that act on one entry map the focused row handle to a
 * data source index and cast DataSource to IList<Connection>. Most exceptions end up in a message
 * box.
 */
using System;
using System.Collections.Generic;

using Business.UserAccess;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Smo.Agent;
using Microsoft.SqlServer.Management.Common;
using System.Data.SqlClient;
using Business.Commons;
using System.Windows.Forms;
using AppServer;
using AppServer.AppCode;
using Data;
using DevExpress.XtraGrid.Columns;
using System.Security.Policy;

namespace AppMain.Admin
{
    public partial class ucDataBaseMaintenance : System.Windows.Forms.UserControl
    {
        public ucDataBaseMaintenance()
        {
            InitializeComponent();
        }
        private void ucDataBaseMaintenance_Load(object sender, EventArgs e)
        {
            // Columns are set up by position below, so this layout depends on the order of the
            // properties on the items GetConnections returns.
            gcDataBaseMaintenance.DataSource = AppServer.AppCode.Config.GetConnections();
            gvDataBaseMaintenance.OptionsBehavior.Editable = false;
            // Widths are fractions of the grid width at load time: with the designer width of 650,
            // column 0 gets Convert.ToInt32(97.5) = 98 and column 1 gets Convert.ToInt32(162.5) =
            // 162, since Convert rounds halves to even.
            gvDataBaseMaintenance.Columns[0].Width = Convert.ToInt32(gcDataBaseMaintenance.Width * 0.15);
            gvDataBaseMaintenance.Columns[1].Width = Convert.ToInt32(gcDataBaseMaintenance.Width * 0.25);
            gvDataBaseMaintenance.Columns[2].Visible = false;
            gvDataBaseMaintenance.Columns[3].Width = Convert.ToInt32(gcDataBaseMaintenance.Width * 0.05);
            gvDataBaseMaintenance.Columns[5].Visible = false;
            gvDataBaseMaintenance.Columns[6].Visible = false;
            gvDataBaseMaintenance.Columns[7].Width = Convert.ToInt32(gcDataBaseMaintenance.Width * 0.1);
            gvDataBaseMaintenance.Columns[8].Visible = false;
            gvDataBaseMaintenance.Columns[9].Visible = false;
            gvDataBaseMaintenance.Columns[10].Visible = false;
            gvDataBaseMaintenance.Columns[11].Visible = false;
            // This column is hidden by name rather than by index.
            gvDataBaseMaintenance.Columns["DefaultExpiration"].Visible = false;
            gvDataBaseMaintenance.OptionsView.EnableAppearanceEvenRow = true;
            gvDataBaseMaintenance.OptionsView.EnableAppearanceOddRow = true;
            AppServer.XtraGrid.GridHelper.ShowRowNumber(this.gvDataBaseMaintenance);
        }

        private void btnNew_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            try
            {
                NewDatabase.frmNewCompany frmNewCompany = new NewDatabase.frmNewCompany();
                // The grid is reloaded once the modal dialog closes, whatever the dialog result
                // was.
                frmNewCompany.ShowDialog();
                gcDataBaseMaintenance.DataSource = AppServer.AppCode.Config.GetConnections();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnExist_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            try
            {
                AppServer.BaseForm.frmConnection frmConnection = new AppServer.BaseForm.frmConnection();
                // _create is a static field, so this sets shared state on the class before the
                // dialog is shown, not a value on this one instance.
                AppServer.BaseForm.frmConnection._create = false;
                frmConnection.ShowDialog();
                gcDataBaseMaintenance.DataSource = AppServer.AppCode.Config.GetConnections();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnDelete_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            // Anything but No continues, which with YesNo buttons means Yes. The focus check comes
            // after the prompt, so with no row focused the user is asked and then nothing is
            // deleted.
            if (DialogResult.No != MessageBox.Show("Are you sure to DELETE THIS Data Base?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                if (gvDataBaseMaintenance.FocusedRowHandle < 0)
                {
                    return;
                }
                // The list is re-read and then saved back whole, so Save writes every remaining
                // entry, not only the change.
                AppServer.AppCode.Config objconnection = new AppServer.AppCode.Config();
                objconnection.Connections = AppServer.AppCode.Config.GetConnections();
                // The focused row handle is mapped to its data source index, which matches the
                // freshly re-read list in stored order.
                objconnection.Connections.RemoveAt(gvDataBaseMaintenance.GetDataSourceRowIndex(gvDataBaseMaintenance.FocusedRowHandle));
                AppServer.AppCode.Config.Save(objconnection);
                gcDataBaseMaintenance.DataSource = AppServer.AppCode.Config.GetConnections();
            }
        }

        private void btnUpdate_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            try
            {
                if (gvDataBaseMaintenance.FocusedRowHandle < 0)
                {
                    return;
                }
                // The focused entry is the argument, and the returned text is shown only after the
                // message and menu refreshes below have also succeeded.
                string Message = Data.Connection.DataBaseUpdate(((IList<Connection>)gcDataBaseMaintenance.DataSource)[gvDataBaseMaintenance.GetDataSourceRowIndex(gvDataBaseMaintenance.FocusedRowHandle)]);


                new MessageBE().UpdateMessages();


                MenuBE menuBE = new MenuBE();
                RibbonMenu ribbonMenu = new RibbonMenu();
                // The menu built by RibbonMenu is passed to MenuUpdate. An exception here also
                // sends control to the catch block.
                menuBE.MenuUpdate(ribbonMenu.createMenu());

                MessageBox.Show(this, Message, "Info", MessageBoxButtons.OK);

            }
            catch (Exception)
            {
                // The notice is shown before the retry. The retry does not repeat the message and
                // menu refreshes, and its returned text is not shown.
                AppHelper.ShowMessage(ParentForm, "\n Please be patient, While we Trying to fix the issue");
                // After any failure the schema update runs once more; an exception from this
                // second call is shown to the user.
                try
                {
                    Data.Connection.DataBaseUpdate(((IList<Connection>)gcDataBaseMaintenance.DataSource)[gvDataBaseMaintenance.GetDataSourceRowIndex(gvDataBaseMaintenance.FocusedRowHandle)]);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnBackup_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {

            try
            {
                // Unlike Restore, Backup needs a focused entry and returns without a dialog when
                // none is focused.
                if (gvDataBaseMaintenance.FocusedRowHandle < 0)
                {
                    return;
                }
                // The grid is not reloaded afterward, since the stored list is not changed here.
                AppMain.SQLMaintenance.frmSQLBackup frmSQLBackup = new AppMain.SQLMaintenance.frmSQLBackup(((IList<Connection>)gcDataBaseMaintenance.DataSource)[gvDataBaseMaintenance.GetDataSourceRowIndex(gvDataBaseMaintenance.FocusedRowHandle)]);
                frmSQLBackup.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRestore_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            try
            {

                // A blank Connection is the default, so the restore dialog still opens when no row
                // is focused.
                Connection connection = new Connection();

                if (gvDataBaseMaintenance.FocusedRowHandle >= 0)
                {
                    connection = ((IList<Connection>)gcDataBaseMaintenance.DataSource)[gvDataBaseMaintenance.GetDataSourceRowIndex(gvDataBaseMaintenance.FocusedRowHandle)];
                }
                AppMain.SQLMaintenance.frmSQLRestore frmSQLRestore = new AppMain.SQLMaintenance.frmSQLRestore(connection);
                frmSQLRestore.ShowDialog();
                // The list is re-read after the dialog closes, in case the restore added or
                // changed stored entries.
                gcDataBaseMaintenance.DataSource = AppServer.AppCode.Config.GetConnections();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
