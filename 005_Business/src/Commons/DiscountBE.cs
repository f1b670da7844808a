/*
 * Reads, creates, validates and saves discounts through one DiscountDAO. Listing maps raw DAO rows
 * into DiscountVO objects by column position, and new records take their code and number from the
 * DAO's last stored values. Saving validates first, then rebuilds the discount's item-group links
 * from the given store ids before merging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.VO.Commons;
using Data.VO.Store;

namespace Business.Commons
{
    public class DiscountBE
    {
        private DiscountDAO _dao = new DiscountDAO();

        public string Delete(DiscountVO discount)
        {
            // Reloads the discount by Id so the DAO deletes its own loaded entity; the caller only
            // needs Id set.
            discount = _dao.GetDiscount(discount.Id);
            return _dao.Delete(discount);
        }
		
		public IList<DiscountVO> GetDiscounts()
		{
			// Each row is an object array whose column order must match the reads below: Id, Code,
			// LocalName, EnglishName, Amount, Percentage, DiscountType, ApprovalNeeded.
			IList list = _dao.GetDiscount();
            IList<DiscountVO> discounts = new List<DiscountVO>();
            int i = 0;
            foreach (object[] row in list)
            {
                DiscountVO discount = new DiscountVO();
                i = 0;
                discount.Id = (Guid)row[i++];
                discount.Code = Convert.ToString(row[i++]);
                discount.LocalName = Convert.ToString(row[i++]);
                discount.EnglishName = Convert.ToString(row[i++]);
                discount.Amount = Convert.ToDecimal(row[i++]);
                discount.Percentage = Convert.ToDecimal(row[i++]);
                // This is an unboxing cast, so the stored value must be boxed as the enum or its
                // underlying integer type, or the cast throws InvalidCastException.
                discount.DiscountType = (DiscountVO.DiscountTypes)row[i++];
                discount.ApprovalNeeded = Convert.ToBoolean(row[i++]);
                discounts.Add(discount);
            }
            return discounts;
		}

        public DiscountVO GetDiscountNew()
        {
            // The code comes from the last stored code through GetLastDigit, and the number is
            // read separately from the DAO.
            DiscountVO discount = new DiscountVO { Code = _dao.GetLastCode(typeof(DiscountVO)) };
            discount.Code = Tools.StringLib.GetLastDigit(discount.Code);
            discount.Number = _dao.GetLastNumber(typeof(DiscountVO));
            return discount;
        }
        private void validate(DiscountVO discount)
        {
            // Throws CodeExsits when the DAO reports the code as taken for this type, given the
            // discount's Id.
            if (_dao.IsCodeExist(discount.GetType(), discount.Id, discount.Code))
            {
                throw new BEException(discount.Code.ToString(), BEException.MessageNumber.CodeExsits);
            }

            if (string.IsNullOrEmpty(discount.Name))
            {
                throw new BEException(discount.Name, BEException.MessageNumber.FieldIsNull);
            }
        }
        public string Persist(IList<StoreVO> itemGroupList, DiscountVO discount, List<Guid> groupIds)
        {
            validate(discount);

            // A non-empty id list replaces the links: stores are loaded by id and each becomes one
            // DiscountItemGroupVO pointing back at this discount, so the itemGroupList argument is
            // overwritten.
            if (groupIds != null && groupIds.Count > 0)
            {
                itemGroupList = new StoreDAO().GetStore(groupIds);
                discount.DiscountItemGroups = new List<DiscountItemGroupVO>();
                foreach (StoreVO group in itemGroupList)
                {
                    DiscountItemGroupVO discountItemGroup = new DiscountItemGroupVO();
                    discountItemGroup.Discount = discount;
                    discountItemGroup.ItemGroup = group;
                    discount.DiscountItemGroups.Add(discountItemGroup);
                }
            }

            //لكي يعرف الداو أنواحد حذف جميع المجموعات من على أيتم
            if (groupIds != null && groupIds.Count == 0)
            {
                discount.DiscountItemGroups = new List<DiscountItemGroupVO>();
            }
            
            // A null groupIds leaves DiscountItemGroups as the caller set it, so only an empty
            // list clears the links.
            return _dao.Merge(discount);
        }
    }
}
