/*
 * Builds, validates, copies, seeds and deletes invoice property records, which hold an invoice
 * kind, its numbering, its default currency, its accounts and its grid columns. Most paths pass
 * through Persist, which enforces name, code, follow-up and single-default rules, normalises
 * optional references and then hands the record to the DAO's Merge. The shipped defaults are
 * seeded in two ways: CreateInvoicePropertiesDefault writes them straight through the DAO, while
 * the point-of-sale touch and item opening balance records go through Persist. Deleting a record
 * marked as default is refused.
 */
using Data;
using Data.DAO;
using Data.DAO.Commons;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Store;
using Force.DeepCloner;
using NLog;
using System;
using System.Collections.Generic;



namespace Business.Store
{
    public class InvoicePropertiesBE
    {
        /// <summary>
        /// Each instance of this class creates its own DAO, and every method here uses that DAO for
        /// lookups and writes.
        /// </summary>
        private Data.DAO.Store.InvoicePropertiesDAO dao = new Data.DAO.Store.InvoicePropertiesDAO();

        /// <summary>
        /// Prepares an unsaved record for a form. AutoNumber comes from the DAO's last-number query
        /// and Code is its text form, so a result of 12 gives Code "12". The grid list starts empty
        /// so that Persist's column loop has something to iterate.
        /// </summary>
        public InvoicePropertiesVO GetNew()
        {
            CurrencyDAO curDao = new CurrencyDAO();
            InvoicePropertiesVO property = new InvoicePropertiesVO();
            property.AutoNumber = dao.getLastNumber();
            property.Code = property.AutoNumber.ToString();
            property.Currency = curDao.GetCurrencyBy(CurrencyVO.Types.Default);
            property.InvoicePropertyGrid = new List<InvoicePropertyGridVO>();

            return property;
        }

        /// <summary>
        /// Validates the record and merges it, returning whatever string Merge returns. The checks
        /// run in a fixed order, and the first one that fails throws a BEException keyed by the
        /// record's Code. The name check also fails when Name is null or empty, even if LocalName
        /// is unique.
        /// </summary>
        public string Persist(InvoicePropertiesVO property)
        {
            if (dao.IsNameExist(property.GetType(), property.Id, property.LocalName) || string.IsNullOrEmpty(property.Name))
            { throw new BEException(property.Code, BEException.MessageNumber.NameIsExist); }
            else if (property.AutoFollowup && property.UserFollowup == null){
                // Automatic follow-up needs a user to assign the follow-up to.
                throw new BEException(property.Code, BEException.MessageNumber.AutoFollowupUserNotNull);
            }
            else if (dao.CheckCode(property))
            { throw new BEException(property.Code, BEException.MessageNumber.CodeDup); }

            // A zero IdNumber counts as unassigned and takes the DAO's next value. Non-zero
            // values, such as the 70 used for the touch record, are kept as they are.
            if (property.IdNumber == 0)
            {
                property.IdNumber = dao.getLastIdNumber();
            }

            // The DAO check decides whether another default already conflicts with this one. A
            // clash raises CodeDefaultDup before anything is written.
            if (property.IsDefault == (int)IsDefault.Yes && dao.CheckIsUniqueDefault(property))
            {

                throw new BEException(property.Code, BEException.MessageNumber.CodeDefaultDup);


            }
            // A default touch-screen record is always saved as point of sale, whatever flag the
            // caller sent.
            if (property.IsDefault == (int)IsDefault.Yes && property.IsTouchScreen)
            {
                property.IsPointOfSale = true;
            }

            // Each grid column needs a non-empty Name and a LocalName that is unique among the
            // columns of this property. A single bad column aborts the whole save.
            foreach (InvoicePropertyGridVO grid in property.InvoicePropertyGrid)
            {
                if (dao.IsPropertyNameExist(grid.GetType(), grid.Id, "InvoiceProperty", property.Id, grid.LocalName) || string.IsNullOrEmpty(grid.Name))
                { throw new BEException("Invoice Property Column : " + grid.Name, BEException.MessageNumber.NameIsExist); }
                // Points each column back at its parent so the columns are merged together with
                // it.
                grid.InvoiceProperty = property;
            }
            // A form control without control details is dropped rather than saved as an empty
            // reference.
            if (property.FormControl != null && property.FormControl.ControlDetails==null)
            {
                property.FormControl = null;
            }
            // A VAT reference with an empty Guid counts as "none" and is cleared before the merge.
            if (property.ContractingVat != null && property.ContractingVat.Id == Guid.Empty)
            {
                property.ContractingVat = null;
            }
      
            return dao.Merge(property);
        }

