/*
 * Validates item attributes and passes them to ItemAttributeDAO for saving, deleting, code
 * generation and listing. Attributes are told apart by Kind. Each method creates its own DAO, so
 * the class keeps no state between calls.
 */
using Data;
using Data.DAO.Store;
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using static Data.VO.Store.ItemAttributeVO;
namespace Business.Store
{
    public class ItemAttributeBE
    {
        public string Delete(ItemAttributeVO item)
        {
            // Returns whatever string the DAO's Delete produces.
            return new ItemAttributeDAO().Delete(item);

        }
        public ItemAttributeVO GetNewItemAttribute(Kinds kind)
        {
            ItemAttributeDAO itemDao = new ItemAttributeDAO();
            // The new attribute gets its Code from GetLastCode for the same kind, so codes are
            // handled per kind.
            return new ItemAttributeVO() { Code = itemDao.GetLastCode(kind), Kind = kind };
        }

        public string Persist(ItemAttributeVO item)
        {
            ItemAttributeDAO itemDAO = new ItemAttributeDAO();
            // Checks run in order: duplicate code, empty local name, duplicate name. Each failure
            // throws with the item's code as the message text, and only an item that passes all
            // three is persisted.
            if (itemDAO.isCodeExist(item))
                throw new BEException(item.Code.ToString(), BEException.MessageNumber.CodeIsExist);

            if(item.LocalName == "")
                throw new BEException(item.Code.ToString(), BEException.MessageNumber.NameIsEmpty);

            if (itemDAO.isNameExist(item))
                throw new BEException(item.Code.ToString(), BEException.MessageNumber.NameIsExist);

            return itemDAO.Persist(item);
        }

        /// <summary>
        /// Never returns true: an item unit with transactions throws ItemHasMovement with the
        /// unit's name, and any other unit gives false.
        /// </summary>
        public bool HasUnitTransactions_ForItem(ItemUnitVO itemUnit)
        {
            ItemAttributeDAO itemDAO = new ItemAttributeDAO();

            if (itemDAO.HasUnitTransactions_ForItem(itemUnit))
                throw new BEException(itemUnit.Unit.Name, BEException.MessageNumber.ItemHasMovement);

            return false;

        }

        public IList<ItemAttributeVO> GetUnitAll()
        {
            IList<ItemAttributeVO> list = new List<ItemAttributeVO>();
            ItemAttributeDAO dao = new ItemAttributeDAO();

            IList rows = dao.GetUnitAll();
            int i = 0;
            // Each row has five columns in fixed order: Id, Code, Kind, LocalName and EnglishName.
            foreach (Object[] row in rows)
            {
                i = 0;
                ItemAttributeVO unit = new ItemAttributeVO();
                unit.Id = (Guid)row[i++];
                unit.Code = Convert.ToInt32(row[i++]);
                unit.Kind = (Kinds)row[i++];
                unit.LocalName = Convert.ToString(row[i++]);
                unit.EnglishName = Convert.ToString(row[i++]);
                list.Add(unit);
            }


            return list;
        }
    }
}
