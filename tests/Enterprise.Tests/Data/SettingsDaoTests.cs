/*
 * Checks the settings DAOs against the shared test database in one ordered pass. Company settings,
 * voucher settings, customer and supplier limits, financial years and Hijri years are each read,
 * then written with Persist, then read again. The first reads expect defaults, so the test depends
 * on these tables being empty when it starts.
 */
using Data;
using System;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Settings;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The settings DAOs on MariaDB: the single-row settings give defaults on an empty table and
    /// the saved row afterwards, financial years number per kind and refuse a repeated code, and
    /// the Hijri calendar is found by year.
    /// </summary>
    public class SettingsDaoTests : IClassFixture<TestDatabase>
    {
        public SettingsDaoTests(TestDatabase database)
        {
            // The DAOs take their connection from Connection.CurrentConnection, not from the
            // fixture, so this fails early if the fixture did not install its connection there.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            // The flag is static and shared by every test in the process, so each test class sets
            // it before it runs.
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void ReadsSettingsAndNumbersFinancialYears()
        {

            var companyDao = new CompanySettingDAO();
            Assert.NotNull(companyDao.getCompanySetting());
            // Before any row is saved, the country code reads as an empty string rather than null.
            Assert.Equal("", companyDao.getCountryCode());
            companyDao.Persist(new CompanySettingVO { CountryCode = "966", SmtpHost = "mail.example.com", Port = 587, Email = "a@example.com", SmsUserName = "u", SmsPassword = "p", SmsProvider = CompanySettingVO.SmsProviders.Jawalbsms });
            Assert.Equal("966", companyDao.getCountryCode());
            Assert.Equal(587, companyDao.getEmailSetting().Port);
            Assert.Equal(CompanySettingVO.SmsProviders.Jawalbsms, companyDao.getSmsSetting().SmsProvider);

            var voucherSettingsDao = new VoucherSettingsDAO();
            Assert.False(voucherSettingsDao.GetVoucherSettings().IsPost);
            voucherSettingsDao.Persist(new VoucherSettingsVO { IsPost = true });
            Assert.Equal(1, voucherSettingsDao.GetRowsCount());
            Assert.True(voucherSettingsDao.GetVoucherSettings().IsPost);

            var customerSupplierSettingDao = new CustomerSupplierSettingDAO();
            customerSupplierSettingDao.Persist(new CustomerSupplierSettingVO { CustomerShowLimit = 0, SupplierShowLimit = 25, GroupByDate = true });
            // A stored limit of 0 is read back as int.MaxValue, while the supplier limit of 25
            // comes back as stored.
            Assert.Equal(int.MaxValue, customerSupplierSettingDao.GetCustomerSupplierLimit(CustomerSupplierVO.Kinds.Customer));
            Assert.Equal(25, customerSupplierSettingDao.GetCustomerSupplierLimit(CustomerSupplierVO.Kinds.Supplier));
            Assert.True(customerSupplierSettingDao.GetLedgerSetting()["GroupByDate"]);

            var yearDao = new FinancialYearDAO();
            // The current year 2023 is the new-company wizard's (number 1); 2024 follows it.
            var year2024 = new FinancialYearVO { Code = "FY2024", Number = 2, Kind = FinancialYearVO.Kinds.FinancialYear, FinancialYearStart = new DateTime(2024, 1, 1), FinancialYearEnd = new DateTime(2024, 12, 31) };
            yearDao.Persist(year2024);
            // Here GetLastNumber returns the highest number saved for the kind (2 after FY2024),
            // whereas the store DAO's GetLastNumber returns the next free one.
            Assert.Equal((short)2, yearDao.GetLastNumber(FinancialYearVO.Kinds.FinancialYear));
            Assert.Equal("FY2024", yearDao.GetLastCode(2, FinancialYearVO.Kinds.FinancialYear));
            Assert.True(yearDao.isCodeExisted(new FinancialYearVO { Code = "FY2024", Kind = FinancialYearVO.Kinds.FinancialYear }));
            // The saved year does not clash with its own code; only a different object with the
            // same code and kind counts as existing.
            Assert.False(yearDao.isCodeExisted(year2024));
            // The expected end is the current year's (2023) and not the latest saved year's
            // (2024).
            Assert.Equal(new DateTime(2023, 12, 31), yearDao.GetCurrentFinancialYearEnd());

            var hijriDao = new HijriYearDAO();
            // An unknown year comes back as an empty object with HijriYear 0, not as null.
            Assert.Equal(0, hijriDao.GetHijriYearBy(1444).HijriYear);
            hijriDao.Persist(new HijriYearVO { HijriYear = 1444, Muḥarram1 = 30, Safar2 = 29 });
            Assert.Equal(30, hijriDao.GetHijriYearBy(1444).Muḥarram1);
        }
    }
}
