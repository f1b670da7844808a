/*
 * Tests LeaseDAO on one database. NewUnit saves a property and a unit under it; NewLease saves a
 * lease on a unit, using the next lease number. The first test moves one lease through its
 * statuses and reads the unit status each one gives. The second checks the end-date search, the
 * numbering and the code check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO;
using Data.DAO.RealEstate;
using Data.VO.Commons.Reminder;
using Data.VO.RealEstate;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The lease DAO's rules on MariaDB: a unit is available until a lease holds it, and leases
    /// are found by their period and numbered in sequence.
    /// </summary>
    public class RealEstateLeaseTests : IClassFixture<TestDatabase>
    {
        public RealEstateLeaseTests(TestDatabase database)
        {
            Assert.Same(database.Connection, global::Data.Connection.CurrentConnection);
            global::Data.AppBaseEntity.RightToLeft = false;
        }

        /// <summary>
        /// One DAO instance serves the helpers and both tests; its Persist also saves the property
        /// and unit records.
        /// </summary>
        private readonly LeaseDAO _dao = new LeaseDAO();

        private RealEstateUnitVO NewUnit(string code)
        {
            // Property and unit numbers come from their own DAOs, each giving its next number.
            var realEstate = new RealEstateVO { Code = "RE" + code, Number = new RealEstateDAO().GetLastNumber(), LocalName = "Tower " + code, NodeType = RealEstateVO.NodeTypes.Registered };
            Assert.EndsWith("successfully", _dao.Persist(realEstate));
            var unit = new RealEstateUnitVO { Code = code, Number = new RealEstateUnitDAO().GetLastNumber(), LocalName = "Flat " + code, RealEstate = realEstate };
            Assert.EndsWith("successfully", _dao.Persist(unit));
            return unit;
        }

        private LeaseVO NewLease(RealEstateUnitVO unit, LeaseVO.Statuses status, DateTime start, int days)
        {
            // EndDate is the start plus the day count; for example, 364 days from today.
            var lease = new LeaseVO { RealEstateUnit = unit, Status = status, StartDate = start, EndDate = start.AddDays(days), DaysNumber = days, RentalValue = 3650 };
            lease.Number = _dao.GetLastNumber();
            lease.Code = "L" + lease.Number;
            Assert.EndsWith("successfully", _dao.Persist(lease));
            return lease;
        }

        [Fact]
        public void UnitIsAvailableUntilALeaseHoldsIt()
        {
            var unit = NewUnit("A1");
            Assert.Equal(RealEstateUnitVO.Statuses.Available, _dao.IsRealEstateUnitAvailable(unit));

            var lease = NewLease(unit, LeaseVO.Statuses.New, DateTime.Today, 364);
            // A New lease reserves the unit.
            Assert.Equal(RealEstateUnitVO.Statuses.Reserved, _dao.IsRealEstateUnitAvailable(unit));

            lease.Status = LeaseVO.Statuses.Current;
            // The unit status follows the saved lease, so the lease is saved again after each
            // status change before the unit is checked.
            _dao.Persist(lease);
            Assert.Equal(RealEstateUnitVO.Statuses.Rented, _dao.IsRealEstateUnitAvailable(unit));

            lease.Status = LeaseVO.Statuses.UnderDemolition;
            _dao.Persist(lease);
            // An UnderDemolition lease no longer holds the unit, so the unit reads as available
            // again.
            Assert.Equal(RealEstateUnitVO.Statuses.Available, _dao.IsRealEstateUnitAvailable(unit));
        }

        [Fact]
        public void LeasesAreFoundByTheirEndAndNumberedInSequence()
        {
            var unit = NewUnit("B1");
            var today = DateTime.Today;
            // Starting 360 days ago and running 365 days, this lease ends in 5 days, inside the
            // 10-day window. The other lease ends a year from today.
            var endingSoon = NewLease(unit, LeaseVO.Statuses.Current, today.AddDays(-360), 365);
            var endingLater = NewLease(unit, LeaseVO.Statuses.Current, today, 365);

            var found = _dao.GetEndLeaseBy(today, today.AddDays(10), LeaseVO.Statuses.Current, ReminderVO.ReoccurringKinds.Monthly);
            Assert.Contains(found, o => o.Id == endingSoon.Id);
            Assert.DoesNotContain(found, o => o.Id == endingLater.Id);

            // Unlike the maintenance DAOs, this GetLastNumber gives the next lease number, one
            // past the last lease saved.
            Assert.Equal(endingLater.Number + 1, _dao.GetLastNumber());
            Assert.True(_dao.isCodeExist(new LeaseVO { Code = endingSoon.Code }));
            // isCodeExist leaves out the lease itself: a new object with the same code clashes,
            // the saved lease does not.
            Assert.False(_dao.isCodeExist(endingSoon));
        }
    }
}
