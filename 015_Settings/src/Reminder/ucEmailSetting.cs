/*
 * Shows the company mail account from SettingsFDM in five text boxes and either saves it or sends
 * a test. Both buttons go through endEdit, which copies the boxes into a settings object. Save
 * writes into the shared _companySetting and persists it, while the test fills a fresh object that
 * carries over only the company names. Load must run first, to fill the boxes and replace the
 * default object with the stored one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Data.VO.Settings;
using FDM.Settings;
using Settings.Properties;

namespace Settings.Reminder
{
    /// <summary>
    /// Edits the company's mail account that the reminder mails go out through, saves it through
    /// SettingsFDM and tries it with a mail to itself.
    /// </summary>
    public class ucEmailSetting : UserControl
    {
        private IContainer components;
        private Button btnSave;
        private WinControls.WinSimpleButton btnTest;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbEmailPassword;
        private WinControls.WinTextBox tbSmtpHost;
        private WinControls.WinTextBox tbPort;
        private WinControls.WinTextBox tbSignature;

        /// <summary>
        /// Starts as an empty object so the buttons have a target even before Load runs.
        /// </summary>
        private CompanySettingVO _companySetting = new CompanySettingVO();
        private SettingsFDM _fdm = new SettingsFDM();

        public ucEmailSetting()
        {
            InitializeComponent();
        }

        private void ucEmailSetting_Load(object sender, EventArgs e)
        {
            // Null means no setting is stored yet; a new object keeps the fields at their defaults.
            _companySetting = _fdm.getCompanySetting() ?? new CompanySettingVO();
            tbEmail.Text = _companySetting.Email;
            tbEmailPassword.Text = _companySetting.EmailPassword;
            tbSmtpHost.Text = _companySetting.SmtpHost;
            tbPort.Text = _companySetting.Port + "";
            tbSignature.Text = _companySetting.Signature;
        }

        /// <summary>
        /// A port that is not a number ends in the catch, and nothing is saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // endEdit writes email, password and host before it parses the port, so a bad port
                // leaves those already changed in _companySetting.
                endEdit(_companySetting);
                MessageBox.Show(_fdm.Persist(_companySetting));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Tries the typed account on a copy, because the test writes its own signature into the
        /// settings it is given.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the two names are taken from the stored setting; every other field of the
                // copy stays at its default until endEdit fills it.
                var companySetting = new CompanySettingVO { LocalName = _companySetting.LocalName, EnglishName = _companySetting.EnglishName };
                endEdit(companySetting);
                // EmailTest reports success as a bool, which is turned into one of two fixed
                // messages.
                MessageBox.Show(_fdm.EmailTest(companySetting) ? "Email sent" : "Email failed");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void endEdit(CompanySettingVO companySetting)
        {
            companySetting.Email = tbEmail.Text;
            companySetting.EmailPassword = tbEmailPassword.Text;
            companySetting.SmtpHost = tbSmtpHost.Text;
            // Parsed under the current culture, so "587" gives 587. Non-numeric text throws, and
            // the exception goes out to the caller's catch.
            companySetting.Port = Convert.ToInt32(tbPort.Text);
            companySetting.Signature = tbSignature.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every box sits at x 107 with width 163 and is handed the components container.
        /// </summary>
        private WinControls.WinTextBox newTextBox(string name, string label, string labelArabic, int top)
        {
            var textBox = new WinControls.WinTextBox(components);
            textBox.DecmailRound = 2;
            textBox.Label = label;
            textBox.LabelArabic = labelArabic;
            textBox.Location = new System.Drawing.Point(107, top);
            textBox.Name = name;
            textBox.Size = new System.Drawing.Size(163, 20);
            Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnSave = new System.Windows.Forms.Button();
            btnTest = new WinControls.WinSimpleButton();
            SuspendLayout();
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSave.BackgroundImage = Resources.Save_32x32;
            btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnSave.Location = new System.Drawing.Point(328, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(63, 34);
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            tbEmail = newTextBox("tbEmail", "Email", "البريد الإلكتروني", 59);
            tbEmailPassword = newTextBox("tbEmailPassword", "Password", "الرقم السري", 85);
            tbEmailPassword.UseSystemPasswordChar = true;
            tbSmtpHost = newTextBox("tbSmtpHost", "Smtp Host", "خادم البريد", 111);
            tbPort = newTextBox("tbPort", "Port", "المنفذ", 137);
            tbSignature = newTextBox("tbSignature", "Signature", "التوقيع", 163);
            tbSignature.Multiline = true;
            tbSignature.Size = new System.Drawing.Size(163, 60);
            btnTest.Location = new System.Drawing.Point(107, 230);
            btnTest.Name = "btnTest";
            btnTest.Size = new System.Drawing.Size(163, 23);
            btnTest.Text = AppServer.AppCode.AppHelper.RightToLeft ? "تجربة البريد" : "Test Email";
            btnTest.Click += btnTest_Click;
            Controls.Add(btnTest);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "ucEmailSetting";
            Size = new System.Drawing.Size(394, 280);
            Load += ucEmailSetting_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
