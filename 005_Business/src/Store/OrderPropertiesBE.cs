/*
 * Keeps order property records (an order type with its numbering, currency, book and default flag)
 * on top of OrderPropertiesDAO. GetProbertyBy reads the records for a code and user and, when none
 * come back, seeds a purchase and a sale default through createDefaultOrderProperty.
 * GetOrderProperty looks up a stored property and, if there is none, builds one with GetNew, saves
 * it through Persist and reads it back. Persist runs validate before merging and reports any
 * failure as the returned message string, while Delete refuses records flagged as default.
 */
using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using System;
using System.Collections.Generic;

namespace Business.Store
{
    public class OrderPropertiesBE
    {
        /// <summary>
        /// Shared DAO for the instance methods; the static methods create their own
        /// OrderPropertiesDAO because they cannot reach this field.
        /// </summary>
        OrderPropertiesDAO dao = new OrderPropertiesDAO();

        public static IList<OrderPropertiesVO> GetProbertyBy(String code, UserVO user)
        {
            var result = new OrderPropertiesDAO().GetProbertyBy(code, user);
            // An empty lookup is answered with the seeded defaults, which hold only the records
            // whose code was free, or null if seeding threw.
            if (result.Count == 0)
            {
                result = createDefaultOrderProperty();
            }
            return result;
        }

        public string Delete(OrderPropertiesVO orderProp)
        {
            // Records flagged Default are protected, so deleting one throws a BEException carrying
            // its name before the DAO is reached.
            if (orderProp.IsDefault == (int)OrderPropertiesVO.Defualts.Default)
            {
                throw new BEException(orderProp.Name, (int)BEException.MessageNumber.DefaultValueCannotBeDeleted);
            }
            return dao.Delete(orderProp);
        }

        /// <summary>
        /// Builds the purchase and sale defaults, which share code "1", book "A", the admin user
        /// and the default currency and differ in IdNumber (1 and 2) and OrderType. Each one is
        /// kept only if its code is free, the kept ones are persisted together, and any exception
        /// yields null instead of a list.
        /// </summary>
        private static IList<OrderPropertiesVO> createDefaultOrderProperty()
        {

            var orderPropertiesDao = new OrderPropertiesDAO();
            var userDao = new UserDAO();
            var currencyDAO = new CurrencyDAO();
            IList<OrderPropertiesVO> defaults = new List<OrderPropertiesVO>();
            try
            {
                OrderPropertiesVO op = new OrderPropertiesVO();
                op.LocalName = "طلبية شراء";
                op.EnglishName = "Purchase Order";

                op.BookNumber = "A";
                op.OrderUser = userDao.GetUserAdmin();
                op.Code = "1";
                op.Currency = currencyDAO.GetCurrencyBy(CurrencyVO.Types.Default);
                op.AutoNumber = 1;
                op.IdNumber = 1;
                op.IsDefault = (int)OrderPropertiesVO.Defualts.Default;
                op.OrderKind = OrderVO.Kinds.Local;
                op.OrderType = OrderVO.OrderTypes.Purchase;
                op.SpecialNumber = 1;
                // CheckCode returning true means the code is taken (validate throws CodeIsExist on
                // it), so the record is skipped.
                if (!orderPropertiesDao.CheckCode(op))
                {
                    defaults.Add(op);
                }

                op = new OrderPropertiesVO();
                op.LocalName = "طلبية مبيع";
                op.EnglishName = "Sale Order";

                op.BookNumber = "A";
                op.OrderUser = userDao.GetUserAdmin();
                op.Code = "1";
                op.Currency = currencyDAO.GetCurrencyBy(CurrencyVO.Types.Default);
                op.AutoNumber = 1;
                op.IdNumber = 2;
                op.IsDefault = (int)OrderPropertiesVO.Defualts.Default;
                op.OrderKind = OrderVO.Kinds.Local;
                op.OrderType = OrderVO.OrderTypes.Sale;
                op.SpecialNumber = 1;
                if (!orderPropertiesDao.CheckCode(op))
                {
                    defaults.Add(op);
                }

                // Only the records that passed the check are saved, and the list is passed even
                // when it is empty.
                orderPropertiesDao.PersistList(defaults);



                return defaults;
            }

            catch (Exception)
            {
                // Any failure in the lookups or the save is swallowed here, so callers receive
                // null.
                return null;
            }
        }

