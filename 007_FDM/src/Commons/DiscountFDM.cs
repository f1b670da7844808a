namespace FDM.Commons
{
    using System;
    using System.Collections.Generic;
    using Business.Commons;
    using Business.Store;
    using Data.DAO.Commons;
    using Data.VO.Commons;
    using Data.VO.Store;

    /// <summary>
    /// Base FDM class for Discount
    /// </summary>
    public class DiscountFDM
    {
        /// <summary>
        /// delete discount
        /// </summary>
        /// <param name="discount">instance of discount</param>
        /// <returns>message</returns>
        public string Delete(DiscountVO discount)
        {
            // Deletion goes through the business layer here, unlike the other FDM classes, which
            // call RepositoryBase directly.
            return new DiscountBE().Delete(discount);
        }

        /// <summary>
        /// Gets the Discounts
        /// </summary>
        /// <returns>list of Discounts</returns>
        public IList<DiscountVO> GetDiscounts()
        {
            return new DiscountBE().GetDiscounts();
        }

        /// <summary>
        /// gets Discount by ID
        /// </summary>
        /// <returns>the discount</returns>
        public DiscountVO GetDiscount(Guid guid)
        {
            // Reads straight from the data layer, skipping the business object used by the other
            // members.
            return new DiscountDAO().GetDiscount(guid);
        }

        /// <summary>
        /// Gets the new discount
        /// </summary>
        /// <returns> new instance of the discount</returns>
        public DiscountVO GetDiscountNew()
        {
            return new DiscountBE().GetDiscountNew();
        }

        /// <summary>
        /// persist discount and itemGroupList
        /// </summary>
        /// <param name="itemGroupList">The item group  list.</param>
        /// <param name="discount">The discount</param>
        /// <returns>System.String.</returns>
        public string Persist(IList<StoreVO> itemGroupList, DiscountVO discount, List<Guid> groupIds)
        {
            // The discount, its item groups and the group IDs are handed over together so the
            // business layer can save them as one operation.
            return new DiscountBE().Persist(itemGroupList, discount, groupIds);
        }

        /// <summary>
        /// Gets the Discount Items Groups By.
        /// </summary>
        /// <param name="_discount">The discount.</param>
        /// <returns>IList&lt;StoreVO&gt;.</returns>
        public IList<StoreVO> GetDiscountItemGroupsBy(DiscountVO _discount)
        {
            // The kind is fixed to item groups, so only item group stores linked to this discount
            // come back.
            return new StoreBE().GetDiscountItemGroupsBy(StoreVO.Kinds.ItemGroups, _discount);
        }
    }
}
