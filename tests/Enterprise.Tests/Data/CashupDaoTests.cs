using System.Linq;
using Data;
using Data.DAO;
using Data.DAO.Accounts.Cashup;
using Data.VO.Accounts.Cashup;
using FDM.Accounts.Cashup;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The till settings (cash-up properties) on MariaDB: IdNumber numbering, search by code and
    /// names, and lookup by IdNumber.
    /// </summary>
    public class CashupDaoTests : IClassFixture<TestDatabase>
    {
        public CashupDaoTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void NumbersAndSearchesCashUpProperties()
        {

            var dao = new CashUpPropertyDAO();
            Assert.Equal(1, dao.getLastIdNumber());
            dao.Persist(new CashUpPropertyVO { Code = "T1", IdNumber = 1, LocalName = "الصندوق الرئيسي", EnglishName = "Main till", ShowInvoices = true });
            dao.Persist(new CashUpPropertyVO { Code = "T2", IdNumber = 2, LocalName = "صندوق المعرض", EnglishName = "Showroom till" });
            // The session is cleared around getLastIdNumber, so it reads the stored numbers.
            RepositoryBase.SessionClear();
            Assert.Equal(3, dao.getLastIdNumber());
            RepositoryBase.SessionClear();

            Assert.Equal("Main till", dao.GetCashupPropertiesBy("T1")[0].EnglishName);
            Assert.Equal(2, dao.GetCashupPropertiesBy("till").Count);
            Assert.Equal("T2", dao.GetCashupPropertiesBy("المعرض")[0].Code);
            Assert.True(dao.GetByIdNumber(1).ShowInvoices);

            var own = new UserVO { UserName = "c1", Password = "1", Code = "c1", Number = 11, LocalName = "أمين الصندوق", UserType = UserVO.UserTypes.User };
            var other = new UserVO { UserName = "c2", Password = "1", Code = "c2", Number = 12, LocalName = "أمين آخر", UserType = UserVO.UserTypes.User };
            new UserDAO().Persist(own);
            new UserDAO().Persist(other);
            // Saved as the till screen saves them.
            var fdm = new CashUpPropertyFDM();
            fdm.Persist(new CashUpPropertyVO { Code = "U1", LocalName = "صندوقي", EnglishName = "Own till", Supervisor = own });
            fdm.Persist(new CashUpPropertyVO { Code = "U2", LocalName = "صندوق آخر", EnglishName = "Other till", Supervisor = other });
            RepositoryBase.SessionClear();

            // The ribbon's Cash Up menu lists the user's own till, not another supervisor's.
            var names = CashUpPropertyDAO.GetBy("", own, true).Select(o => o.EnglishName).ToList();
            Assert.Contains("Own till", names);
            Assert.DoesNotContain("Other till", names);
        }

        [Fact]
        public void ReceivedCorrectedToTheCashTotalSavesNoSurplus()
        {
            // 30 received of a cash total of 28 is 2 over; corrected to 28 before saving, none is.
            var cashUp = new CashUpVO { CashTotal = 28, AmountReceived = 30 };
            Assert.Equal(0m, cashUp.AmountShortage);
            Assert.Equal(2m, cashUp.AmountSurplus);
            cashUp.AmountReceived = 28;
            new CashUpDAO().Persist(cashUp);
            RepositoryBase.SessionClear();
            Assert.Equal(0m, new CashUpDAO().GetCashupBy(cashUp.Id).AmountSurplus);
        }
    }
}
