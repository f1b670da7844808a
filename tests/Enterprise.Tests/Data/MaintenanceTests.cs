/*
 * Tests the maintenance DAOs on one database. Requests and jobs carry a type record, and their
 * numbers are checked per type; stages are walked in order with getFirst and getNext. The job test
 * builds a job whose detail line points to a stage that holds item lines. It saves the whole graph
 * with one Persist call and reads the totals back through the job search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The maintenance DAOs' rules on MariaDB: requests and jobs are numbered per type, and a
    /// job's totals come from the item lines of its stages.
    /// </summary>
    public class MaintenanceTests : IClassFixture<TestDatabase>
    {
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
            // Type A gets numbers 1 and 2 and type B starts again at 1, so one number can occur
            // under different types.
            foreach (var (type, number) in new[] { (typeA, 1), (typeA, 2), (typeB, 1) })
                Assert.EndsWith("successfully", dao.Persist(new MaintenanceRequestVO { MaintenanceRequestProperty = type, Number = number, Code = type.Code + number }));

            // Returns the highest number within the type, not the next free one.
            Assert.Equal(2, dao.GetLastNumber(typeA.Id));
            Assert.Equal(1, dao.GetLastNumber(typeB.Id));
            // Gives A2, the code of the request holding type A's highest number.
            Assert.Equal("A2", dao.GetMaintenanceJobCode(typeA.Id));
            // Number 2 exists under A but not under B, so the check is made per type.
            Assert.True(dao.isNumberExist(new MaintenanceRequestVO { MaintenanceRequestProperty = typeA, Number = 2 }));
            Assert.False(dao.isNumberExist(new MaintenanceRequestVO { MaintenanceRequestProperty = typeB, Number = 2 }));
            // getNext(1, type) returns the request that follows number 1 within the type.
            Assert.Equal("A2", dao.getNext(1, typeA.Id).Code);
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
            // getFirst gives S1 here, and getNext from its number gives S2.
            Assert.Equal("S2", stageDao.getNext(stageDao.getFirst().Number).Code);

            var jobType = new MaintenanceJobPropertyVO { Code = "J", Number = 1, IdNumber = 1, LocalName = "Workshop" };
            dao.Persist(jobType);
            var job = new MaintenanceJobVO { MaintenanceJobProperty = jobType, Number = 1, Code = "J1", ReceivedDate = DateTime.Today };
            var stage = new MaintenanceJobStageVO { MaintenanceStage = repaired };
            // 2 × 50 = 100 is invoiced; 1 × 30 plus 10% tax = 33 is not. Together they make the
            // job's 133.
            stage.MaintenanceStageItems.Add(new MaintenanceStageItemVO { MaintenanceJobStage = stage, Quantity = 2, ItemPrice = 50, IsInvoiced = true });
            stage.MaintenanceStageItems.Add(new MaintenanceStageItemVO { MaintenanceJobStage = stage, Quantity = 1, ItemPrice = 30, PercentageTax = 10 });
            job.MaintenanceJobDetails.Add(new MaintenanceJobDetailsVO { MaintenanceJob = job, MaintenanceJobStage = stage, Quantity = 1 });
            Assert.EndsWith("successfully", dao.Persist(job));

            // A window of one day either side of today catches the job received today. The job
            // type filter narrows the result to this test's job, so Single holds.
            var row = dao.GetMaintenanceJobsBy(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), 0, 0, null, "", null, null, null, null, null, jobType, null, null).Single();
            Assert.Equal(133m, row.TotalNet);
            Assert.Equal(100m, row.TotalNetInvoiced);
            Assert.Equal(33m, row.TotalNetNotInvoiced);
            // The + 1 shows that GetLastNumber returns the highest job number, 1, not the next
            // one.
            Assert.Equal(2, dao.GetLastNumber(jobType.Id) + 1);
        }
    }
}
