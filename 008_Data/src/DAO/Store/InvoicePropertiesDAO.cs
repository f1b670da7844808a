/*
 * Reads and checks invoice property records, the settings rows that define each kind of invoice.
 * Lookups return whole entities with their accounts, cost center and currency fetched in the same
 * query, and single-record reads also fetch grid settings. The user-filtered list instead projects
 * a few columns into new objects. Other methods count rows to detect a duplicate code, a second
 * default or a repeated name, and two compute the next number as a maximum plus one. Several
 * queries are marked cacheable, so NHibernate's query cache may answer them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using NHibernate;
using Data.VO.Store;
using Data.VO.Accounts;

namespace Data.DAO.Store
{
    public class InvoicePropertiesDAO : RepositoryBase
    {
        /// <summary>
        /// Matches the text anywhere in the code, auto number or either name, and leaves out item
        /// opening balance properties. The results are cached.
        /// </summary>
        public IList<InvoicePropertiesVO> GetBy(string code)
        {
            return Session.CreateQuery(
            @"
			FROM InvoicePropertiesVO as invoiceProperty
            LEFT JOIN FETCh invoiceProperty.AccountDebit
            LEFT JOIN FETCh invoiceProperty.AccountDiscount
            LEFT JOIN FETCh invoiceProperty.AccountCredit
            LEFT JOIN FETCh invoiceProperty.CostCenter
            LEFT JOIN FETCh invoiceProperty.Currency

			WHERE
			(invoiceProperty.Code Like : code
			OR invoiceProperty.AutoNumber Like : code
			OR invoiceProperty.LocalName Like : code
            OR invoiceProperty.EnglishName Like : code)
            AND invoiceProperty.InvoiceKind <> :invoiceKind
			")
                .SetParameter("code", "%" + code + "%")

                .SetParameter("invoiceKind", InvoiceVO.Kinds.ItemOpeningBalance)
                .SetCacheable(true)

                .List<InvoicePropertiesVO>();
        }
        /// <summary>
        /// دالة التأكد من تكرار الكود
        /// </summary>
        public bool CheckCode(InvoicePropertiesVO prop)
        {
            // Returns true when a different record of the same invoice kind already uses this
            // code. Excluding prop.Id lets a record being edited keep its own code.
            IList<InvoicePropertiesVO> data = Session.CreateQuery(
            @"
			FROM InvoicePropertiesVO as invoiceProperty
			WHERE
			invoiceProperty.Code = : code
            AND invoiceProperty.Id <> :id
            AND invoiceProperty.InvoiceKind = :kind
			")
                .SetParameter("code", prop.Code)
            .SetParameter("id", prop.Id)
            .SetParameter("kind", prop.InvoiceKind)

           .List<InvoicePropertiesVO>();
            if (data.Count == 0)
            {
                return false;
            }
            return true;
        }
        public bool CheckIsUniqueDefault(InvoicePropertiesVO property)
        {
            // Counts other default records with the same kind, point-of-sale flag and touch-screen
            // flag. True means such a default already exists, so saving this one as default would
            // give two.
            long data = Session.CreateQuery(
            @"
			SELECT COUNT (*) FROM InvoicePropertiesVO as invoiceProperty
			WHERE
			invoiceProperty.IsDefault = : isDefault
            AND invoiceProperty.Id <> :id
            AND invoiceProperty.InvoiceKind = :kind
			AND invoiceProperty.IsPointOfSale = :isPointOfSale
            AND invoiceProperty.IsTouchScreen = :isTouchScreen
			")
                .SetParameter("isDefault", 1)
                .SetParameter("id", property.Id)
                .SetParameter("kind", property.InvoiceKind)
                .SetParameter("isPointOfSale", property.IsPointOfSale)
                .SetParameter("isTouchScreen", property.IsTouchScreen)
                .UniqueResult<long>();
            if (data == 0)
            {
                return false;
            }
            return true;
        }
        public static IList<InvoicePropertiesVO> GetBy(string code, UserVO user)
        {
            // Admins are treated as having no user, which sets AllUsers to 1 so every property is
            // listed.
            if (user.UserType == UserVO.UserTypes.Admin)
            {
                user = null;
            }
            // AND binds tighter than OR, so the branch condition restricts only the third
            // alternative. Properties with no user assignments are listed when they belong to the
            // user's branch, or when the user has no branch. Properties assigned to the user are
            // listed whatever their branch.
            IList data = Session.CreateQuery(
                  @"
            SELECT invoiceProperty.Id,invoiceProperty.IdNumber,invoiceProperty.LocalName,invoiceProperty.EnglishName,invoiceProperty.ImageIco,invoiceProperty.InvoiceKind

			FROM InvoicePropertiesVO as invoiceProperty
            LEFT JOIN invoiceProperty.Branch as branch
			WHERE

            invoiceProperty.Id IN (SELECT propertyUser.InvoiceProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
            OR 1 =:AllUsers
            OR
            (
                (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.InvoiceProperty.Id = invoiceProperty.Id) = 0
            )
            AND (branch.Id= :branchId OR 1=:AllBranchs)

			ORDER BY invoiceProperty.IdNumber
			")
                .SetParameter("user", user != null ? user.Id : Guid.Empty)
                .SetParameter("AllUsers", user != null ? 0 : 1)
                .SetParameter("branchId", user != null && user.Branch != null ? user.Branch.Id : Guid.Empty)
                .SetParameter("AllBranchs", user != null && user.Branch != null ? 0 : 1)
                .SetReadOnly(true)
                .List();
            IList<InvoicePropertiesVO> result = new List<InvoicePropertiesVO>();

            // Each row holds id, IdNumber, the two names, the icon bytes and the kind, in SELECT
            // order. Convert turns a null IdNumber into 0 and null names into empty strings.
            foreach (IList item in data)
            {
                InvoicePropertiesVO property = new InvoicePropertiesVO();
                property.Id = (Guid)item[0];
                property.IdNumber = Convert.ToInt32(item[1]);
               
                property.LocalName = Convert.ToString(item[2]);

                property.EnglishName = Convert.ToString(item[3]);
                property.ImageIco = (byte[])item[4];
                property.InvoiceKind = (InvoiceVO.Kinds)item[5];
                result.Add(property);
            }

            return result;
        }

        ///<summary>
        ///جلب الفاتورة الافتراضية
        ///</summary>
        /// <returns>جلب الفاتورة الافتراضية</returns>
        public InvoicePropertiesVO GetInvoicePropertyDefault(InvoiceVO.Kinds invoiceKind,bool isPointOfSale)
        {
            // Returns the first default property for the given kind and point-of-sale flag, with
            // no filter on the touch-screen flag. Any exception during the query yields null.
            try
            {
                return Session.CreateQuery(
                      @"
			FROM InvoicePropertiesVO as invoiceProperty

			WHERE
            invoiceProperty.InvoiceKind= :InvoiceKind
            AND invoiceProperty.IsDefault =1
			AND invoiceProperty.IsPointOfSale =: isPointOfSale
			")
                    .SetParameter("InvoiceKind", invoiceKind)
                                .SetParameter("isPointOfSale", isPointOfSale)
                    .SetReadOnly(true)
                    .SetCacheable(true)
                  .SetMaxResults(1)
                    .UniqueResult<InvoicePropertiesVO>();
            }
            catch (Exception exception)
            {

                return null;
            }
        }

        ///<summary>
        ///جلب الفاتورة الافتراضية لشاشات اللمس
        ///</summary>
        /// <returns>جلب الفاتورة الافتراضية</returns>
        public InvoicePropertiesVO GetDefaultPOSTouchProperty()
        {
            // Does the same lookup as the method above, fixed to sale invoices that are both
            // point-of-sale and touch-screen; errors also return null.
            try
            {
                return Session.CreateQuery(
                      @"
			FROM InvoicePropertiesVO as invoiceProperty

			WHERE
            invoiceProperty.InvoiceKind= :InvoiceKind
            AND invoiceProperty.IsDefault =1
			AND invoiceProperty.IsPointOfSale =1
            AND invoiceProperty.IsTouchScreen =1
			")
                    .SetParameter("InvoiceKind", InvoiceVO.Kinds.Sale)                    
                    .SetReadOnly(true)
                    .SetCacheable(true)
                  .SetMaxResults(1)
                    .UniqueResult<InvoicePropertiesVO>();
            }
            catch (Exception exception)
            {

                return null;
            }
        }

        public InvoicePropertiesVO GetBy(Guid id)
        {

            // Loads one property with its grid rows, accounts, cost center, currency and form
            // control in a single query, with rows ordered by the grid's SequenceOrder.
            return Session.CreateQuery(
                  @"
			FROM InvoicePropertiesVO as invoiceProperty

            LEFT JOIN FETCh invoiceProperty.InvoicePropertyGrid as ipg
            LEFT JOIN FETCh invoiceProperty.AccountDebit
            LEFT JOIN FETCh invoiceProperty.AccountDiscount
            LEFT JOIN FETCh invoiceProperty.AccountCredit
            LEFT JOIN FETCh invoiceProperty.CostCenter
            LEFT JOIN FETCh invoiceProperty.Currency
            LEFT JOIN FETCh invoiceProperty.FormControl

			WHERE
            invoiceProperty.Id = : id
            ORDER BY ipg.SequenceOrder
			")
                .SetParameter("id", id)
                .SetCacheable(true)

                .UniqueResult<InvoicePropertiesVO>();
        }
        public int getLastNumber()
        {
            // Computes the next auto number as the highest existing AutoNumber plus one; for
            // example, 12 gives 13.
            return Session.CreateQuery(
                  @"
            SELECT MAX(property.AutoNumber)
			FROM InvoicePropertiesVO as property

			")
                .SetMaxResults(1)
                .SetReadOnly(true)
                .UniqueResult<int>() + 1;
        }

        public int getLastIdNumber()
        {
            // Applies the same maximum-plus-one calculation to IdNumber.
            return Session.CreateQuery(
                  @"
            SELECT MAX(property.IdNumber)
			FROM InvoicePropertiesVO as property

			")
                .SetMaxResults(1)
                .SetReadOnly(true)
                .UniqueResult<int>() + 1;
        }
        public InvoicePropertiesVO GetByIdNumber(int IdNumber)
        {
            // Looks the record up by IdNumber rather than Id, and also fetches the branch and the
            // cost and stock accounts.
            return Session.CreateQuery(
           @"
			FROM InvoicePropertiesVO as invoiceProp
			LEFT JOIN FETCH invoiceProp.InvoicePropertyGrid as invoicePropGrid

            LEFT JOIN FETCH invoiceProp.Branch
            LEFT JOIN FETCH invoiceProp.Currency
            LEFT JOIN FETCH invoiceProp.CostCenter
            LEFT JOIN FETCH invoiceProp.AccountDebit
            LEFT JOIN FETCH invoiceProp.AccountCredit
            LEFT JOIN FETCH invoiceProp.AccountDiscount
            LEFT JOIN FETCH invoiceProp.AccountCost
            LEFT JOIN FETCH invoiceProp.AccountStock

			WHERE
            invoiceProp.IdNumber = :IdNumber
			")
                .SetParameter("IdNumber", IdNumber)

                .SetCacheable(true)
                .UniqueResult<InvoicePropertiesVO>();
        }

        /// <summary>
        /// نوع السند
        /// </summary>
        public IList<InvoicePropertyTypeVO> getInvoicePropertyType(Guid invoicePropertyId)
        {
            // Returns a read-only list of this property's type entries, which is empty when none
            // reference the id.
            return Session.CreateQuery(
                @"
			FROM InvoicePropertyTypeVO as propertyType
			WHERE
			propertyType.InvoiceProperty.Id = :invoicePropertyId
			")
            .SetParameter("invoicePropertyId", invoicePropertyId)
            .SetReadOnly(true)
            .List<InvoicePropertyTypeVO>();
        }

        /// <summary>
        /// True when another row of the type under the same parent (parentProperty names the
        /// reference to it) has this local name.
        /// </summary>
        public bool IsPropertyNameExist(Type type, Guid id, string parentProperty, Guid parentId, string localName)
        {
            // type.Name and parentProperty are written into the query text, so they must be a
            // mapped entity name and a mapped reference property on that entity. Excluding id lets
            // a record keep its own name when it is edited.
            long count = Session.CreateQuery("SELECT COUNT(*) FROM " + type.Name + " as entity WHERE entity.LocalName = :name AND entity.Id <> :id AND entity." + parentProperty + ".Id = :parentId")
                .SetParameter("name", localName)
                .SetParameter("id", id)
                .SetParameter("parentId", parentId)
                .UniqueResult<long>();
            return count > 0;
        }
    }

}
