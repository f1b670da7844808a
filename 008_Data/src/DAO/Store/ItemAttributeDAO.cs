/*
 * Looks up and validates item attribute records of a given kind through HQL queries on the session
 * inherited from RepositoryBase. Most lookups filter first by kind and then by a substring match
 * on names or code, an exact code, a code list or ids to leave out. Other methods compute the next
 * free code and check whether another record of the same kind already uses a code or name. Some
 * methods join invoice movements and serial numbers to find attributes that still have posted
 * stock of an item in a store. Several queries are cacheable, so repeated identical calls may be
 * answered from NHibernate's query cache.
 */
using Data.VO.Store;
using NHibernate;
using NHibernate.Dialect;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using static Data.VO.Store.ItemAttributeVO;

namespace Data.DAO.Store
{
	public class ItemAttributeDAO : RepositoryBase
	{  
		/// <summary>
		/// The code is wrapped in % signs, so this is a substring match on local name, English name
		/// or code; an empty code becomes "%%" and matches every non-null value of that kind.
		/// Results are sorted by code, ascending.
		/// </summary>
		public IList<ItemAttributeVO> GetBy(string code,Kinds Kind) 
		{

			return Session.CreateQuery(@"
            FROM ItemAttributeVO as att
            WHERE
            att.Kind =:kind
            AND
            (
            att.LocalName LIKE :code
            OR att.EnglishName LIKE :code
            OR att.Code LIKE :code
            )
            Order BY att.Code ASC
            ")
			.SetParameter("code", "%"+code+"%")
			.SetParameter("kind", Kind)
			.SetCacheable(true)
			.List<ItemAttributeVO>();
		}

		/// <summary>
		/// Exact match on code and kind; UniqueResult gives null when nothing matches and throws if
		/// more than one record shares the code.
		/// </summary>
		public ItemAttributeVO GetByCode(string code,Kinds Kind)
		{
			return Session.CreateQuery(@"
            FROM ItemAttributeVO as att
            WHERE
            att.Kind =:kind
            AND att.Code = :code

            ")
			.SetParameter("code", code)
			.SetParameter("kind", Kind)
			.SetCacheable(true)
			.UniqueResult<ItemAttributeVO>();
		}

		public IList<ItemAttributeVO> GetByKind(Kinds Kind)
		{
			return Session.CreateQuery(@"
            FROM ItemAttributeVO as att
            WHERE
            att.Kind =:kind
            ")
			.SetParameter("kind", Kind)
			.SetCacheable(true)
			.List<ItemAttributeVO>();
		}
		/// <summary>
		/// Returns untyped object[] rows, not entities, with columns in the order Id, Code, Kind,
		/// LocalName, EnglishName; this order differs from the projection in GetAttributeBy.
		/// </summary>
		public IList GetUnitAll()
		{
            var kind = Kinds.Unit;
			return Session.CreateQuery(@"
			SELECT att.Id,att.Code,att.Kind,att.LocalName,att.EnglishName
            FROM ItemAttributeVO as att
            WHERE
            att.Kind =:kind
            ")
			.SetParameter("kind", kind)
			.SetCacheable(true)
			.List();
		}


		/// <summary>
		/// Next code is the highest existing code of the kind plus one, e.g. highest 7 gives 8; a
		/// kind with no records starts at 1. The query is not cacheable, so it reads current data.
		/// </summary>
		public int GetLastCode(Kinds kind)
		{
			// Sorting descending with SetMaxResults(1) keeps only the top row, so UniqueResult
			// cannot see several rows.
			var att=Session.CreateQuery(@"
			FROM ItemAttributeVO as att
			WHERE
			att.Kind =:kind
			Order BY att.Code DESC
			")
			.SetParameter("kind", kind)
			.SetMaxResults(1)
			.UniqueResult<ItemAttributeVO>();

			if (att != null)
			{
				return att.Code + 1;
			}

			return 1;
		}



		/// <summary>
		/// Returns the attribute with the lowest code for the kind, or null when the kind has no
		/// records.
		/// </summary>
		public ItemAttributeVO getFirstUnit(Kinds kind)
		{
			return Session.CreateQuery(@"
			FROM ItemAttributeVO as acc
			WHERE acc.Kind =:kind

			Order BY acc.Code ASC
			")
			.SetParameter("kind", kind)
			.SetCacheable(true)
			.SetMaxResults(1)
			.UniqueResult<ItemAttributeVO>();
		}

		/// <summary>
		/// Same substring search as the other GetBy, but it leaves out the given ids and returns at
		/// most 1000 rows.
		/// </summary>
		public IList<ItemAttributeVO> GetBy(Kinds kind, string code,List<Guid> ids = null)
		{
			// A null or empty id list is replaced by a new list holding one freshly generated
			// Guid, so NOT IN always gets a non-empty list. That Guid matches no existing record,
			// so nothing is excluded, and the caller's own list is not changed.
			if (ids == null || ids.Count == 0)
			{
				ids = new List<Guid>();
				ids.Add(Guid.NewGuid());
			}
			return Session.CreateQuery(@"
			FROM ItemAttributeVO as itemAttribute
			WHERE itemAttribute.Kind =:kind
            AND itemAttribute.Id NOT IN (:ids)
			AND
			(
			itemAttribute.LocalName LIKE :code
			OR itemAttribute.EnglishName LIKE :code
			OR itemAttribute.Code LIKE :code
			OR itemAttribute.Code LIKE :code
			)
			Order BY itemAttribute.Code ASC
			")
			.SetParameter("kind", kind)
			.SetParameter("code", "%" + code + "%")
			.SetCacheable(true)
			.SetParameterList("ids", ids)
			.SetMaxResults(1000)
			.List<ItemAttributeVO>();
		}

		/// <summary>
		/// Gives true when a record of the same kind with a different Id has this code. Leaving out
		/// the item's own Id lets a record being edited keep its current code.
		/// </summary>
		public bool isCodeExist(ItemAttributeVO item)
		{
			var hasCode = Session.CreateQuery(@"
			FROM ItemAttributeVO as ItemAt

            WHERE ItemAt.Code= :code
            AND ItemAt.Kind= :kind
			AND ItemAt.Id <> :id
			")
						.SetParameter("code", item.Code)
			.SetParameter("kind", item.Kind)
			.SetParameter("id", item.Id)
			.List<ItemAttributeVO>();

			if (hasCode != null && hasCode.Count == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}



		/// <summary>
		/// Counts invoice lines for the item where the given unit is either the line's unit or its
		/// main unit; any such line gives true. Both itemUnit.Item and itemUnit.Unit must be
		/// non-null.
		/// </summary>
		public bool HasUnitTransactions_ForItem(ItemUnitVO itemUnit)
		{
            long count = Session.CreateQuery(@"
			SELECT Count(*)
			FROM InvoiceItemVO as invoiceItem
			WHERE
			invoiceItem.Item.Id = :itemId
			AND
            (
                invoiceItem.Unit.Id = :unitId
                OR
                invoiceItem.MainUnit.Id = :unitId
            )
			")
            .SetParameter("itemId", itemUnit.Item.Id)
            .SetParameter("unitId", itemUnit.Unit.Id)
            .SetMaxResults(1)
			.UniqueResult<long>();

            if (count > 0)
                return true;

            return false;

		}

		/// <summary>
		/// A clash on either name counts: true when another record of the same kind has the same
		/// local name or the same English name.
		/// </summary>
		public bool isNameExist(ItemAttributeVO item)
		{
			var hasName = Session.CreateQuery(@"
			FROM ItemAttributeVO as ItemAt

            WHERE (ItemAt.LocalName= :LocalName OR ItemAt.EnglishName = :EnglishName)
            AND ItemAt.Kind= :kind
			AND ItemAt.Id <> :id
			")

							.SetParameter("LocalName", item.LocalName)
							.SetParameter("EnglishName", item.EnglishName)
			.SetParameter("kind", item.Kind)
			.SetParameter("id", item.Id)
			.List<ItemAttributeVO>();

			if (hasName != null && hasName.Count == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// Returns attributes of the kind that appear on posted movements of the item in the store
		/// and whose net posted main quantity is above zero. The correlated inner SUM is taken per
		/// attribute, e.g. in 10 and out 4 gives 6 and the attribute is kept, while in 10 and out
		/// 10 gives 0 and it is dropped. The store must be non-null.
		/// </summary>
		public IList<ItemAttributeVO> GetItemAttributeInnerPurchased(Kinds kind,Guid itemId, StoreVO store)
		{
			return Session.CreateQuery(@"
			FROM ItemAttributeVO as ItemAt

            WHERE
			ItemAt.Kind= :kind
			AND ItemAt.Id IN
            (SELECT itemMovement.InvoiceItem.ItemColor.Id
            FROM InvoiceItemMovementVO as itemMovement
			WHERE itemMovement.Item.Id =:itemId
			AND itemMovement.Store.Id =:storeId
            AND itemMovement.InvoiceItem.ItemColor.Kind= :kind
			AND itemMovement.InvoiceItem.Invoice.IsPost = :post

                AND (SELECT ( SUM(MainQuantityIn) - SUM(MainQuantityOut) )
			    FROM InvoiceItemMovementVO as itemMovement
			    WHERE itemMovement.Item.Id =:itemId
			    AND itemMovement.Store.Id =:storeId
                AND itemMovement.InvoiceItem.ItemColor.Kind= :kind
			    AND itemMovement.InvoiceItem.Invoice.IsPost = :post
                AND itemMovement.InvoiceItem.ItemColor.Id =ItemAt.Id) > 0
            )

			")
			.SetParameter("post", true)
			.SetParameter("itemId", itemId)
			.SetParameter("storeId", store.Id)
			.SetParameter("kind", kind)
			.SetReadOnly(true)
			.List<ItemAttributeVO>();
		}


		/// <summary>
		/// Uses the same filter as GetItemAttributeInnerPurchased but returns only the count, so
		/// any change to one query has to be made to both.
		/// </summary>
		public long GetItemAttributeInnerPurchased_Count(Kinds kind, Guid itemId, StoreVO store)
		{
			return Session.CreateQuery(@"
            SELECT Count (*)
			FROM ItemAttributeVO as ItemAt

            WHERE
			ItemAt.Kind= :kind
			AND ItemAt.Id IN
            (SELECT itemMovement.InvoiceItem.ItemColor.Id
            FROM InvoiceItemMovementVO as itemMovement
			WHERE itemMovement.Item.Id =:itemId
			AND itemMovement.Store.Id =:storeId
            AND itemMovement.InvoiceItem.ItemColor.Kind= :kind
			AND itemMovement.InvoiceItem.Invoice.IsPost = :post

                AND (SELECT ( SUM(MainQuantityIn) - SUM(MainQuantityOut) )
			    FROM InvoiceItemMovementVO as itemMovement
			    WHERE itemMovement.Item.Id =:itemId
			    AND itemMovement.Store.Id =:storeId
                AND itemMovement.InvoiceItem.ItemColor.Kind= :kind
			    AND itemMovement.InvoiceItem.Invoice.IsPost = :post
                AND itemMovement.InvoiceItem.ItemColor.Id =ItemAt.Id) > 0
            )

			")
			.SetParameter("post", true)
			.SetParameter("itemId", itemId)
			.SetParameter("storeId", store.Id)
			.SetParameter("kind", kind)
			.SetReadOnly(true)
			.UniqueResult<long>();
		}

		/// <summary>
		/// Matches codes in unitCodes exactly within the kind. readOnly is passed through, so a
		/// caller can stop NHibernate from tracking changes on the loaded entities.
		/// </summary>
		public IList<ItemAttributeVO> GetTaxsBy(List<string> unitCodes, bool  readOnly,Kinds kind)
		{
			return Session.CreateQuery(@"
			FROM ItemAttributeVO as ItemAt

            WHERE
			ItemAt.Kind= :kind
			AND ItemAt.Code IN (:unitCodes)

			")
			.SetParameterList("unitCodes", unitCodes)
			.SetParameter("kind", kind)
			.SetReadOnly(readOnly)
			.List<ItemAttributeVO>();
		}

		/// <summary>
		/// Finds attributes of the kind used as the incoming attribute of a serial number of the
		/// item in the given store, on a posted incoming invoice, where an outgoing invoice line is
		/// already set. The return type is object, but the value is the IList of entities.
		/// </summary>
		public object GetItemSerialNumberInAttribute(Kinds kind,Guid itemId, Guid storeId, string serialNo)
		{
			return Session.CreateQuery(@"
			FROM ItemAttributeVO as ItemAt

            WHERE
			ItemAt.Kind= :kind
			AND ItemAt.Id IN
            (
			SELECT itemSerialNumberIn.ItemColorIn.Id
            FROM ItemSerialNumberVO as itemSerialNumberIn
			WHERE itemSerialNumberIn.Item.Id =:itemId
			AND itemSerialNumberIn.SerialNumber =:serialNo
			AND itemSerialNumberIn.InvoiceItemIn.Store.Id =:storeId
            AND itemSerialNumberIn.ItemColorIn.Kind= :kind
			AND itemSerialNumberIn.InvoiceItemIn.Invoice.IsPost = :post
			AND itemSerialNumberIn.InvoiceItemOut IS NOT NULL

            )

			")
			.SetParameter("post", true)
			.SetParameter("itemId", itemId)
			.SetParameter("storeId", storeId)
			.SetParameter("serialNo", serialNo)
			.SetParameter("kind", kind)
			.SetCacheable(true)
			.List<ItemAttributeVO>();
		}




		/// <summary>
		/// Projects five columns and builds new ItemAttributeVO objects by hand, so the returned
		/// objects are not the session's tracked entities.
		/// </summary>
		public IList<ItemAttributeVO> GetAttributeBy(Kinds kind)
		{

			var items = Session.CreateQuery(@"
			SELECT att.Id,att.LocalName,att.EnglishName,att.Code,att.Kind
            FROM ItemAttributeVO as att
            WHERE
            att.Kind =:kind
            ")
			.SetParameter("kind", kind)
			.SetCacheable(true)
			.List();

			IList<ItemAttributeVO> results = new List<ItemAttributeVO>();
			// Each row's positions follow the SELECT order: Id, LocalName, EnglishName, Code,
			// Kind. The casts break if that order or the column types change.
			foreach (object[] row in items)
			{

				ItemAttributeVO item = new ItemAttributeVO();

				item.Id = (Guid)row[0];
				item.LocalName = (string)row[1];
				item.EnglishName = (string)row[2];
				item.Code = (int)row[3];
				item.Kind = (Kinds)row[4];

				results.Add(item);
			}

			return results;
		}

	}
}
