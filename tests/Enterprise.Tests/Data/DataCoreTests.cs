using System;
using System.Collections.Generic;
using System.IO;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Accounts;
using Data.Validation;
using Data.Emailing.Reminder;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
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

            // Numbering follows the highest number: the new-company wizard saved the Local (1) and
            // the Main (2) currency.
            var currencyDAO = new CurrencyDAO();
            Assert.Equal("3", currencyDAO.GetLastCode());
            AppBaseEntity.RightToLeft = false;
            Assert.EndsWith("was Saved successfully", currencyDAO.Persist(new CurrencyVO { Code = "EUR", Number = 3, LocalName = "يورو", EnglishName = "Euro", Fraction = 2, Price = 4.1m }));
            RepositoryBase.SessionClear();

            Assert.Equal("4", currencyDAO.GetLastCode());
            var found = currencyDAO.GetBy("Euro");
            Assert.Single(found);
            Assert.Equal("EUR", found[0].Code);
            Assert.Equal(4.1m, found[0].Price);
            Assert.Equal(3, currencyDAO.GetBy("").Count);

            // The manager user the wizard saved is the admin and logs in with its password.
            var userDAO = new UserDAO();
            var admin = userDAO.GetUserAdmin();
            Assert.NotNull(admin);
            Assert.Equal("a", admin.UserName);
            Assert.Equal(UserVO.UserTypes.Admin, admin.UserType);
            Assert.Equal(admin.Id, userDAO.GetUserBy("a", DataEncryptor.EncryptString("a")).Id);
            Assert.Equal(3, userDAO.getLastNumber());

            // Updating the existing database again reads its tables and indexes and changes
            // nothing; the records stay.
            Assert.StartsWith("Data base has been updated successfully", Connection.DataBaseUpdate(_database.Connection));
            Assert.Equal(3, currencyDAO.GetBy("").Count);
            Assert.NotNull(userDAO.GetUserAdmin());
        }

        [Fact]
        public void EmailTemplateThatCannotBeWrittenSaysSo()
        {
            // The template folder is not there, so no file can be written.
            var writer = new EntityEmailTemplate { DirectoryPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) };
            var template = new EntityEmailTemplate { EntityName = EntityEmailTemplate.EntityNames.Lease, TriggerKind = ReminderVO.TriggerKinds.Date, Title = "Lease", Body = "Ends" };

            Assert.ThrowsAny<IOException>(() => writer.Serialize(template));
        }

        [Fact]
        public void ListOfEmailTemplatesIsSavedAsXml()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            var templates = new List<EntityEmailTemplate> { new EntityEmailTemplate { EntityName = EntityEmailTemplate.EntityNames.Lease, TriggerKind = ReminderVO.TriggerKinds.Date, Title = "Lease", Body = "Ends" } };

            templates.Serialize(path);

            Assert.Equal("Lease", XMLExtension.Deserialize<List<EntityEmailTemplate>>(path)[0].Title);
            File.Delete(path);
        }

        [Fact]
        public void JsonFileReadBackLeavesNoFileOpen()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(path, "{\"Title\":\"Lease\",\"Body\":\"Ends\"}");
            int openFiles = Directory.GetFiles("/proc/self/fd").Length;

            Assert.Equal("Lease", XMLExtension.DeserializeFromJson<EntityEmailTemplate>(path).Title);
            Assert.Equal(openFiles, Directory.GetFiles("/proc/self/fd").Length);
            File.Delete(path);
        }
    }
}
