/*
 * Tests RepresentativeDAO on one database. A group node and a representative under it are numbered
 * in turn. Then the code check and the searches by group, text and id are read back.
 */
using Data;
using System;
using System.Collections;
using Data.DAO.Accounts.Representative;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// Representatives on MariaDB: numbering, the code check that leaves out the record itself,
    /// and the search by code and names under a group.
    /// </summary>
    public class RepresentativeDaoTests : IClassFixture<TestDatabase>
    {
        public RepresentativeDaoTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void NumbersChecksAndSearchesRepresentatives()
        {

            var dao = new RepresentativeDAO();
            // Nothing is saved yet, so the next number is 1. The group takes 1 and Ali takes 2,
            // which leaves 3 as the next.
            Assert.Equal(1, dao.GetLastNumber());
            var group = new RepresentativeVO { Code = "G1", Number = dao.GetLastNumber(), LocalName = "المنطقة الشرقية", EnglishName = "East", NodeType = AccountVO.NodeTypes.Main };
            dao.Persist(group);
            var ali = new RepresentativeVO { Code = "R1", Number = dao.GetLastNumber(), LocalName = "علي", EnglishName = "Ali", NodeType = AccountVO.NodeTypes.Sub, Parent = group };
            ali.Contact.CellPhone = "0500000000";
            dao.Persist(ali);
            Assert.Equal(2, ali.Number);
            Assert.Equal(3, dao.GetLastNumber());

            // The code check leaves out the record itself: Ali does not clash with himself, but a
            // new object with code R1 does.
            Assert.False(dao.IsCodeExist(ali));
            Assert.True(dao.IsCodeExist(new RepresentativeVO { Code = "R1" }));

            IList rows = dao.GetBy(group.Id, "Ali");
            Assert.Single(rows);
            // Rows are object arrays; column 7 holds the cell phone set through Contact.
            Assert.Equal("0500000000", ((object[])rows[0])[7]);
            // GetAll matches the local name within the given node type.
            Assert.Single(dao.GetAll("علي", AccountVO.NodeTypes.Sub, null));
            Assert.Equal("Ali", dao.GetRepresentativeBy(ali.Id).EnglishName);
        }
    }
}
