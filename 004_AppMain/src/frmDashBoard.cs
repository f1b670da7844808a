using System;
using System.Windows.Forms;
using AppMain.Admin;
using AppMain.Commons;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.DashBoard;
using AppServer.License;
using Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace AppMain
{
    /// <summary>
    /// The MDI main window. Before a login it shows the saved company connections
    /// (ucDashBoardCompany); a click on one connects to it, asks for the login, applies the
    /// licence check and then fills the ribbon with the user's menu (MenuHelper). A ribbon button
    /// opens its screen through frmRunForm. AppHelper.GetDashBoardForm finds this window by its
    /// name.
    /// </summary>
    public partial class frmDashBoard : Form
    {
        private ucDashBoardCompany _ucDashBoardCompany;

        public frmDashBoard()
        {
            InitializeComponent();
        }

        private void frmDashBoard_Load(object sender, EventArgs e)
        {
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
            showCompanies(false);
        }

        #region Companies
        /// <summary>
        /// Shows the saved connections (config.xml) as tiles, in place of any shown before.
        /// isDisconnect keeps the tiles from logging in to the first connection in the background.
        /// </summary>
        private void showCompanies(bool isDisconnect)
        {
            if (_ucDashBoardCompany != null && !_ucDashBoardCompany.IsDisposed)
            {
                Controls.Remove(_ucDashBoardCompany);
                _ucDashBoardCompany.Dispose();
            }
            _ucDashBoardCompany = new ucDashBoardCompany(ClientSize.Width, ClientSize.Height - ribbonControl1.Height, isDisconnect);
            _ucDashBoardCompany.Dock = DockStyle.Fill;
            _ucDashBoardCompany.ItemClick += ucDashBoardCompany_ItemClick;
            Controls.Add(_ucDashBoardCompany);
            _ucDashBoardCompany.BringToFront();
        }

        /// <summary>
        /// The tile's Tag holds its connection.
        /// </summary>
        private void ucDashBoardCompany_ItemClick(object sender, TileItemEventArgs e)
        {
            Connection connection = e.Item.Tag as Connection;
            if (connection == null)
                return;
            Connect(connection);
        }

        /// <summary>
        /// Connects to the company, logs the user in and applies the licence check; only a licensed
        /// start gets the menu. Any other outcome leaves the company disconnected again.
        /// </summary>
        public void Connect(Connection connection)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                new Connection().SessionConnect_Login(connection);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                AppHelper.ShowException(this, ex);
                OnDisconnected();
                return;
            }
            Cursor = Cursors.Default;

            bool isLicensed = false;
            try
            {
                using (frmLogin frm = new frmLogin())
                {
                    // The licence is checked only for a user who logged in.
                    isLicensed = frm.ShowDialog(this) == DialogResult.OK && licenseCheck();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
            if (!isLicensed)
            {
                OnDisconnected();
                return;
            }

            try
            {
                LoadMenu();
                Text = string.Format("{0} - {1} - {2}", ProductName, connection.DataBaseName, AppHelper.CurrentUser.Name);
                new BackgroundTasks().RunRecurringTasks();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The licence check as LicenseHelper decides it: licensed or within the grace period goes
        /// on; a suspended licence shows the suspension screen; a request not yet approved, or the
        /// request form just shown, stops here.
        /// </summary>
        private bool licenseCheck()
        {
            LicenseActions action = new LicenseHelper().LicenseAction();
            switch (action)
            {
                case LicenseActions.Licensed:
                    return true;
                case LicenseActions.Extension:
                    AppHelper.ShowMessage(this, AppHelper.RightToLeft ? "انتهت مدة الترخيص، يرجى التجديد" : "The licence has expired, please renew it");
                    return true;
                case LicenseActions.Suspended:
                    using (frmLicenseSuspend frm = new frmLicenseSuspend())
                    {
                        frm.ShowDialog(this);
                    }
                    return false;
                case LicenseActions.Pending:
                    MessageBox.Show(this, AppHelper.RightToLeft ? "طلب الترخيص لهذا الجهاز بانتظار الموافقة" : "The licence request of this device waits for approval.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                default:
                    return false;
            }
        }
        #endregion

        #region Menu
        /// <summary>
        /// Fills the ribbon with the current user's menu; the system group moves to the settings
        /// page.
        /// </summary>
        public void LoadMenu()
        {
            MenuHelper.LoadMenuItems(ref ribbonControl1, ref ribbonPageGroup1);
        }

        /// <summary>
        /// Every ribbon button comes here: the window's own buttons are handled here, the others
        /// open their screen through frmRunForm with the menu entry's property id (Tag).
        /// </summary>
        private void ribbonControl1_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                switch (e.Item.Name)
                {
                    case "barbtnConnection":
                        frmConnection._create = true;
                        using (frmConnection frm = new frmConnection())
                        {
                            frm.ShowDialog(this);
                        }
                        if (ribbonControl1.Pages.Contains(ribbonPageHome))
                            showCompanies(true);
                        break;
                    case "barbtnDataBase":
                        showUserControl(new ucDataBaseMaintenance(), barbtnDataBase.Caption);
                        if (ribbonControl1.Pages.Contains(ribbonPageHome))
                            showCompanies(true);
                        break;
                    case "barbtnAbout":
                        showUserControl(new ucAbout(), barbtnAbout.Caption);
                        break;
                    case "barbtnDisconect":
                        OnDisconnected();
                        break;
                    default:
                        Guid propertyId = e.Item.Tag is Guid ? (Guid)e.Item.Tag : Guid.Empty;
                        new frmRunForm().ShowForm(e.Item.Name, this, propertyId);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void showUserControl(UserControl userControl, string caption)
        {
            using (Form frm = new Form())
            {
                frm.Text = caption;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Size = userControl.Size + new System.Drawing.Size(16, 40);
                frm.RightToLeft = RightToLeft;
                userControl.Dock = DockStyle.Fill;
                frm.Controls.Add(userControl);
                frm.ShowDialog(this);
            }
        }
        #endregion

        #region Disconnect
        /// <summary>
        /// Closes the open screens and the company's session, takes the user's menu off the ribbon
        /// and shows the company connections again. A user who had the menu (no home page) is
        /// logged out.
        /// </summary>
        public void OnDisconnected()
        {
            if (!ribbonControl1.Pages.Contains(ribbonPageHome))
                new Data.DAO.UserTrackerDAO().LogOut();
            foreach (Form child in MdiChildren)
            {
                child.Close();
            }
            Connection.SessionDiscounect(true);

            ribbonControl1.Pages.Clear();
            ribbonControl1.Pages.Add(ribbonPageHome);
            if (ribbonPageGroup1.Page != ribbonPageHome)
                ribbonPageHome.Groups.Add(ribbonPageGroup1);
            Text = ProductName;

            showCompanies(true);
        }
        #endregion
    }
}
