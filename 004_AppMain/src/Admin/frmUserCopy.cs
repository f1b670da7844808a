/*
 * Loads a copy of a user record into six text boxes when the form opens, then on Save writes the
 * box contents back onto that same UserVO and persists it through the UserFDM. _user carries the
 * record between the two steps, so EndEdit relies on beginEdit having run first from the Load
 * event. Any error while saving is shown without closing the form.
 */
using System;
using System.Windows.Forms;

using Data;
using FDM;
using DevExpress.XtraBars.Alerter;
using AppServer.AppCode;
using AppServer.Properties;
using WinControls;

namespace AppMain.Admin
{
    public partial class frmUserCopy : AppServer.BaseForm.AppFormBase
    {
        public frmUserCopy()
        {
            InitializeComponent();
        }
        UserVO _user = new UserVO();
        UserFDM _fdm = new UserFDM();
        AlertControl alert = new AlertControl();
        private void frmUserCopy_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void beginEdit( )
        {
            // The UserVO returned for AppHelper.Id replaces the field's initial object, and Save
            // later writes onto this instance.
            _user = _fdm.GetCloneUser(AppHelper.Id);
            tbNumber.Text = _user.Number.ToString();
            tbCode.Text = _user.Code;
            tbLocalName.Text = _user.LocalName;
            tbEnglishName.Text = _user.EnglishName;
            tbUserName.Text = _user.UserName;
            tbPassword.Text = _user.Password;
        }
        private void EndEdit()
        {
            string messageText = "";
            try
            {
                // tbNumber is disabled, so its text is normally the loaded number; ToInt16 still
                // throws on text such as "abc" or "70000" (above 32767), and the catch keeps the
                // form open.
                _user.Number     = Convert.ToInt16(tbNumber.Text);
                _user.Code       = tbCode.Text;
                _user.LocalName  = tbLocalName.Text;
                _user.EnglishName = tbEnglishName.Text;
                _user.UserName   = tbUserName.Text;
                _user.Password   = tbPassword.Text;

                // Persist runs before the alert and Close, so a failure leaves the user's edits on
                // screen.
                _fdm.Persist(_user );

                // Create a dialog box of the type "AlertControl".
                alert.Show(this,"Notification", messageText, ".......", Resources._checked);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsUserItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string actName = e.ClickedItem.Name;

            // Clicks are routed by the item's Name; names not listed here fall through with no
            // action.
            switch (actName)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnSave":               
                    EndEdit();	
                    break;

                case "btnPrint":       
                    break;
            }
        }

       
   
    }
}
