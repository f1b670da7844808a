using Data.VO.Accounts;
using Data.VO.School;
using Data.VO.Store;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.School
{
    public class GradeFeeDAO : RepositoryBase
    {
        /// <summary>
        /// Rows of id, code, number, local name, English name, then the grade's code, local name
        /// and English name, for the fee sets of one kind whose code, number or names contain the
        /// text.
        /// </summary>
        public IList GetGradeFeeBy(string code, GradeFeeVO.Kinds kind)
        {
            return Session.CreateQuery(@"
            SELECT gradeFee.Id, gradeFee.Code, gradeFee.Number, gradeFee.LocalName, gradeFee.EnglishName
            ,grade.Code, grade.LocalName, grade.EnglishName
            FROM GradeFeeVO as gradeFee
            left join gradeFee.Grade as grade
            WHERE gradeFee.Kind = :kind
            AND
            (
            gradeFee.Code LIKE :code
            OR gradeFee.Number LIKE :code
            OR gradeFee.LocalName LIKE :code
            OR gradeFee.EnglishName LIKE :code
            )
            ORDER BY gradeFee.Number ASC
            ")
                .SetParameter("kind", kind)
                .SetParameter("code", "%" + code + "%")
                .SetReadOnly(true)
                .List();
        }

        /// <summary>
        /// The item rows come back as a List so the editor grid can add rows to them; the fee is
        /// detached from the session first, and Merge stores the edited copy.
        /// </summary>
        public GradeFeeVO getBy(Guid gradeFeeId)
        {
            var gradeFee = Session.Query<GradeFeeVO>().Where(o => o.Id == gradeFeeId).FirstOrDefault();
            if (gradeFee != null)
            {
                var items = gradeFee.GradeFeeItems.OrderBy(o => o.ItemSequence).ToList();
                Session.Evict(gradeFee);
                gradeFee.GradeFeeItems = items;
            }
            return gradeFee;
        }

        /// <summary>
        /// A grade may hold only one fee set of each kind.
        /// </summary>
        public bool IsGradeExist(GradeFeeVO gradeFee)
        {
            return Session.CreateQuery(@"
            SELECT COUNT(gradeFee.Id)
            FROM GradeFeeVO as gradeFee
            WHERE gradeFee.Grade.Id = :gradeId
            AND gradeFee.Kind = :kind
            AND gradeFee.Id <> :id
            ")
                .SetParameter("gradeId", gradeFee.Grade.Id)
                .SetParameter("kind", gradeFee.Kind)
                .SetParameter("id", gradeFee.Id)
                .UniqueResult<long>() > 0;
        }

        /// <summary>
        /// The code of the highest number within the same kind, "0" when the kind has none.
        /// </summary>
        public string GetLastCode(GradeFeeVO gradeFee)
        {
            var code = Session.CreateQuery(@"
            SELECT gradeFee.Code
            FROM GradeFeeVO as gradeFee
            WHERE gradeFee.Kind = :kind
            ORDER BY gradeFee.Number DESC
            ")
                .SetParameter("kind", gradeFee.Kind)
                .SetMaxResults(1)
                .UniqueResult<string>();
            if (String.IsNullOrEmpty(code))
                return "0";
            return code;
        }

        /// <summary>
        /// One past the highest number within the same kind; 1 for the first.
        /// </summary>
        public int GetLastNumber(GradeFeeVO gradeFee)
        {
            return Session.CreateQuery(@"
            SELECT MAX(gradeFee.Number)
            FROM GradeFeeVO as gradeFee
            WHERE gradeFee.Kind = :kind
            ")
                .SetParameter("kind", gradeFee.Kind)
                .UniqueResult<int>() + 1;
        }

        /// <summary>
        /// The item rows of the class fee set held by the grade, in sequence.
        /// </summary>
        public IList<GradeFeeItemVO> GetGradeFeeItems(CustomerSupplierVO grade)
        {
            if (grade == null)
                return new List<GradeFeeItemVO>();
            return Session.CreateQuery(@"
            SELECT gradeFeeItem
            FROM GradeFeeItemVO as gradeFeeItem
            left join gradeFeeItem.GradeFee as gradeFee
            WHERE gradeFee.Grade.Id = :gradeId
            AND gradeFee.Kind = :kind
            ORDER BY gradeFeeItem.ItemSequence ASC
            ")
                .SetParameter("gradeId", grade.Id)
                .SetParameter("kind", GradeFeeVO.Kinds.Class)
                .List<GradeFeeItemVO>();
        }

        /// <summary>
        /// The price plan rows (fee kind) set for the customer.
        /// </summary>
        public IList<GradeFeeItemVO> getPricePlaneForCustomer(Guid customerId)
        {
            return Session.CreateQuery(@"
            SELECT gradeFeeItem
            FROM GradeFeeItemVO as gradeFeeItem
            left join gradeFeeItem.GradeFee as gradeFee
            WHERE gradeFee.Grade.Id = :customerId
            AND gradeFee.Kind = :kind
            ORDER BY gradeFeeItem.ItemSequence ASC
            ")
                .SetParameter("customerId", customerId)
                .SetParameter("kind", GradeFeeVO.Kinds.Fee)
                .List<GradeFeeItemVO>();
        }

        /// <summary>
        /// The customer's price plan price for the item under the cost center; 0 when the plan has
        /// no such row.
        /// </summary>
        public decimal getItemPriceFromPricePlan(CustomerSupplierVO customer, ItemVO item, CostCenterVO costCenter)
        {
            if (customer == null || item == null)
                return 0;
            var price = Session.CreateQuery(@"
            SELECT gradeFeeItem.ItemPrice
            FROM GradeFeeItemVO as gradeFeeItem
            left join gradeFeeItem.GradeFee as gradeFee
            left join gradeFeeItem.CostCenter as costCenter
            WHERE gradeFee.Grade.Id = :customerId
            AND gradeFee.Kind = :kind
            AND gradeFeeItem.Item.Id = :itemId
            AND (costCenter.Id = :costCenterId OR 1 = :allCostCenter)
            ORDER BY gradeFeeItem.ItemSequence ASC
            ")
                .SetParameter("customerId", customer.Id)
                .SetParameter("kind", GradeFeeVO.Kinds.Fee)
                .SetParameter("itemId", item.Id)
                .SetParameter("costCenterId", costCenter != null ? costCenter.Id : Guid.Empty)
                .SetParameter("allCostCenter", costCenter != null ? 0 : 1)
                .SetMaxResults(1)
                .UniqueResult();
            return price == null ? 0 : Convert.ToDecimal(price);
        }
    }
}
