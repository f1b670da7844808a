/*
 * Validates, numbers, creates and deletes stores, and lists the item groups linked to a discount.
 * Persist runs validation before the asynchronous save. Because the method is async, a validation
 * BEException is carried by the returned Task rather than thrown at the call. New stores take
 * their number, or in GetNewStore their code, from the DAO's last number for the store kind. A
 * main store cannot be deleted.
 */
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.VO.Commons;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Business.Store {
  public class StoreBE {
    StoreDAO dao = new StoreDAO();

    public async Task<string> Persist(StoreVO store) {
      validation(store);
      return await dao.PersistAsync(store);
    }
    void validation(StoreVO store) {
      // Checks run in a fixed order and only the first failure is reported: self-parenting, empty
      // local name, duplicate code, then a second main store.
      if (store.Parent != null && store.Id == store.Parent.Id) {
        throw new BEException(store.Code.ToString(), BEException.MessageNumber.ParentSelection);
      } else if (string.IsNullOrEmpty(store.LocalName)) {
        throw new BEException(store.Name, BEException.MessageNumber.MissingEmpty);
      } else if (dao.isCodeExist(store)) {
        throw new BEException(store.Code.ToString(), BEException.MessageNumber.CodeExist);
      } else if (store.Id == System.Guid.Empty && dao.isMainStoreExist(store)) {
        throw new BEException(store.Code.ToString(), BEException.MessageNumber.MainStoreExist);
      }

      // Only new stores get a number; an edited store keeps the one it has.
      if (store.Id == System.Guid.Empty) {
        store.Number = dao.GetLastNumber(store.Kind);
      }
    }
    public StoreVO GetNewStore(StoreVO.Kinds kind) {
      StoreDAO dao = new StoreDAO();
      // Code is the DAO's last number for the kind as text; a last number of 12 gives code "12".
      return new StoreVO {
        Code = dao.GetLastNumber(kind).ToString(),
        Kind = kind
      };
    }
    public string Delete(StoreVO store) {
      StoreDAO dao = new StoreDAO();
      if (store.IsMain)
        throw new BEException(store.Name, BEException.MessageNumber.CanNOTDeleteMainStore);
      else
        return dao.Delete(store);
    }
    /// <summary>
    /// The item groups the discount applies to, as stores of the given kind; links whose group is
    /// gone are left out.
    /// </summary>
    public IList<StoreVO> GetDiscountItemGroupsBy(StoreVO.Kinds kind, DiscountVO discount) {
      // A null discount yields an empty list without querying.
      IList<StoreVO> itemGroups = new List<StoreVO>();
      if (discount == null)
        return itemGroups;
      foreach (object[] row in new DiscountDAO().GetItemGroupsBy(discount)) {
        // Rows hold id, code, local name and English name; a row with a null id is skipped.
        if (row[0] == null)
          continue;
        itemGroups.Add(new StoreVO {
          Id = (Guid)row[0],
          Code = Convert.ToString(row[1]),
          LocalName = Convert.ToString(row[2]),
          EnglishName = Convert.ToString(row[3]),
          Kind = kind
        });
      }
      return itemGroups;
    }
  }
}
