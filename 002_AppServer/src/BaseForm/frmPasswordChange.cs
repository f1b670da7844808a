/*
 * Lets the signed-in user change their password. Load fetches the user record by the current
 * user's id, and Save runs two checks that share the _isValid flag; the new password is persisted
 * only when that flag ends up true. The old password is checked by decrypting the stored
 * PasswordEncrypt and comparing it with the typed text. Entering the confirm box runs the first
 * check early, so error messages can appear before Save is pressed.
 */
using AppServer.AppCode;
using AppServer.License;
using Data;
using Data.Validation;
using FDM;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WinControls;

namespace AppServer.BaseForm
{
    public class frmPasswordChange : AppFormBase
    {
        /// <summary>
        /// Each check clears this flag at its start, so it only ever holds the result of the most
        /// recent check.
        /// </summary>
        private bool _isValid = false;
        UserVO _user = new UserVO();
        UserFDM _fdm = new UserFDM();

        private IContainer components;
        private WinTextBox tbOldPassword;
        private WinToolStripItm tsUserItem;
        private WinTextBox tbNewPassword;
        private WinTextBox tbConfirmPass;

        public frmPasswordChange()
        {
            InitializeComponent();
        }

        private void tsUserItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
            }
        }

        private void EndEdit()
        {
            try
            {
                // Both checks run even when the first one fails, so the user can see two messages
                // in a row.
                matchOldPasswordWithNewPassword();
                ConfirmNewPassword();
               
                // This flag reflects ConfirmNewPassword alone. That method repeats the
                // old-password check and fails whenever the new text is empty, because an empty
                // confirm fails and a non-empty confirm then mismatches, so an empty new password
                // is never saved.
                if (_isValid)
                {
                    _user.Password = tbNewPassword.Text;
                    _fdm.Persist(_user);
                    AppHelper.ShowMessage(this, "Password has been changed ");
                    Close();
                }

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmPasswordChange_Load(object sender, EventArgs e)
        {
            try
            {
                tsUserItem.Items["btnPrintDefault"].Visible = false;
                tsUserItem.Items["btnDelete"].Visible = false;
                // If this lookup throws, the error is shown and _user stays the empty instance
                // created with the field.
                _user = _fdm.GetUserById(AppBaseEntity.UserCurrentStatic.Id);
                tbOldPassword.Focus();
                
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void matchOldPasswordWithNewPassword()
        {
            try
            {
                _isValid = false;
                // string.Equals compares ordinally and case-sensitively, so typing "Abc" against a
                // stored "abc" fails.
                if (string.IsNullOrEmpty(tbOldPassword.Text) || !tbOldPassword.Text.Equals(DataEncryptor.DecryptString(_user.PasswordEncrypt)))
                {
                    throw new Exception("Please type the current password correctly");
                }

                if (string.IsNullOrEmpty(tbNewPassword.Text))
                {
                    tbNewPassword.Clear();
                    tbNewPassword.Focus();
                    tbNewPassword.BackColor = System.Drawing.Color.Pink;
                    throw new Exception("The new password does NOT match the old password");
                }

                _isValid = true;
            }
            catch (Exception ex)
            {
                // Focus returns to the old-password box on any failure, even when the new-password
                // box was the cause.
                tbOldPassword.Focus();
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnConfirmPass_Leave(object sender, EventArgs e)
        {
            if(tbConfirmPass.Focused)
                ConfirmNewPassword();
        }

        private void ConfirmNewPassword()
        {
            try
            {
                _isValid = false;
                if (string.IsNullOrEmpty(tbOldPassword.Text) || !tbOldPassword.Text.Equals(DataEncryptor.DecryptString(_user.PasswordEncrypt)))
                {
                    throw new Exception("Please type the current password correctly");
                }

                // A mismatch fails as well as an empty box. For example, new "abc" with confirm
                // "abd" clears the confirm box and turns it pink.
                if (string.IsNullOrEmpty(tbConfirmPass.Text) || (!string.IsNullOrEmpty(tbConfirmPass.Text)&& !tbNewPassword.Text.Equals(tbConfirmPass.Text)))
                {
                    tbConfirmPass.Clear();
                    tbConfirmPass.BackColor = System.Drawing.Color.Pink;
                    throw new Exception("The new password is not been confirmed, Please retype again");
                }

                if 
                ((!string.IsNullOrEmpty(tbConfirmPass.Text)) && tbNewPassword.Text.Equals(tbConfirmPass.Text))
                {
                    _isValid = true;
                }
                else
                {
                    _isValid = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                tbOldPassword.Focus();
                AppHelper.ShowException(this, ex);
            }
        }

        private void tbConfirmPass_Enter(object sender, EventArgs e)
        {
            matchOldPasswordWithNewPassword();
        }

        private void frmPasswordChange_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+End opens the license list only when the old-password box holds one fixed
            // text; this handler is wired to both that box and the form.
            if (e.Control && e.Alt && e.KeyCode == Keys.End && this.tbOldPassword.Text.Equals("<LICENSE_ADMIN_PASSWORD>"))
            {
                frmLicenseList f = new frmLicenseList();
                var dhForm = AppHelper.GetDashBoardForm();
                // The list is sized to 90% of the dashboard; for example, a 1600×900 dashboard
                // gives a 1440×810 list.
                f.Width = (int)(dhForm.Width * .9);
                f.Height = (int)(dhForm.Height * .9);
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            tbOldPassword = new WinTextBox(components);
            tsUserItem = new WinToolStripItm(components);
            tbNewPassword = new WinTextBox(components);
            tbConfirmPass = new WinTextBox(components);
            this.SuspendLayout();
            // 
            // tbOldPassword
            // 
            tbOldPassword.DecmailRound = 2;
            tbOldPassword.DelayedTextChangedTimeout = 0;
            tbOldPassword.IsDecmailRound = false;
            tbOldPassword.Label = "Password";
            tbOldPassword.LabelArabic = "الرقم السري";
            tbOldPassword.Location = new System.Drawing.Point(90, 48);
            tbOldPassword.Name = "tbOldPassword";
            tbOldPassword.Size = new System.Drawing.Size(165, 20);
            tbOldPassword.TabIndex = 0;
            tbOldPassword.UseSystemPasswordChar = true;
            tbOldPassword.KeyDown += new KeyEventHandler(frmPasswordChange_KeyDown);
            // 
            // tsUserItem
            // 
            tsUserItem.Location = new System.Drawing.Point(0, 0);
            tsUserItem.Name = "tsUserItem";
            tsUserItem.ShowNavigation = false;
            tsUserItem.Size = new System.Drawing.Size(370, 38);
            tsUserItem.TabIndex = 8;
            tsUserItem.tb_KeyDown = null;
            tsUserItem.Text = "winToolStripItm1";
            tsUserItem.ItemClicked += new ToolStripItemClickedEventHandler(tsUserItem_ItemClicked);
            // 
            // tbNewPassword
            // 
            tbNewPassword.DecmailRound = 2;
            tbNewPassword.DelayedTextChangedTimeout = 0;
            tbNewPassword.IsDecmailRound = false;
            tbNewPassword.Label = "New Pass";
            tbNewPassword.LabelArabic = "الرقم الجديد";
            tbNewPassword.Location = new System.Drawing.Point(90, 74);
            tbNewPassword.Name = "tbNewPassword";
            tbNewPassword.Size = new System.Drawing.Size(165, 20);
            tbNewPassword.TabIndex = 1;
            tbNewPassword.UseSystemPasswordChar = true;
            // 
            // tbConfirmPass
            // 
            tbConfirmPass.DecmailRound = 2;
            tbConfirmPass.DelayedTextChangedTimeout = 0;
            tbConfirmPass.IsDecmailRound = false;
            tbConfirmPass.Label = "Confirm Pass";
            tbConfirmPass.LabelArabic = "تأكيد الرقم";
            tbConfirmPass.Location = new System.Drawing.Point(90, 100);
            tbConfirmPass.Name = "tbConfirmPass";
            tbConfirmPass.Size = new System.Drawing.Size(165, 20);
            tbConfirmPass.TabIndex = 2;
            tbConfirmPass.UseSystemPasswordChar = true;
            tbConfirmPass.Enter += new EventHandler(tbConfirmPass_Enter);
            tbConfirmPass.Leave += new EventHandler(btnConfirmPass_Leave);
            // 
            // frmPasswordChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 145);
            this.Controls.Add(tsUserItem);
            this.Controls.Add(tbConfirmPass);
            this.Controls.Add(tbNewPassword);
            this.Controls.Add(tbOldPassword);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "frmPasswordChange";
            this.Text = "Password Change";
            this.Load += new EventHandler(frmPasswordChange_Load);
            this.KeyDown += new KeyEventHandler(frmPasswordChange_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
