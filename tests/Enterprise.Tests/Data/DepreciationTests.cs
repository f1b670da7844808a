/*
 * Checks DepreciationDAO.GetDepreciationReport against the shared fixture database. Fixed assets
 * and amortizations are saved together with their depreciation lines, then the report is asked for
 * a date range, an object kind and optional filters. The report returns an untyped IList of
 * object[] rows; the tests read the amount at index 2 and the asset code at index 5. The second
 * test gives each filter a record of its own, so that one filter at a time narrows the result to
 * one amount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.FixedAsset;
using Data.VO.FixedAsset;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The depreciation report on MariaDB: rows of the chosen object kind within the dates.
    /// </summary>
    public class DepreciationTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// Inside the namespace Enterprise.Tests.Data, a bare Data would resolve to this test
        /// namespace, so global:: reaches the data library's Connection and AppBaseEntity.
        /// </summary>
        public DepreciationTests(TestDatabase database)
        {
            Assert.Same(database.Connection, global::Data.Connection.CurrentConnection);
            global::Data.AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void ReportListsTheAssetDepreciationsWithinTheDates()
        {
            var dao = new DepreciationDAO();
            var asset = new FixedAssetVO { Code = "FA1", Number = 1, LocalName = "Truck", NodeType = FixedAssetVO.NodeTypes.Leaf, Amount = 12000, PurchaseDate = new DateTime(2024, 1, 1), IsDepreciate = true };
            // The first line takes its number from GetLastNumber and the second is set to 2. That
            // is why the next number asserted at the end is 3.
            asset.Depreciations.Add(new DepreciationVO { FixedAsset = asset, Number = dao.GetLastNumber(), DepreciationDate = new DateTime(2024, 6, 30), DepreciationAmount = 1000 });
            asset.Depreciations.Add(new DepreciationVO { FixedAsset = asset, Number = 2, DepreciationDate = new DateTime(2024, 12, 31), DepreciationAmount = 1200 });
            // Persisting the asset stores its depreciation lines with it.
            Assert.EndsWith("successfully", dao.Persist(asset));
            // 12000 less the lines of 1000 and 1200 leaves a net amount of 9800. The last
            // depreciation date is the later line's date.
            Assert.Equal(9800m, asset.NetAmount);
            Assert.Equal(new DateTime(2024, 12, 31), asset.LastDepreciationDate);

            // The range from January 1 to July 1 includes the June 30 line but not the December 31
            // line. An empty Guid, a null branch and an empty note leave their filters open.
            IList firstHalf = dao.GetDepreciationReport(new DateTime(2024, 1, 1), new DateTime(2024, 7, 1), DateSearch.DepreciationDate, ObjectKinds.FixedAssest,
                Guid.Empty, AssetStatuses.All, null, Guid.Empty, Guid.Empty, "", new List<Guid>());
            // The row is cast to object[] because the report's rows are untyped.
            var row = (object[])firstHalf.Cast<object>().Single();
            Assert.Equal(1000m, Convert.ToDecimal(row[2]));
            Assert.Equal("FA1", row[5]);

            Assert.Equal(2, dao.GetDepreciationReport(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), DateSearch.DepreciationDate, ObjectKinds.FixedAssest,
                Guid.Empty, AssetStatuses.All, null, Guid.Empty, Guid.Empty, "", new List<Guid>()).Count);
            // Only fixed asset lines exist in 2024, so the Amortization kind returns nothing.
            Assert.Empty(dao.GetDepreciationReport(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), DateSearch.DepreciationDate, ObjectKinds.Amortization,
                Guid.Empty, AssetStatuses.All, null, Guid.Empty, Guid.Empty, "", new List<Guid>()));
            Assert.Equal(3, dao.GetLastNumber());
        }

        [Fact]
        public void ReportKeepsToTheBranchCostCenterAssetAndNoteAsked()
        {
            var dao = new DepreciationDAO();
            var north = new global::Data.VO.Commons.BranchVO { Code = "N", LocalName = "North", EnglishName = "North", Type = global::Data.VO.Commons.BranchVO.Types.Branch };
            var site = new global::Data.VO.Accounts.CostCenterVO { Code = "CC1", LocalName = "Site", EnglishName = "Site", Type = global::Data.VO.Accounts.CostCenterVO.NodeTypes.Sub };
            // The branch and the cost center are saved through this DAO's Persist before the
            // assets that refer to them.
            dao.Persist(north);
            dao.Persist(site);
            var crane = new FixedAssetVO { Code = "FA2", Number = 2, LocalName = "Crane", NodeType = FixedAssetVO.NodeTypes.Leaf, Amount = 5000, PurchaseDate = new DateTime(2025, 1, 1), Branch = north, Note = "yard" };
            // Each record gets one line on the same date with a different amount (100, 200, 300,
            // 400), so an amount alone tells which record a row came from.
            crane.Depreciations.Add(new DepreciationVO { FixedAsset = crane, DepreciationDate = new DateTime(2025, 3, 31), DepreciationAmount = 100 });
            var van = new FixedAssetVO { Code = "FA3", Number = 3, LocalName = "Van", NodeType = FixedAssetVO.NodeTypes.Leaf, Amount = 8000, PurchaseDate = new DateTime(2025, 1, 1) };
            van.Depreciations.Add(new DepreciationVO { FixedAsset = van, DepreciationDate = new DateTime(2025, 3, 31), DepreciationAmount = 200 });
            var rent = new AmortizationVO { Code = "AM1", Number = 1, LocalName = "Rent", NodeType = AmortizationVO.NodeTypes.Sub, Amount = 1200, StartingDate = new DateTime(2025, 1, 1), CostCenterDebit = site };
            rent.Depreciations.Add(new DepreciationVO { Amortization = rent, DepreciationDate = new DateTime(2025, 3, 31), DepreciationAmount = 300 });
            var lease = new AmortizationVO { Code = "AM2", Number = 2, LocalName = "Lease", NodeType = AmortizationVO.NodeTypes.Sub, Amount = 2400, StartingDate = new DateTime(2025, 1, 1) };
            lease.Depreciations.Add(new DepreciationVO { Amortization = lease, DepreciationDate = new DateTime(2025, 3, 31), DepreciationAmount = 400 });
            foreach (var asset in new global::Data.EntityBase[] { crane, van, rent, lease })
                Assert.EndsWith("successfully", dao.Persist(asset));

            // The helper fixes the 2025 dates and passes the remaining filters in the report's own
            // order. It sorts the amounts so that row order cannot affect the comparisons.
            Func<ObjectKinds, global::Data.VO.Commons.BranchVO, Guid, Guid, Guid, string, decimal[]> amounts = (kind, branch, costCenterId, fixedAssetId, amortizationId, note) =>
                dao.GetDepreciationReport(new DateTime(2025, 1, 1), new DateTime(2025, 12, 31), DateSearch.DepreciationDate, kind, amortizationId, AssetStatuses.All,
                    branch, costCenterId, fixedAssetId, note, new List<Guid>()).Cast<object[]>().Select(o => Convert.ToDecimal(o[2])).OrderBy(o => o).ToArray();
            // No filters, with a null note, return both fixed assets. The empty note used in the
            // later calls filters nothing either, since only the named filter narrows each of
            // those results.
            Assert.Equal(new[] { 100m, 200m }, amounts(ObjectKinds.FixedAssest, null, Guid.Empty, Guid.Empty, Guid.Empty, null));
            // Only the crane is in the North branch.
            Assert.Equal(new[] { 100m }, amounts(ObjectKinds.FixedAssest, north, Guid.Empty, Guid.Empty, Guid.Empty, ""));
            Assert.Equal(new[] { 200m }, amounts(ObjectKinds.FixedAssest, null, Guid.Empty, van.Id, Guid.Empty, ""));
            // The note filter picks out the crane, the only record with the note "yard".
            Assert.Equal(new[] { 100m }, amounts(ObjectKinds.FixedAssest, null, Guid.Empty, Guid.Empty, Guid.Empty, "yard"));
            // Rent carries the site as its debit cost center, so only its line of 300 remains.
            Assert.Equal(new[] { 300m }, amounts(ObjectKinds.Amortization, null, site.Id, Guid.Empty, Guid.Empty, ""));
            // The amortization id is passed in the slot after the kind.
            Assert.Equal(new[] { 400m }, amounts(ObjectKinds.Amortization, null, Guid.Empty, Guid.Empty, lease.Id, ""));
        }
    }
}
