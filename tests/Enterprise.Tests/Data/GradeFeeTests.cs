/*
 * Tests GradeFeeDAO on one database. Grades and students are both customer/supplier records; a
 * class fee set belongs to a grade and a fee plan to a student, and each holds priced item lines.
 * Fee sets are numbered separately per kind, a grade holds one class fee set, and an item's price
 * is looked up in the customer's plan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.School;
using Data.VO.Accounts;
using Data.VO.School;
using Data.VO.Store;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The grade fee DAO on MariaDB: numbering per kind, one fee set per grade, and the price a
    /// customer's price plan gives an item.
    /// </summary>
    public class GradeFeeTests : IClassFixture<TestDatabase>
    {
        public GradeFeeTests(TestDatabase database)
        {
            Assert.Same(database.Connection, global::Data.Connection.CurrentConnection);
            global::Data.AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void FeesAreNumberedPerKindAndPricePlansPriceTheirItems()
        {
            var dao = new GradeFeeDAO();
            var grade = new CustomerSupplierVO { Code = "G1", LocalName = "Grade 1" };
            var student = new CustomerSupplierVO { Code = "S1", LocalName = "Student" };
            var item = new ItemVO { LocalName = "Tuition" };
            // The same DAO saves the referenced customers and the item before the fee sets that
            // point to them.
            dao.Persist(grade);
            dao.Persist(student);
            Assert.EndsWith("successfully", dao.Persist(item));

            var classFee = new GradeFeeVO { Kind = GradeFeeVO.Kinds.Class, Grade = grade, LocalName = "Grade 1 fees" };
            // The number is taken for the Class kind before saving, 1 here, and the code reuses
            // it.
            classFee.Number = dao.GetLastNumber(classFee);
            classFee.Code = classFee.Number.ToString();
            classFee.GradeFeeItems.Add(new GradeFeeItemVO { GradeFee = classFee, Item = item, ItemPrice = 900, ItemSequence = 1 });
            Assert.EndsWith("successfully", dao.Persist(classFee));

            var plan = new GradeFeeVO { Kind = GradeFeeVO.Kinds.Fee, Grade = student, LocalName = "Student plan" };
            // With only a Class set saved, the Fee kind still starts at 1, while Class has moved
            // on to 2.
            Assert.Equal(1, dao.GetLastNumber(plan));
            Assert.Equal(2, dao.GetLastNumber(new GradeFeeVO { Kind = GradeFeeVO.Kinds.Class }));
            plan.Number = 1;
            plan.GradeFeeItems.Add(new GradeFeeItemVO { GradeFee = plan, Item = item, ItemPrice = 750, ItemSequence = 1 });
            dao.Persist(plan);

            Assert.True(dao.IsGradeExist(new GradeFeeVO { Kind = GradeFeeVO.Kinds.Class, Grade = grade }));
            // IsGradeExist leaves out the set passed in: a new Class set for the same grade
            // clashes, but the saved one does not clash with itself.
            Assert.False(dao.IsGradeExist(classFee));
            Assert.Equal(900m, dao.GetGradeFeeItems(grade).Single().ItemPrice);
            // The student's plan prices the item at 750. The grade has no Fee plan, so its lookup
            // gives 0 even though its class set lists 900.
            Assert.Equal(750m, dao.getItemPriceFromPricePlan(student, item, null));
            Assert.Equal(0m, dao.getItemPriceFromPricePlan(grade, item, null));
        }
    }
}
