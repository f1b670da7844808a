/*
 * Reads manufacturing property records, each linked to a sale and a purchase invoice property. It
 * also computes the next AutoNumber and looks up an invoice property by kind.
 */
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ConstrainedExecution;

namespace Data.DAO.Store.Manufacturing
{
    public class ManufacturingPropertyDAO : RepositoryBase
    {
        /// <summary>
        /// This method will check for manufacturing property based on if exists
        /// </summary>
        /// <returns></returns>
        public ManufacturingPropertyVO GetManufacturingPropertyBy(Guid mpId)
        {
            // Fetches both invoice properties in the same query, so they load with the record;
            // returns null when the Id is absent.
            return Session.CreateQuery(@"
            From ManufacturingPropertyVO mp
            LEFT JOIN FETCH mp.InvoiceSaleProperty invoiceSaleProperty
            LEFT JOIN FETCH mp.InvoicePurchaseProperty invoicePurchaseProperty

            WHERE mp.Id= :mpId
            ")
            .SetParameter("mpId", mpId)
            .UniqueResult<ManufacturingPropertyVO>();
        }

        /// <summary>
        /// Picks the record flagged IsDefault; UniqueResult expects at most one such row.
        /// </summary>
        public ManufacturingPropertyVO GetDefaultManufacturingPropertyBy()
        {
            return Session.CreateQuery(@"
            From ManufacturingPropertyVO mp
            LEFT JOIN FETCH mp.InvoiceSaleProperty invoiceSaleProperty
            LEFT JOIN FETCH mp.InvoicePurchaseProperty invoicePurchaseProperty

            WHERE mp.IsDefault= :isDefault
            ")
            .SetParameter("isDefault", true)
            .UniqueResult<ManufacturingPropertyVO>();
        }

        /// <summary>
        /// Returns the next AutoNumber as the highest existing value plus one, so 12 yields 13.
        /// </summary>
        public int getLastNumber()
        {
            return Session.CreateQuery(@"
            SELECT MAX(mp.AutoNumber)
			FROM ManufacturingPropertyVO as mp
			").SetMaxResults(1)
            .SetReadOnly(true)
            .UniqueResult<int>() + 1;
        }

        /// <summary>
        /// Returns object-array rows of eight columns in the selected order, sorted by LocalName;
        /// the joins add no columns.
        /// </summary>
        public IList getManufacturingPropertyList()
        {
            return Session.CreateQuery(@"
            select mp.Id,mp.Code,mp.AutoNumber, mp.IdNumber, mp.IsDefault,mp.ImageIco
            ,mp.LocalName, mp.EnglishName

            From ManufacturingPropertyVO mp
            LEFT JOIN mp.InvoiceSaleProperty invoiceSaleProperty
            LEFT JOIN mp.InvoicePurchaseProperty invoicePurchaseProperty

            order by mp.LocalName
            ")
            .List();
        }

        /// <summary>
        /// Returns one invoice property of the given kind; with no ORDER BY, the database decides
        /// which row comes back when several match.
        /// </summary>
        public InvoicePropertiesVO getFirstInvoiceProperty(InvoiceVO.Kinds kind)
        {
            return Session.CreateQuery(@"
            From InvoicePropertiesVO ip
            where
            ip.InvoiceKind= :kind

            ")
            .SetParameter("kind", kind)
            .SetMaxResults(1)
                .UniqueResult<InvoicePropertiesVO>();
        }
    }
}
