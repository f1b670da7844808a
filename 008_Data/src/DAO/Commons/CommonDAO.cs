/*
 * Serves shared lookups as static methods on the inherited Session. Cost-center and currency
 * queries are returned unexecuted as IQuery objects for the caller to run, while the property
 * lists run together in one IMultiQuery batch. GetCostCenters can first ask
 * GetCostCenterKindFromInvoice which cost-center kind the default invoice property uses, then
 * filters Sub cost centers by the matching object kind. Projection results are object-array rows
 * whose column order is fixed by each SELECT.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Accounts;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Data.VO.Reports;
using NHibernate.Transform;
using System.Drawing.Printing;
using ContactVO = Data.VO.Commons.ContactVO;

namespace Data.DAO.Commons
{
    public class CommonDAO : RepositoryBase
    {
       
        #region Methods

        private static VoucherPropertiesVO.CostCenterKinds GetCostCenterKindFromInvoice(InvoiceVO.Kinds kind,bool isPointOfSale,bool isTouchScreen=false)
        {

            // Reads the cost-center kind of the default invoice property for this invoice kind and
            // point-of-sale flag. A property whose IsTouchScreen is null matches either
            // touch-screen value. Only the first matching row is used.
            return Session.CreateQuery(@"
            SELECT invoiceProperty.CostCenterKind
			FROM InvoicePropertiesVO as invoiceProperty
			WHERE
            invoiceProperty.InvoiceKind= :InvoiceKind
            AND invoiceProperty.IsDefault =1
			AND invoiceProperty.IsPointOfSale =: isPointOfSale
            AND (invoiceProperty.IsTouchScreen =: isTouchScreen OR invoiceProperty.IsTouchScreen IS NULL)
			")
                    .SetParameter<InvoiceVO.Kinds>("InvoiceKind", kind)
                   .SetParameter<bool>("isPointOfSale", isPointOfSale)
                    .SetParameter<bool>("isTouchScreen", isTouchScreen)
                    .SetMaxResults(1)
                       .SetReadOnly(true)
                          .UniqueResult<VoucherPropertiesVO.CostCenterKinds>();

        }

        public static IQuery GetCostCenters(VoucherPropertiesVO.CostCenterKinds CostCenterKind, bool isInvoiceDefault = false, InvoiceVO.Kinds kind = InvoiceVO.Kinds.Purchase, bool isPointOfSale = false,bool isTouchScreen=false)
        {

            // The object kind defaults to CostCenter and changes only for EmployeeCostCenter.
            CostCenterVO.ObjectKinds types = CostCenterVO.ObjectKinds.CostCenter;
            // With isInvoiceDefault set, the CostCenterKind argument is replaced by the kind
            // configured on the matching default invoice property.
            if (isInvoiceDefault)
            {
                CostCenterKind = GetCostCenterKindFromInvoice(kind, isPointOfSale,isTouchScreen);
            }
            // EmployeeCostCenter lists Sub cost centers whose ObjectKind is Employee. All skips
            // the object-kind filter entirely. Any other kind lists ObjectKind CostCenter only.
            if(CostCenterKind == VoucherPropertiesVO.CostCenterKinds.EmployeeCostCenter)
            {
                types = CostCenterVO.ObjectKinds.Employee;
            }
            else if(CostCenterKind ==VoucherPropertiesVO.CostCenterKinds.All)
            {
                return Session.CreateQuery(@"
			SELECT co.Id,co.LocalName,co.EnglishName,co.Code
			FROM CostCenterVO as co
            WHERE co.Type =:type
			")
             .SetParameter<CostCenterVO.NodeTypes>("type",CostCenterVO.NodeTypes.Sub)
            .SetCacheable(true);
            }
            // Only leaf (Sub) nodes are returned. The query is cacheable but is not executed here.
            return Session.CreateQuery(@"
			SELECT co.Id,co.LocalName,co.EnglishName,co.Code
			FROM CostCenterVO as co

            WHERE co.Type =:type
            AND co.ObjectKind = :objectKind
			")
            .SetParameter<CostCenterVO.NodeTypes>("type", CostCenterVO.NodeTypes.Sub)
            .SetParameter<CostCenterVO.ObjectKinds>("objectKind", types)
            .SetCacheable(true);
            

           
        }

        public static IQuery GetCurrencies()
        {
            // Returns an unexecuted query over whole CurrencyVO entities, sorted by Type
            // ascending.
            return Session.CreateQuery(@"
			FROM CurrencyVO as cur
			Order BY cur.Type ASC
			")
            .SetCacheable(true);



        }

        public static IList GetPropertAll(string text)
        {
            // Runs eight property queries in one round trip. The result holds one list per query
            // in Add order: 0 invoice, 1 voucher, 2 order, 3 maintenance contract, 4 maintenance
            // request, 5 maintenance job, 6 stock transfer and 7 cash-up. Inserting a query shifts
            // every later index the caller reads.
            IMultiQuery multiQuery = Session.CreateMultiQuery();

            // Invoice rows carry six columns, adding InvoiceKind and IsPointOfSale. Voucher rows
            // add VoucherKind. The other queries return only Id, the names and ImageIco.
            IQuery invoiceProperty = Session.CreateQuery(@"
			SELECT invoiceProperty.Id,invoiceProperty.LocalName,invoiceProperty.EnglishName,invoiceProperty.ImageIco,invoiceProperty.InvoiceKind,invoiceProperty.IsPointOfSale
			FROM InvoicePropertiesVO as invoiceProperty

			")
             .SetReadOnly(true);
            multiQuery.Add(invoiceProperty);

            IQuery voucherProperty = Session.CreateQuery(@"
			SELECT
            vou.Id,vou.LocalName,vou.EnglishName,vou.ImageIco,vou.VoucherKind
			FROM VoucherPropertiesVO as vou

			")
            .SetReadOnly(true);
            multiQuery.Add(voucherProperty);
            
            IQuery orderProperty = Session.CreateQuery(@"
			SELECT
            Property.Id,Property.LocalName,Property.EnglishName,Property.ImageIco
			FROM OrderPropertiesVO as Property
			")
          .SetReadOnly(true);
            multiQuery.Add(orderProperty);

            IQuery detailsMaintenanceContractProperty = Session.CreateQuery(@"
			SELECT
            maintenanceContractProperty.Id,maintenanceContractProperty.LocalName,maintenanceContractProperty.EnglishName,maintenanceContractProperty.ImageIco
			FROM MaintenanceContractPropertyVO as maintenanceContractProperty
			")
          .SetReadOnly(true);
            multiQuery.Add(detailsMaintenanceContractProperty);

            IQuery detailsMaintenanceRequestProperty = Session.CreateQuery(@"
			SELECT
            maintenanceRequestProperty.Id,maintenanceRequestProperty.LocalName,maintenanceRequestProperty.EnglishName,maintenanceRequestProperty.ImageIco
			FROM MaintenanceRequestPropertyVO as maintenanceRequestProperty

			")
          .SetReadOnly(true);
            multiQuery.Add(detailsMaintenanceRequestProperty);

            IQuery detailsMaintenanceJobProperty = Session.CreateQuery(@"
			SELECT
            maintenanceJobProperty.Id,maintenanceJobProperty.LocalName,maintenanceJobProperty.EnglishName,maintenanceJobProperty.ImageIco
			FROM MaintenanceJobPropertyVO as maintenanceJobProperty

			")
          .SetReadOnly(true);
            multiQuery.Add(detailsMaintenanceJobProperty);

            IQuery detailstockTransferProperty = Session.CreateQuery(@"
			SELECT
            stockTransferProperty.Id,stockTransferProperty.LocalName,stockTransferProperty.EnglishName,stockTransferProperty.ImageIco
			FROM StockTransferPropertyVO as stockTransferProperty

			")
          .SetReadOnly(true);
            multiQuery.Add(detailstockTransferProperty);

            // Only cash-up properties are sorted, with the highest IdNumber first.
            IQuery cashUpProperty = Session.CreateQuery(@"
            SELECT prop.Id,prop.LocalName,prop.EnglishName,prop.ImageIco
			FROM CashUpPropertyVO as prop
			Order BY prop.IdNumber DESC
			")
              .SetReadOnly(true);
            multiQuery.Add(cashUpProperty);


            return multiQuery.List();


        }

        public static IList GetProperty_Invoice_Voucher(string text)
        {
            // This is the same batch limited to its first two queries, so index 0 holds invoice
            // rows and index 1 holds voucher rows, matching GetPropertAll.
            IMultiQuery multiQuery = Session.CreateMultiQuery();

            IQuery invoiceProperty = Session.CreateQuery(@"
			SELECT invoiceProperty.Id,invoiceProperty.LocalName,invoiceProperty.EnglishName,invoiceProperty.ImageIco,invoiceProperty.InvoiceKind,invoiceProperty.IsPointOfSale
			FROM InvoicePropertiesVO as invoiceProperty

			")
             .SetReadOnly(true);
            multiQuery.Add(invoiceProperty);

            IQuery voucherProperty = Session.CreateQuery(@"
			SELECT
            vou.Id,vou.LocalName,vou.EnglishName,vou.ImageIco,vou.VoucherKind
			FROM VoucherPropertiesVO as vou

			")
            .SetReadOnly(true);
            multiQuery.Add(voucherProperty);
            return multiQuery.List();


        }


      

        #endregion
    }

}
