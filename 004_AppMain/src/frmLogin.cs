using System;
using System.Windows.Forms;
using AppServer.AppCode;
using Data;
using FDM;

namespace AppMain
{
    /// <summary>
    /// The login of the connected company: UserFDM.GetUserBy checks the user name and password
    /// and makes the user current (AppHelper.CurrentUser), and the log-in is recorded for the
    /// user tracker. DialogResult is OK once a user has logged in.
    /// </summary>
    public partial class frmLogin : Form
    {
        private readonly UserFDM _fdm = new UserFDM();

        /// <summary>
        /// The user who logged in, null until then.
        /// </summary>
        public UserVO User { get; private set; }

        public frmLogin()
        {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "تسجيل الدخول";
                lblUserName.Text = "اسم المستخدم";
                lblPassword.Text = "كلمة المرور";
                btnLogin.Text = "دخول";
                btnCancel.Text = "إلغاء";
            }
            if (Connection.CurrentConnection != null)
                Text += " - " + Connection.CurrentConnection.DataBaseName;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                User = _fdm.GetUserBy(tbUserName.Text, tbPassword.Text);
                if (User == null)
                {
                    MessageBox.Show(this, AppHelper.RightToLeft ? "اسم المستخدم أو كلمة المرور غير صحيحة" : "The user name or the password is wrong.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    tbPassword.SelectAll();
                    tbPassword.Focus();
                    return;
                }
                new Data.DAO.UserTrackerDAO().LogIn();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