        /// <summary>
        /// Returns the stored property that matches type, default flag, touch-screen flag and kind.
        /// If there is none it builds one, saves it and runs the same query again, so the object
        /// returned is the reloaded one and not the instance built here. Persist reports failure
        /// only through its returned string, which is not read here, so the second lookup decides
        /// the result.
        /// </summary>
        public OrderPropertiesVO GetOrderProperty(OrderVO.OrderTypes orderType, bool isDefault, bool isTouchScreen, OrderVO.Kinds kind = OrderVO.Kinds.Local)
        {
            var property = dao.GetDefualtProbertyBy(orderType, isDefault, isTouchScreen, kind);
            if (property == null)
            {
                property = GetNew();
                property.OrderType = orderType;
                property.OrderKind = kind;
                // Appends the type and kind names and the code to the base names from GetNew, for
                // example "طلبية Sale Local 3" and " OrderSale Local 3".
                property.LocalName += property.OrderType.ToString() + " " + Convert.ToString(kind) + " " + property.Code;
                property.EnglishName += property.OrderType.ToString() + " " + Convert.ToString(kind) + " " + property.Code;
                property.IsTouchScreen = isTouchScreen;
                // The bool is stored as the Default or Used flag value.
                if (isDefault)
                {
                    property.IsDefault = (int)OrderPropertiesVO.Defualts.Default;
                }
                else
                {
                    property.IsDefault = (int)OrderPropertiesVO.Defualts.Used;
                }
                Persist(ref property);
                property = dao.GetDefualtProbertyBy(orderType, isDefault, isTouchScreen, kind);
            }
            return property;

        }

        /// <summary>
        /// Creates an unsaved property with the common defaults. Code and IdNumber both come from
        /// getLastIdNumber, so a new record's code equals its number (IdNumber 3 gives Code "3"),
        /// and the DAO is asked once for each field.
        /// </summary>
        public OrderPropertiesVO GetNew()
        {
            var userDao = new UserDAO();
            var currencyDAO = new CurrencyDAO();
            OrderPropertiesVO op = new OrderPropertiesVO();
            op.LocalName = "طلبية ";
            op.EnglishName = " Order";
            op.BookNumber = "A";
            op.OrderUser = userDao.GetUserAdmin();
            op.Code = dao.getLastIdNumber().ToString();
            op.Currency = currencyDAO.GetCurrencyBy(CurrencyVO.Types.Default);
            op.AutoNumber = 1;
            op.IdNumber = dao.getLastIdNumber();
            op.IsDefault = (int)OrderPropertiesVO.Defualts.Used;
            op.SpecialNumber = 1;
            // An empty grid list lets Persist loop over OrderPropertyGrids without a null check.
            op.OrderPropertyGrids = new List<OrderPropertyGridVO>();
            return op;

        }



        /// <summary>
        /// Validates, assigns an IdNumber when it is 0, links each grid row to the property and
        /// merges. It returns the merge result, or the exception message if any step throws.
        /// </summary>
        public string Persist(ref OrderPropertiesVO property)
        {
            var merge = "";
            try
            {
                validate(ref property);
                if (property.IdNumber == 0)
                {
                    property.IdNumber = dao.getLastIdNumber();
                }
                // Each grid row points at its parent before the merge, so the rows carry their
                // parent when saved.
                foreach (var pg in property.OrderPropertyGrids)
                {
                    pg.OrderProperty = property;
                }

                merge = dao.Merge(property);

                // A form control that still has an empty Id after the merge causes the property to
                // be reloaded by Id, which replaces the caller's reference through ref.
                if (property.FormControl != null && property.FormControl.Id == Guid.Empty)
                {
                    property = dao.GetById(property.Id);
                }
                // Stored rows whose RequestType is still null are set to Normal.
                dao.UpdateWhere(property, "RequestType", OrderPropertiesVO.RequestTypes.Normal, "RequestType IS NULL");
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return merge;
        }



        /// <summary>
        /// Throws NameIsExist when another record has the same LocalName or Name is empty, and
        /// CodeIsExist when the code is taken. A form control with no detail rows is dropped so it
        /// is not saved.
        /// </summary>
        private void validate(ref OrderPropertiesVO property)
        {
            if (dao.IsNameExist(property.GetType(), property.Id, property.LocalName) || string.IsNullOrEmpty(property.Name))
            {
                throw new Business.BEException(property.Code, BEException.MessageNumber.NameIsExist);
            }
            if (dao.CheckCode(property))
            {
                throw new BEException(property.Name, (int)BEException.MessageNumber.CodeIsExist);
            }
            if (property.FormControl != null)
            {
                if (property.FormControl.ControlDetails == null || property.FormControl.ControlDetails.Count == 0)
                {
                    property.FormControl = null;
                }
            }

        }
    }
}
