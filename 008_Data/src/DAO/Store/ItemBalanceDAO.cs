/*
 * Reads per-store item balance records. GetBalances asks StoreDAO for the stores of store kind and
 * sub node type and gets one balance for each. A store with no stored balance gets a new, unsaved
 * balance dated now, so the result has exactly one entry per store. GetFirstBalance adds up
 * opening balances for one store, or for every store when no store is given.
 */
using Data.VO;
using Data.VO.Store;
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.Store
{
    public class ItemBalanceDAO : RepositoryBase
    {

        /// <summary>
        /// The result keeps the order in which StoreDAO returns the stores.
        /// </summary>
        public virtual IList<ItemBalanceVO> GetBalances(ItemVO item)
        {
            IList<ItemBalanceVO> balances = new List<ItemBalanceVO>();
            StoreDAO storeDAO = new StoreDAO();
            IList<StoreVO> stores = storeDAO.GetStoreBy("",StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub);

            foreach (StoreVO store in stores)
            {
                ItemBalanceVO balance = GetItemBalanceByStore(store, item);
                balances.Add(balance);
            }

            return balances;
        }

        private ItemBalanceVO GetItemBalanceByStore(StoreVO store, ItemVO item)
        {
            ItemBalanceVO balance = Session.CreateQuery(@"
			FROM ItemBalanceVO as v
			LEFT JOIN FETCH v.Store
			LEFT JOIN FETCH v.Item
			WHERE v.Store.Id = :storeId
			AND v.Item.Id = :ItemId")
                .SetParameter("storeId", store.Id)
                .SetParameter("ItemId", item.Id)
                .UniqueResult<ItemBalanceVO>();

            // The new balance is only built here and is not saved to the session.
            if (balance == null)
            {
                balance = new ItemBalanceVO();
                balance.Store = store;
                balance.Item = item;
                balance.PurchaseDate = DateTime.Now;

                return balance;
            }
            else
            {
                return balance;
            }
        }

       
        /// <summary>
        /// When s is null, the all parameter is 1, so 1=:all is true and the store condition is
        /// ignored; storeId is then Guid.Empty and has no effect. SUM over no rows comes back as
        /// null, which is returned as zero.
        /// </summary>
        public virtual decimal GetFirstBalance(ItemVO m, StoreVO s)
        {
            IList list = Session.CreateQuery(@"
			SELECT SUM(b.FirstBalance)
			FROM ItemBalanceVO as b
			WHERE b.Item.Id = :itemId AND (b.Store.Id = :storeId OR 1=:all)")
						.SetParameter("itemId", m.Id)
						.SetParameter("storeId", s == null ? Guid.Empty : s.Id)
						.SetParameter("all", s != null ? 0 : 1)
						.List();

            if (list[0] != null)
                return (decimal)list[0];
            else return decimal.Zero;
        }

        /// <summary>
        /// Returns every balance row of the item across stores, read-only and cacheable.
        /// </summary>
        public IList<ItemBalanceVO> GetItemBalancesByItemId(Guid id){

			return Session.CreateQuery(@"
			FROM ItemBalanceVO as v
			WHERE
			v.Item.Id = :ItemId")
			.SetParameter("ItemId", id)
			.SetCacheable(true)
			.SetReadOnly(true)
			.List<ItemBalanceVO>();
		}
	}
}
