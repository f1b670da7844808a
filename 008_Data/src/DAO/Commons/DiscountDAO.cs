/*
 * Reads discounts, and the item groups linked to a discount, through HQL queries on the shared
 * session.
 */
using Data.VO.Commons;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.Commons
{
    public class DiscountDAO : RepositoryBase
    {
        /// <summary>
        /// Returns rows of object arrays in the SELECT column order, sorted by Number. The query is
        /// read-only, so the session does not track these rows.
        /// </summary>
        public IList GetDiscount()
        {
            return Session
            .CreateQuery(@"
            SELECT discount.Id,discount.Code,discount.LocalName, discount.EnglishName
            ,discount.Amount,discount.Percentage,discount.DiscountType,discount.ApprovalNeeded
			FROM DiscountVO as discount
            order by discount.Number
			")
            .SetReadOnly(true)
             .List();
        }
        /// <summary>
        /// Returns null when no discount has this id; the result can come from the query cache.
        /// </summary>
        public DiscountVO GetDiscount(Guid id)
        {
            return Session
                .CreateQuery(@"
			FROM DiscountVO as discount
            WHERE discount.Id = :id
			")
            .SetParameter("id", id)
            .SetCacheable(true)
            .UniqueResult<DiscountVO>();
        }

        /// <summary>
        /// The LEFT JOIN keeps a link row whose item group is missing, giving nulls for that
        /// group's columns. discountItem must not be null, because its Id is read.
        /// </summary>
        public IList GetItemGroupsBy(DiscountVO discountItem)
        {
            return Session
             .CreateQuery(@"
            SELECT itemGroup.Id,itemGroup.Code,itemGroup.LocalName, itemGroup.EnglishName
            FROM DiscountItemGroupVO as discountItemGroup
            LEFT JOIN discountItemGroup.ItemGroup as itemGroup
            WHERE discountItemGroup.Discount.Id = :id
            ")
            .SetParameter("id", discountItem.Id)
            .SetCacheable(true)
             .List();
        }
    }
}
