/*
 * Drives the maintenance DAOs against the shared fixture database, and in the last test a
 * maintenance screen as well. Requests and jobs belong to a type, a request or job property, and
 * their numbers are counted within that type. Searches take a date window plus optional filters,
 * which are passed as null or zero when unused. The job test builds a job whose one detail points
 * at a stage holding two item lines and checks the totals the search works out from them. The
 * screen test runs a Windows Forms MDI window through FormDriver and reads its controls after each
 * save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Enterprise.Tests.AppServer;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The maintenance DAOs' rules on MariaDB: requests and jobs are numbered per type, and a
    /// job's totals come from the item lines of its stages; a module's screen keeps a new module
    /// whose save is refused.
    /// </summary>
    public class MaintenanceTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// The assertion checks that the DAOs use the fixture's connection, and RightToLeft is
        /// fixed before any DAO call runs.
        /// </summary>
        public MaintenanceTests(TestDatabase database)
        {
            Assert.Same(database.Connection, global::Data.Connection.CurrentConnection);
            global::Data.AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void RequestsAreNumberedPerRequestType()
        {
            var dao = new MaintenanceRequestDAO();
            var typeA = new MaintenanceRequestPropertyVO { Code = "A", Number = 1, IdNumber = 1, LocalName = "Type A" };
            var typeB = new MaintenanceRequestPropertyVO { Code = "B", Number = 2, IdNumber = 2, LocalName = "Type B" };
            dao.Persist(typeA);
            dao.Persist(typeB);
            // This stores requests A1 and A2 under type A and B1 under type B.
            foreach (var (type, number) in new[] { (typeA, 1), (typeA, 2), (typeB, 1) })
                Assert.EndsWith("successfully", dao.Persist(new MaintenanceRequestVO { MaintenanceRequestProperty = type, Number = number, Code = type.Code + number }));

            // Here GetLastNumber returns the highest number stored within the type rather than the
            // next free one. Type A holds 1 and 2, so it gives 2; type B holds only 1.
            Assert.Equal(2, dao.GetLastNumber(typeA.Id));
            Assert.Equal(1, dao.GetLastNumber(typeB.Id));
            // For type A, GetMaintenanceJobCode gives A2, the code of its highest-numbered
            // request.
            Assert.Equal("A2", dao.GetMaintenanceJobCode(typeA.Id));
            // Number 2 is checked within the request's type, so it exists for type A but not for
            // type B.
            Assert.True(dao.isNumberExist(new MaintenanceRequestVO { MaintenanceRequestProperty = typeA, Number = 2 }));
            Assert.False(dao.isNumberExist(new MaintenanceRequestVO { MaintenanceRequestProperty = typeB, Number = 2 }));
            // getNext takes a number and a type id, and it returns the request that follows number
            // 1 within type A.
            Assert.Equal("A2", dao.getNext(1, typeA.Id).Code);
        }

        [Fact]
        public void RequestSearchKeepsToTheBranchRentalKindAndRepresentativeAsked()
        {
            var dao = new MaintenanceRequestDAO();
            var north = new global::Data.VO.Commons.BranchVO { Code = "N", LocalName = "North", EnglishName = "North", Type = global::Data.VO.Commons.BranchVO.Types.Branch };
            var rep = new global::Data.VO.Accounts.Representative.RepresentativeVO { Code = "R1", Number = 1, LocalName = "Ali", EnglishName = "Ali", NodeType = global::Data.VO.Accounts.AccountVO.NodeTypes.Sub };
            dao.Persist(north);
            dao.Persist(rep);
            // The branch is set on the request type, not on the request, and only BR1's type
            // carries it.
            var northType = new MaintenanceRequestPropertyVO { Code = "BN", Number = 3, IdNumber = 3, LocalName = "North type", Branch = north };
            var otherType = new MaintenanceRequestPropertyVO { Code = "BO", Number = 4, IdNumber = 4, LocalName = "Other type" };
            dao.Persist(northType);
            dao.Persist(otherType);
            // The rental kind and the representative reach a request only through its contract,
            // and only BR1 has one.
            var contract = new MaintenanceContractVO { Code = "MC1", Number = 1, RentalKind = global::Data.VO.RealEstate.RentPriceVO.RentalKinds.Monthly, Representative = rep,
                ContractDate = DateTime.Today, StartDate = DateTime.Today, EndDate = DateTime.Today.AddYears(1) };
            dao.Persist(contract);
            dao.Persist(new MaintenanceRequestVO { MaintenanceRequestProperty = northType, Number = 1, Code = "BR1", MaintenanceContract = contract });
            dao.Persist(new MaintenanceRequestVO { MaintenanceRequestProperty = otherType, Number = 1, Code = "BR2" });

            // The helper asks for a window of a day either side of today and the code text "BR",
            // with every other filter null. Each of its three arguments narrows the search on its
            // own.
            Func<global::Data.VO.Commons.BranchVO, global::Data.VO.RealEstate.RentPriceVO.RentalKinds?, global::Data.VO.Accounts.Representative.RepresentativeVO, string[]> codes = (branch, rentalKind, representative) =>
                dao.GetMaintenanceRequestsBy(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), 0, 0, branch, "BR", null, null, null, null, null, null, rentalKind, representative, null, null, null)
                    .Select(o => o.Code).OrderBy(o => o).ToArray();
            // With no extra filter both requests come back. Each single filter keeps only BR1.
            Assert.Equal(new[] { "BR1", "BR2" }, codes(null, null, null));
            Assert.Equal(new[] { "BR1" }, codes(north, null, null));
            Assert.Equal(new[] { "BR1" }, codes(null, global::Data.VO.RealEstate.RentPriceVO.RentalKinds.Monthly, null));
            Assert.Equal(new[] { "BR1" }, codes(null, null, rep));
        }

        [Fact]
        public void DefaultStageIsTheFirstOfSeveralStages()
        {
            // Two stages saved as the stages screen saves them.
            var fdm = new global::FDM.Maintenance.MaintenanceStageFDM();
            // The stages are saved through the screen's FDM, as the stages screen would save them.
            fdm.Persist(new MaintenanceStageVO { Code = "S11", Number = 11, IdNumber = 11, LocalName = "Inspected" });
            fdm.Persist(new MaintenanceStageVO { Code = "S12", Number = 12, IdNumber = 12, LocalName = "Tested" });

            var stageDao = new MaintenanceStageDAO();
            // The default is compared with getFirst rather than a fixed code, because other tests
            // save stages into the same fixture database.
            Assert.Equal(stageDao.getFirst().Id, new global::Business.Maintenance.MaintenanceStageBE().GetMaintenanceJobDefault().Id);
        }

        [Fact]
        public void JobTotalsComeFromItsStageLines()
        {
            var dao = new MaintenanceJobDAO();
            var stageDao = new MaintenanceStageDAO();
            var received = new MaintenanceStageVO { Code = "S1", Number = 1, IdNumber = 1, LocalName = "Received" };
            var repaired = new MaintenanceStageVO { Code = "S2", Number = 2, IdNumber = 2, LocalName = "Repaired" };
            stageDao.Persist(received);
            stageDao.Persist(repaired);
            // getNext takes the first stage's number and returns the next stage, S2.
            Assert.Equal("S2", stageDao.getNext(stageDao.getFirst().Number).Code);

            var jobType = new MaintenanceJobPropertyVO { Code = "J", Number = 1, IdNumber = 1, LocalName = "Workshop" };
            dao.Persist(jobType);
            var job = new MaintenanceJobVO { MaintenanceJobProperty = jobType, Number = 1, Code = "J1", ReceivedDate = DateTime.Today };
            var stage = new MaintenanceJobStageVO { MaintenanceStage = repaired };
            // Two units at 50 on an invoiced line make 100.
            stage.MaintenanceStageItems.Add(new MaintenanceStageItemVO { MaintenanceJobStage = stage, Quantity = 2, ItemPrice = 50, IsInvoiced = true });
            // One unit at 30 with 10 percent tax makes 33 on a line that is not invoiced.
            stage.MaintenanceStageItems.Add(new MaintenanceStageItemVO { MaintenanceJobStage = stage, Quantity = 1, ItemPrice = 30, PercentageTax = 10 });
            // The job reaches the stage and its lines only through this detail.
            job.MaintenanceJobDetails.Add(new MaintenanceJobDetailsVO { MaintenanceJob = job, MaintenanceJobStage = stage, Quantity = 1 });
            Assert.EndsWith("successfully", dao.Persist(job));

            // The search is narrowed to this job type, so the single job is the only row.
            var row = dao.GetMaintenanceJobsBy(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), 0, 0, null, "", null, null, null, null, null, jobType, null, null).Single();
            // The total of 133 is the invoiced 100 plus the non-invoiced 33.
            Assert.Equal(133m, row.TotalNet);
            Assert.Equal(100m, row.TotalNetInvoiced);
            Assert.Equal(33m, row.TotalNetNotInvoiced);
            // GetLastNumber returns the highest number in the type, here 1, so the next job number
            // is 2.
            Assert.Equal(2, dao.GetLastNumber(jobType.Id) + 1);
        }

        /// <summary>
        /// A new part whose save the database refuses (a name longer than the 255 characters it
        /// stores) stays on its screen as typed; its name shortened, it is stored.
        /// </summary>
        [Fact]
        public void NewModuleRefusedOnSaveStaysAsTyped()
        {
            // The description is kept in a local set inside the callback, so it can be checked
            // after Run returns.
            string typed = null;
            // The item screen opens as an MDI child, and the test finds it through
            // main.MdiChildren, so main must be an MDI container.
            var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            new FormDriver().Run(main, () =>
            {
                try
                {
                    new MaintenanceApp.MaintenanceModules.frmMaintenanceModuleItem().ShowItem(MaintenanceModuleVO.ModuleTypes.Part, null, Guid.Empty);
                    var item = main.MdiChildren.OfType<MaintenanceApp.MaintenanceModules.frmMaintenanceModuleItem>().Single();
                    // The name is 6 plus 1 plus 300 characters, 307 in all, which is more than the
                    // 255 the column stores.
                    FormDriver.Find<TextBox>(item, "tbLocalName").Text = "Gasket " + new string('g', 300);
                    FormDriver.Find<TextBox>(item, "tbDescription").Text = "Rubber";
                    FormDriver.Click(item, "tsAccountItem", "btnSave");
                    // The description is read after the refused save, and the assertion below
                    // expects it to still hold "Rubber".
                    typed = FormDriver.Find<TextBox>(item, "tbDescription").Text;
                    // With the name shortened, the second save is the one that stores the part.
                    FormDriver.Find<TextBox>(item, "tbLocalName").Text = "Gasket";
                    FormDriver.Click(item, "tsAccountItem", "btnSave");
                    item.Close();
                }
                finally
                {
                    // The finally block closes the main window even when a step throws.
                    main.Close();
                }
            });
            main.Dispose();
            Assert.Equal("Rubber", typed);
            // Only the second save reached the database, so one part named Gasket is found.
            Assert.Single(new MaintenanceModuleDAO().GetBy("Gasket", MaintenanceModuleVO.ModuleTypes.Part));
        }
    }
}
