/*
 * Edits the company's SMS gateway settings. On load, the setting is fetched through SettingsFDM,
 * and a blank object replaces a missing one. Its text fields fill the boxes, and each combo is
 * bound to its enum type before the stored value is selected. Save copies the boxes and combos
 * back into the same object, requires a user name and password, then shows the string Persist
 * returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Data.VO.Settings;
using FDM.Settings;
using Settings.Properties;

namespace Settings.Reminder
{
    public class ucSmsSetting : UserControl
    {
        private IContainer components;

        private Button btnSave;

        private WinControls.WinTextBox tbSmsPassword;

        private WinControls.WinTextBox tbSmsUserName;

        private WinControls.WinTextBox tbSmsPhoneNumber;

        private WinControls.WinTextBox tbSmsUrl;

        private WinControls.WinTextBox tbSmsApiParameter;

        private WinControls.WinComboBox cbUserType;

        private WinControls.WinComboBox cbSmsLanguage;

        private WinControls.WinTextBox tbSmsSenderName;

        private WinControls.WinTextBox tbCountryCode;

        private WinControls.WinComboBox cbSmsProvider;
        /// <summary>
        /// Holds the object read in the load handler and reused by Save, so any fields this form
        /// doesn't show keep their loaded values when persisted.
        /// </summary>
        private CompanySettingVO _companySetting = new CompanySettingVO();

        private SettingsFDM _fdm = new SettingsFDM();
        public ucSmsSetting()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                _companySetting.SmsUserName = tbSmsUserName.Text;
                _companySetting.SmsSenderName = tbSmsSenderName.Text;
                _companySetting.SmsPassword = tbSmsPassword.Text;
                _companySetting.SmsPhoneNumber = tbSmsPhoneNumber.Text;
                _companySetting.CountryCode = tbCountryCode.Text;
                _companySetting.SmsUrl = tbSmsUrl.Text;
                _companySetting.SmsApiParameter = tbSmsApiParameter.Text;
                // These unboxing casts throw if a combo has no selected value; the catch below
                // shows that message instead.
                _companySetting.SmsUserType = (CompanySettingVO.SmsUserTypes)cbUserType.SelectedValue;
                _companySetting.SmsLanguage = (CompanySettingVO.SmsLanguages)cbSmsLanguage.SelectedValue;
                _companySetting.SmsProvider = (CompanySettingVO.SmsProviders)cbSmsProvider.SelectedValue;
                // The check runs after the fields are copied, so a rejected save leaves the
                // in-memory object changed but not persisted.
                if (string.IsNullOrEmpty(_companySetting.SmsUserName) || string.IsNullOrEmpty(_companySetting.SmsPassword))
                {
                    MessageBox.Show("Please Type the User name and Password");
                    return;
                }
                // Whatever string Persist returns is shown as is.
                MessageBox.Show(_fdm.Persist(_companySetting));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void ucSmsSetting_Load(object sender, EventArgs e)
        {
            // A null result is replaced with a new instance so the reads below don't throw.
            _companySetting = _fdm.getCompanySetting();
            if (_companySetting == null)
            {
                _companySetting = new CompanySettingVO();
            }
            tbSmsUserName.Text = _companySetting.SmsUserName;
            tbSmsPassword.Text = _companySetting.SmsPassword;
            tbSmsSenderName.Text = _companySetting.SmsSenderName;
            tbSmsPhoneNumber.Text = _companySetting.SmsPhoneNumber;
            tbCountryCode.Text = _companySetting.CountryCode;
            tbSmsUrl.Text = _companySetting.SmsUrl;
            tbSmsApiParameter.Text = _companySetting.SmsApiParameter;
            // The enum source is set before SelectedValue so the stored value can match an item in
            // the list.
            cbUserType.EnumDataSource = typeof(CompanySettingVO.SmsUserTypes);
            cbUserType.SelectedValue = _companySetting.SmsUserType;
            cbSmsLanguage.EnumDataSource = typeof(CompanySettingVO.SmsLanguages);
            cbSmsLanguage.SelectedValue = _companySetting.SmsLanguage;
            cbSmsProvider.EnumDataSource = typeof(CompanySettingVO.SmsProviders);
            cbSmsProvider.SelectedValue = _companySetting.SmsProvider;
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
            components = new System.ComponentModel.Container();
            btnSave = new System.Windows.Forms.Button();
            tbSmsApiParameter = new WinControls.WinTextBox(components);
            tbSmsUrl = new WinControls.WinTextBox(components);
            tbSmsPhoneNumber = new WinControls.WinTextBox(components);
            tbSmsPassword = new WinControls.WinTextBox(components);
            tbSmsUserName = new WinControls.WinTextBox(components);
            cbUserType = new WinControls.WinComboBox();
            cbSmsLanguage = new WinControls.WinComboBox();
            tbSmsSenderName = new WinControls.WinTextBox(components);
            tbCountryCode = new WinControls.WinTextBox(components);
            cbSmsProvider = new WinControls.WinComboBox();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;

            btnSave.BackgroundImage = Resources.Save_32x32;
            btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            btnSave.Location = new System.Drawing.Point(328, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(63, 34);
            btnSave.TabIndex = 26;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // tbSmsApiParameter
            // 
            tbSmsApiParameter.DecmailRound = 2;
            tbSmsApiParameter.Label = "Api Parameter";
            tbSmsApiParameter.LabelArabic = "Api Parameter";
            tbSmsApiParameter.Location = new System.Drawing.Point(107, 190);
            tbSmsApiParameter.Name = "tbSmsApiParameter";
            tbSmsApiParameter.Size = new System.Drawing.Size(163, 20);
            tbSmsApiParameter.TabIndex = 25;
            // 
            // tbSmsUrl
            // 
            tbSmsUrl.DecmailRound = 2;
            tbSmsUrl.Label = "Sms Url";
            tbSmsUrl.LabelArabic = "Sms Url";
            tbSmsUrl.Location = new System.Drawing.Point(107, 164);
            tbSmsUrl.Name = "tbSmsUrl";
            tbSmsUrl.Size = new System.Drawing.Size(163, 20);
            tbSmsUrl.TabIndex = 24;
            // 
            // tbSmsPhoneNumber
            // 
            tbSmsPhoneNumber.DecmailRound = 2;
            tbSmsPhoneNumber.Label = "Phone Number";
            tbSmsPhoneNumber.LabelArabic = "رقم الهاتف";
            tbSmsPhoneNumber.Location = new System.Drawing.Point(107, 138);
            tbSmsPhoneNumber.Name = "tbSmsPhoneNumber";
            tbSmsPhoneNumber.Size = new System.Drawing.Size(163, 20);
            tbSmsPhoneNumber.TabIndex = 25;
            // 
            // tbSmsPassword
            // 
            tbSmsPassword.DecmailRound = 2;
            tbSmsPassword.Label = "Password";
            tbSmsPassword.LabelArabic = "الرقم السري";
            tbSmsPassword.Location = new System.Drawing.Point(107, 85);
            tbSmsPassword.Name = "tbSmsPassword";
            tbSmsPassword.Size = new System.Drawing.Size(163, 20);
            tbSmsPassword.TabIndex = 24;
            tbSmsPassword.UseSystemPasswordChar = true;
            // 
            // tbSmsUserName
            // 
            tbSmsUserName.DecmailRound = 2;
            tbSmsUserName.Label = "User Name";
            tbSmsUserName.LabelArabic = "اسم المستخدم";
            tbSmsUserName.Location = new System.Drawing.Point(107, 59);
            tbSmsUserName.Name = "tbSmsUserName";
            tbSmsUserName.Size = new System.Drawing.Size(163, 20);
            tbSmsUserName.TabIndex = 25;
            // 
            // cbUserType
            // 
            cbUserType.ChekForItemExists = false;
            cbUserType.FormattingEnabled = true;
            cbUserType.Label = "UserType";
            cbUserType.LabelArabic = "نوع الحساب";
            cbUserType.Location = new System.Drawing.Point(107, 217);
            cbUserType.Name = "cbUserType";
            cbUserType.ShowUnselectedItem = false;
            cbUserType.Size = new System.Drawing.Size(163, 21);
            cbUserType.TabIndex = 32;
            // 
            // cbSmsLanguage
            // 
            cbSmsLanguage.ChekForItemExists = false;
            cbSmsLanguage.FormattingEnabled = true;
            cbSmsLanguage.Label = "Language";
            cbSmsLanguage.LabelArabic = "لغة الرسالة";
            cbSmsLanguage.Location = new System.Drawing.Point(107, 244);
            cbSmsLanguage.Name = "cbSmsLanguage";
            cbSmsLanguage.ShowUnselectedItem = false;
            cbSmsLanguage.Size = new System.Drawing.Size(163, 21);
            cbSmsLanguage.TabIndex = 32;
            // 
            // tbSmsSenderName
            // 
            tbSmsSenderName.DecmailRound = 2;
            tbSmsSenderName.Label = "Sender Name";
            tbSmsSenderName.LabelArabic = "اسم المرسل";
            tbSmsSenderName.Location = new System.Drawing.Point(107, 112);
            tbSmsSenderName.Name = "tbSmsSenderName";
            tbSmsSenderName.Size = new System.Drawing.Size(163, 20);
            tbSmsSenderName.TabIndex = 25;
            // 
            // tbCountryCode
            // 
            tbCountryCode.DecmailRound = 2;
            tbCountryCode.Label = "Country Code";
            tbCountryCode.LabelArabic = "الرقم الدولي";
            tbCountryCode.Location = new System.Drawing.Point(107, 271);
            tbCountryCode.Name = "tbCountryCode";
            tbCountryCode.Size = new System.Drawing.Size(163, 20);
            tbCountryCode.TabIndex = 25;
            // 
            // cbSmsProvider
            // 
            cbSmsProvider.ChekForItemExists = false;
            cbSmsProvider.FormattingEnabled = true;
            cbSmsProvider.Label = "Provider";
            cbSmsProvider.LabelArabic = "المورد";
            cbSmsProvider.Location = new System.Drawing.Point(107, 297);
            cbSmsProvider.Name = "cbSmsProvider";
            cbSmsProvider.ShowUnselectedItem = false;
            cbSmsProvider.Size = new System.Drawing.Size(163, 21);
            cbSmsProvider.TabIndex = 42;
            // 
            // ucSmsSetting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cbSmsProvider);
            Controls.Add(cbSmsLanguage);
            Controls.Add(cbUserType);
            Controls.Add(btnSave);
            Controls.Add(tbSmsApiParameter);
            Controls.Add(tbSmsUrl);
            Controls.Add(tbSmsPhoneNumber);
            Controls.Add(tbSmsSenderName);
            Controls.Add(tbSmsPassword);
            Controls.Add(tbCountryCode);
            Controls.Add(tbSmsUserName);
            Name = "ucSmsSetting";
            Size = new System.Drawing.Size(394, 361);
            Load += ucSmsSetting_Load;
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
