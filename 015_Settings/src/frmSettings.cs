using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.Settings;

namespace Settings
{
    /// <summary>
    /// The settings screen that frmRunForm opens as a dialog: the list of settings pages on one
    /// side, and the user control of the page chosen filling the rest. Each page's control is made
    /// when the page is chosen, so it loads its settings afresh every time.
    /// </summary>
    public partial class frmSettings : AppServer.BaseForm.AppFormBase
    {
        #region Data
        /// <summary>
        /// One settings page: its English and Arabic captions and how its control is made.
        /// </summary>
        private class SettingsPage
        {
            public string EnglishName;
            public string LocalName;
            public Func<UserControl> Create;
        }

        private readonly List<SettingsPage> _pages = new List<SettingsPage>();
        private UserControl _currentPage;
        #endregion

        #region Construct
        public frmSettings()
        {
            InitializeComponent();
            addPage("Company", "الشركة", () => new Base.ucCompany());
            addPage("Accounts", "الحسابات", () => new Base.ucAccountSelect());
            addPage("Customers and Suppliers", "العملاء والموردين", () => new Accounting.ucCustomerSupplier());
            addPage("Tax", "الضريبة", () => new Accounting.ucTaxSetting());
            addPage("Vouchers", "السندات", () => new Accounting.ucVoucherSettings());
            addPage("Items", "الأصناف", () => new Store.ucItemSetting());
            addPage("Invoices", "الفواتير", () => new Store.ucInvoiceSettings());
            addPage("Real Estate", "العقارات", () => new RealEstate.ucRealEstateSetting());
            addPage("Financial Years", "السنوات المالية", () => new General.ucFinancialYearIndex(FinancialYearVO.Kinds.FinancialYear));
            addPage("Tax Periods", "الفترات الضريبية", () => new General.ucFinancialYearIndex(FinancialYearVO.Kinds.Accounting));
            addPage("Hijri Date", "التاريخ الهجري", () => new ucHijriDate());
            addPage("Schools", "المدارس", () => new Schools.ucSchool());
            addPage("Display Screen", "شاشة العرض", () => new DisplayScreen.ucDisplayScreen());
            addPage("Reminder Service", "خدمة التذكير", () => new Reminder.ucReminderTaskRegister());
            addPage("Reminders", "التذكيرات", () => new Reminder.ucReminderList());
            addPage("SMS", "الرسائل القصيرة", () => new Reminder.ucSmsSetting());
            addPage("Email", "البريد الإلكتروني", () => new Reminder.ucEmailSetting());
            addPage("Attendance Machines", "أجهزة الحضور", () => new AttendanceMachine.ucAttendanceMachineList());
            addPage("Once-off Calculations", "الاحتساب لمرة واحدة", () => new HR.ucOnceOffCalculationSettingList());
        }
        #endregion

        #region Methods
        private void addPage(string englishName, string localName, Func<UserControl> create)
        {
            _pages.Add(new SettingsPage { EnglishName = englishName, LocalName = localName, Create = create });
        }

        /// <summary>
        /// Replaces the page shown by the control of the page at index. The control joins the form
        /// itself (not a panel), because the settings controls show their messages over
        /// "this.Parent as Form".
        /// </summary>
        private void showPage(int index)
        {
            if (index < 0 || index >= _pages.Count) return;
            try
            {
                if (_currentPage != null)
                {
                    Controls.Remove(_currentPage);
                    _currentPage.Dispose();
                    _currentPage = null;
                }
                _currentPage = _pages[index].Create();
                _currentPage.Dock = DockStyle.Fill;
                Controls.Add(_currentPage);
                _currentPage.BringToFront();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events
        private void frmSettings_Load(object sender, EventArgs e)
        {
            if (AppHelper.RightToLeft)
                this.Text = "الإعدادات";
            foreach (SettingsPage page in _pages)
                lbPages.Items.Add(AppHelper.RightToLeft ? page.LocalName : page.EnglishName);
            if (lbPages.Items.Count > 0)
                lbPages.SelectedIndex = 0;
        }

        private void lbPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            showPage(lbPages.SelectedIndex);
        }
        #endregion
    }
}
