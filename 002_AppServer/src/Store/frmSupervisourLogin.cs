/*
 * Asks for a supervisor password and leaves the outcome in static state for the caller to read
 * once the dialog closes. The constructor sets AppHelper.IsAuthorised to false. OK looks the
 * password up with UserFDM.GetAuthorisedForWholeSale; on a match it stores the user and that
 * user's MaxDiscount, sets the flag and closes. A failed lookup keeps the dialog open for another
 * try.
 */
using AppServer.AppCode;
using Data;
using FDM;
using System;
using System.Windows.Forms;

namespace AppServer.Store
{
    /// <summary>
    /// A supervisor (or manager) authorises a restricted point-of-sale action with the password:
    /// on success AppHelper.IsAuthorised is set and AuthorisedUser and MaxDiscount hold the
    /// supervisor and the discount the supervisor may give.
    /// </summary>
    public class frmSupervisourLogin : Form
    {
        /// <summary>
        /// Static so they outlive the form. They are written only on success, so after a failed or
        /// cancelled attempt they still hold whatever an earlier success left.
        /// </summary>
        public static UserVO AuthorisedUser;
        public static decimal MaxDiscount;

        private Label lblPassword;
        private TextBox tbPassword;
        private Button btnOk;
        private Button btnCancel;

        public frmSupervisourLogin()
        {
            InitializeComponent();
            // Reset on every construction, so closing the dialog by any route other than a
            // successful OK leaves the flag false.
            AppHelper.IsAuthorised = false;
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "موافقة المشرف";
                lblPassword.Text = "كلمة المرور";
                btnOk.Text = "موافق";
                btnCancel.Text = "الغاء";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                UserVO user = new UserFDM().GetAuthorisedForWholeSale(tbPassword.Text);
                if (user == null)
                {
                    AppHelper.IsAuthorised = false;
                    MessageBox.Show(AppHelper.RightToLeft ? "كلمة المرور غير صحيحة" : "Wrong supervisor password", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Selecting the rejected entry lets the user type over it at once.
                    tbPassword.SelectAll();
                    return;
                }
                AuthorisedUser = user;
                MaxDiscount = user.MaxDiscount;
                AppHelper.IsAuthorised = true;
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AppHelper.IsAuthorised = false;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPassword.Location = new System.Drawing.Point(12, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(90, 20);
            this.lblPassword.Text = "Password";
            this.tbPassword.Location = new System.Drawing.Point(110, 12);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(170, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            this.btnOk.Location = new System.Drawing.Point(110, 45);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 26);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new System.Drawing.Point(200, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 85);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblPassword, this.tbPassword, this.btnOk, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSupervisourLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Supervisor Login";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
