using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.Validation;
using Data.VO.Accounts;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The data core on a new database: schema from the mappings, then records saved and read
    /// back through the project's DAOs.
    /// </summary>
    public class DataCoreTests : IClassFixture<TestDatabase>
    {
        private readonly TestDatabase _database;

        public DataCoreTests(TestDatabase database)
        {
            _database = database;
        }

        [Fact]
        public void NewDatabaseSavesAndReadsCurrenciesAndTheManagerUser()
        {
            Assert.Same(_database.Connection, Connection.CurrentConnection);

            // Numbering starts at 1 on an empty table and follows the highest number.
            var currencyDAO = new CurrencyDAO();
            Assert.Equal("1", currencyDAO.GetLastCode());
            AppBaseEntity.RightToLeft = false;
            Assert.EndsWith("was Saved successfully", currencyDAO.Persist(new CurrencyVO { Code = "SAR", Number = 1, LocalName = "ريال", EnglishName = "Saudi Riyal", Fraction = 2, Price = 1, Type = CurrencyVO.Types.Original }));
            Assert.EndsWith("was Saved successfully", currencyDAO.Persist(new CurrencyVO { Code = "USD", Number = 2, LocalName = "دولار", EnglishName = "US Dollar", Fraction = 2, Price = 3.75m }));
            RepositoryBase.SessionClear();

            Assert.Equal("3", currencyDAO.GetLastCode());
            var found = currencyDAO.GetBy("Dollar");
            Assert.Single(found);
            Assert.Equal("USD", found[0].Code);
            Assert.Equal(3.75m, found[0].Price);
            Assert.Equal(2, currencyDAO.GetBy("").Count);

            // The first manager user, as the connection form's update creates it, is the admin
            // and logs in with its password.
            var userDAO = new UserDAO();
            Assert.Null(userDAO.GetUserAdmin());
            var user = new UserVO { LocalName = "a", UserName = "a", Password = "a", Code = "a", Number = 1, UserType = UserVO.UserTypes.Manager };
            AppBaseEntity.UserCurrentStatic = user;
            Assert.EndsWith("was Saved successfully", userDAO.Persist(user));
            RepositoryBase.SessionClear();

            var admin = userDAO.GetUserAdmin();
            Assert.NotNull(admin);
            Assert.Equal("a", admin.UserName);
            Assert.Equal(UserVO.UserTypes.Admin, admin.UserType);
            Assert.Equal(admin.Id, userDAO.GetUserBy("a", DataEncryptor.EncryptString("a")).Id);
            Assert.Equal(2, userDAO.getLastNumber());

            // Updating the existing database again reads its tables and indexes and changes
            // nothing; the records stay.
            Assert.StartsWith("Data base has been updated successfully", Connection.DataBaseUpdate(_database.Connection));
            Assert.Equal(2, currencyDAO.GetBy("").Count);
            Assert.NotNull(userDAO.GetUserAdmin());
        }
    }
}