        /// <summary>
        /// Clones the stored record, including its grid columns, and saves the clone as a separate
        /// record through Persist, so every validation rule applies to it.
        /// </summary>
        public string InvoicePropertyCopy(Guid invoicePropertyId)
        {
            InvoicePropertiesVO copy = dao.GetBy(invoicePropertyId).DeepClone();
            // Clearing the ids of the clone and its columns means they no longer carry the source
            // record's identities into Merge.
            copy.Id = Guid.Empty;
            // The copy is never a default. This keeps it out of the single-default check, and
            // Delete will later accept it.
            copy.IsDefault = (int)IsDefault.No;
            foreach (InvoicePropertyGridVO grid in copy.InvoicePropertyGrid)
            {
                grid.Id = Guid.Empty;
            }
            copy.LocalName = copy.LocalName + " نسخه من ";
            copy.EnglishName = copy.EnglishName + " Copy of ";
            // The copy gets a fresh auto number and matching code. IdNumber is still the source's
            // value, so Persist leaves it unchanged.
            copy.AutoNumber = dao.getLastNumber();
            copy.Code = copy.AutoNumber.ToString();
            return Persist(copy);
        }

        /// <summary>
        /// Builds eight built-in records, one per kind plus a second Sales record flagged as point
        /// of sale. All of them use book "A", auto number 1, the default currency and posting on.
        /// They are written with PersistList, so none of Persist's checks run. Any exception during
        /// the build or the write returns null instead of the list.
        /// </summary>
        public IList<InvoicePropertiesVO> CreateInvoicePropertiesDefault()
        {
            try
            {
                UserDAO UserDao = new UserDAO();
                CurrencyDAO CurDao = new CurrencyDAO();
                 InvoicePropertiesVO invoiceproperty;
                IList<InvoicePropertiesVO> list = new List<InvoicePropertiesVO>();
               
                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.Sales;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 1;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "فاتورة مبيع";
                invoiceproperty.EnglishName = "Sale Invoice";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);

         
                           
                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.Purchases;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 2;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "فاتورة شراء";
                invoiceproperty.EnglishName = "Purchase Invoice";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);


                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.SaleReturn;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 3;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "مرتجع مبيع";
                invoiceproperty.EnglishName = "Sale Return";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);
            
                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.PurchaseReturn;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 4;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "مرتجع شراء";
                invoiceproperty.EnglishName = "Purchase Return";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";

                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);



                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.Delivery;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 5;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "مذكرة تسليم";
                invoiceproperty.EnglishName = "Delivery Note";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);
                               
                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.StoreTransactionReceive;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 6;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "مذكرة استلام";
                invoiceproperty.EnglishName = "Delivery Note";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);

                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.OpeningBalance;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 7;
                invoiceproperty.IsPost = true;
                invoiceproperty.LocalName = "رصيد المادة";
                invoiceproperty.EnglishName = "Item Opening Balance";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);
               
                invoiceproperty = new InvoicePropertiesVO();
                invoiceproperty.InvoiceKind = InvoiceVO.Kinds.Sales;
                invoiceproperty.IsDefault = (int)IsDefault.Yes;
                invoiceproperty.IdNumber = 7;
                invoiceproperty.IsPost = true;
                invoiceproperty.IsPointOfSale = true;
                invoiceproperty.LocalName = "نقطة مبيع";
                invoiceproperty.EnglishName = "Point Of Sale";
                invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
                invoiceproperty.BookNumber = "A";
                invoiceproperty.Code = "POS1";
                invoiceproperty.AutoNumber = 1;
                list.Add(invoiceproperty);

                // All eight records are written in one DAO call, after the whole list has been
                // built.
                dao.PersistList(list);
                return list;
            }
            catch (Exception ex)
            { return null; }
        }
        /// <summary>
        /// Fetches the default touch-screen point-of-sale record, creating it on first use and then
        /// reading it back.
        /// </summary>
        public InvoicePropertiesVO GetDefaultPOSTouchProperty()
        {
            InvoicePropertiesVO  invoiceproperty =  dao.GetDefaultPOSTouchProperty();
            if (invoiceproperty == null)
            {
                // Creation goes through Persist, so a validation failure throws from here instead
                // of returning null.
                this.createDefaultPOSTouchProperty();
                invoiceproperty = dao.GetDefaultPOSTouchProperty();
            }
            return invoiceproperty;
        }
        /// <summary>
        /// Creates the touch-screen sales record with fixed code "POS-Touch1" and IdNumber 70.
        /// </summary>
        public void createDefaultPOSTouchProperty()
        {
            CurrencyDAO CurDao = new CurrencyDAO();
            UserDAO UserDao = new UserDAO();
            var invoiceproperty = new InvoicePropertiesVO();
            invoiceproperty.InvoiceKind = InvoiceVO.Kinds.Sales;
            invoiceproperty.IsDefault = (int)IsDefault.Yes;
            invoiceproperty.IdNumber = 70;
            invoiceproperty.IsPost = true;
            invoiceproperty.IsPointOfSale = true;
            invoiceproperty.IsTouchScreen = true;
            invoiceproperty.LocalName = "نقطة مبيع لمس";
            invoiceproperty.EnglishName = "Point Of Sale- Touch";
            invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
            invoiceproperty.BookNumber = "A";
            invoiceproperty.Code = "POS-Touch1";
            invoiceproperty.AutoNumber = 1;
            // The account settings are copied from the existing default Sales property. That
            // property must exist, or reading its accounts fails.
            InvoicePropertiesVO fromInvoiceProp = dao.GetInvoicePropertyDefault(InvoiceVO.Kinds.Sales, false);
            invoiceproperty.AccountCost = fromInvoiceProp.AccountCost;
            invoiceproperty.AccountCredit = fromInvoiceProp.AccountCredit;
            invoiceproperty.AccountCreditCard = fromInvoiceProp.AccountCreditCard;
            invoiceproperty.AccountDebit = fromInvoiceProp.AccountDebit;
            invoiceproperty.AccountDiscount = fromInvoiceProp.AccountDiscount;
            invoiceproperty.AccountStock = fromInvoiceProp.AccountStock;
            // Persist also enforces the single-default rule here, so this call throws if the DAO
            // reports a conflicting default.
            Persist(invoiceproperty);
        }
        /// <summary>
        /// Creates the item opening balance record with the same values as the opening balance
        /// entry in CreateInvoicePropertiesDefault. Unlike that entry, it is saved through Persist
        /// on a separate instance, which brings that instance's own DAO.
        /// </summary>
        public void CreateItemOpeningBalanceProperty()
        {
           InvoicePropertiesBE InvBE = new InvoicePropertiesBE();
            InvoicePropertiesVO invoiceproperty = new InvoicePropertiesVO();
            UserDAO UserDao = new UserDAO();
            CurrencyDAO CurDao = new CurrencyDAO();
            invoiceproperty.InvoiceKind = InvoiceVO.Kinds.OpeningBalance;
            invoiceproperty.IsDefault = (int)IsDefault.Yes;
            invoiceproperty.IdNumber = 7;
            invoiceproperty.IsPost = true;
            invoiceproperty.LocalName = "رصيد المادة";
            invoiceproperty.EnglishName = "Item Opening Balance";
            invoiceproperty.Currency = CurDao.GetCurrencyBy(CurrencyVO.Types.Default);
            invoiceproperty.BookNumber = "A";
            invoiceproperty.Code = "1";
            invoiceproperty.AutoNumber = 1;
           InvBE.Persist(invoiceproperty);
        }
        /// <summary>
        /// Default records are never deleted: they throw DefaultDelete with the record's Name. All
        /// other records go straight to the DAO, and its result is returned.
        /// </summary>
        public string Delete(InvoicePropertiesVO invoiceProp)
        {
            if (invoiceProp.IsDefault == (int)IsDefault.Yes) throw new BEException(invoiceProp.Name, BEException.MessageNumber.DefaultDelete);
            return dao.Delete(invoiceProp);
        }
    }
}
