/*
 * Shown when the license is suspended: on load, the top button's caption becomes the shared
 * suspension message. Renew opens the license request form modally, and Close closes this form.
 */
using Data;
using System;
using System.Windows.Forms;

namespace AppServer.License
{

    public partial class frmLicenseSuspend : Form
    {
        public frmLicenseSuspend()
        {
            InitializeComponent();
        }

        private void frmLicenseSuspend_Load(object sender, EventArgs e)
        {
            btnSuspended.Text = Data.CommonMethods.HelperName.SuspendedMessage;
        }

        private void btnRenew_Click(object sender, EventArgs e)
        {
            frmLicense frm = new frmLicense();
            frm.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
