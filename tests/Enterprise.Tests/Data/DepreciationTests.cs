/*
 * Checks that saving a fixed asset with its depreciation lines updates the asset's net amount and
 * last depreciation date. It also checks that the depreciation report returns one row per line
 * inside the dates and object kind asked for. The asset and its lines are saved in one Persist
 * call, and report rows come back as untyped object arrays read by position.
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
            // The first line takes the DAO's next number, 1 on an empty table; the second is
            // numbered 2 by hand, so the next number afterwards is 3.
            asset.Depreciations.Add(new DepreciationVO { FixedAsset = asset, Number = dao.GetLastNumber(), DepreciationDate = new DateTime(2024, 6, 30), DepreciationAmount = 1000 });
            asset.Depreciations.Add(new DepreciationVO { FixedAsset = asset, Number = 2, DepreciationDate = new DateTime(2024, 12, 31), DepreciationAmount = 1200 });
            Assert.EndsWith("successfully", dao.Persist(asset));
            // Persist sets NetAmount on the object passed in: 12000 − 1000 − 1200 = 9800.
            Assert.Equal(9800m, asset.NetAmount);
            Assert.Equal(new DateTime(2024, 12, 31), asset.LastDepreciationDate);

            // An end date of 1 July takes in the 30 June line but not the 31 December one.
            IList firstHalf = dao.GetDepreciationReport(new DateTime(2024, 1, 1), new DateTime(2024, 7, 1), DateSearch.DepreciationDate, ObjectKinds.FixedAssest,
                Guid.Empty, AssetStatuses.All, null, Guid.Empty, Guid.Empty, "", new List<Guid>());
            var row = (object[])firstHalf.Cast<object>().Single();
            // Column 2 holds the amount and column 5 the asset code. Values come back as object,
            // so Convert.ToDecimal is needed before comparing.
            Assert.Equal(1000m, Convert.ToDecimal(row[2]));
            Assert.Equal("FA1", row[5]);

            Assert.Equal(2, dao.GetDepreciationReport(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), DateSearch.DepreciationDate, ObjectKinds.FixedAssest,
                Guid.Empty, AssetStatuses.All, null, Guid.Empty, Guid.Empty, "", new List<Guid>()).Count);
            // The same dates with the Amortization kind return nothing, so the object kind filters
            // the rows.
            Assert.Empty(dao.GetDepreciationReport(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), DateSearch.DepreciationDate, ObjectKinds.Amortization,
                Guid.Empty, AssetStatuses.All, null, Guid.Empty, Guid.Empty, "", new List<Guid>()));
            Assert.Equal(3, dao.GetLastNumber());
        }
    }
}
