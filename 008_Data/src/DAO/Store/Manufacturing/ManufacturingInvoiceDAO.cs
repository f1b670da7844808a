/*
 * Loads manufacturing invoices and steps through them in Number order within one
 * ManufacturingProperty. Each navigation method first computes a target Number with a Min or Max
 * projection. It then loads the invoice with that Number under the property of the invoice passed
 * in, so that invoice must have its ManufacturingProperty set. A computed number of zero is
 * treated as none found, and navigation falls back to the first or last invoice.
 */
using Data;
using Data.VO.Store.Manufacturing;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Data.DAO.Store.Manufacturing
{
    public class ManufacturingInvoiceDAO : RepositoryBase
    {
        /// <summary>
        /// This method will check for maufacturingInvoice based on if exists
        /// </summary>
        /// <returns></returns>
        public ManufacturingInvoiceVO GetManufacturingInvoiceBy(Guid manufacturingInvoiceId)
        {
            // Fetches the property eagerly with the invoice in one query, and returns null when no
            // invoice has this Id.
            return Session.CreateQuery(@"
            From ManufacturingInvoiceVO mi
            LEFT JOIN FETCH mi.ManufacturingProperty mp

            WHERE mi.Id= :manufacturingInvoiceId
            ")
                .SetParameter("manufacturingInvoiceId", manufacturingInvoiceId)
                .UniqueResult<ManufacturingInvoiceVO>();
        }

        /// <summary>
        /// Returns the highest Number across all invoices regardless of property, with no increment
        /// added.
        /// </summary>
        public int getLastNumber()
        {
            return Session.CreateQuery(@"
            SELECT MAX(mi.Number)
            From ManufacturingInvoiceVO mi").UniqueResult<int>();
        }

        /// <summary>
        /// Loads the invoice with the smallest Number under the invoice's property; for numbers 3,
        /// 7 and 9 this loads invoice 3.
        /// </summary>
        public ManufacturingInvoiceVO GetFirst(ManufacturingInvoiceVO manufacturingInvoice)
        {
            int number = GetNumberBy(manufacturingInvoice.ManufacturingProperty.Id, Projections.Min);
            manufacturingInvoice = GetManufacturingInvoiceBy(manufacturingInvoice, number);
            return manufacturingInvoice;
        }

        /// <summary>
        /// Matches both property and Number and asks NHibernate to load lazy properties and child
        /// collections with the entity; reading Value executes the deferred query.
        /// </summary>
        private ManufacturingInvoiceVO GetManufacturingInvoiceBy(ManufacturingInvoiceVO manufacturingInvoice, int number)
        {
            var criteriaObj = Session.QueryOver<ManufacturingInvoiceVO>()
                                .Where(o => o.ManufacturingProperty.Id == manufacturingInvoice.ManufacturingProperty.Id)
                                .And(o => o.Number == number)
                                .Fetch(SelectMode.FetchLazyProperties)
                                .Fetch(SelectMode.ChildFetch)
                                .FutureValue();

            return criteriaObj.Value;
        }

        /// <summary>
        /// The projection function chooses the aggregate, so Projections.Min or Projections.Max
        /// yields the lowest or highest Number for the property.
        /// </summary>
        private int GetNumberBy(Guid propertyId, Func<string, AggregateProjection> projectionFun)
        {
            return Session.QueryOver<ManufacturingInvoiceVO>()
                                .Select(projectionFun("Number"))
                                .And(o => o.ManufacturingProperty.Id == propertyId)
                                .SingleOrDefault<int>();
        }


        /// <summary>
        /// The minimum Number above the current one gives the next invoice; for example, from 7
        /// among 3, 7 and 9 it loads 9. When nothing is higher the result is zero and the last
        /// invoice is returned instead, and any exception here yields null.
        /// </summary>
        public ManufacturingInvoiceVO GetNext(ManufacturingInvoiceVO manufacturingInvoice)
        {
            try
            {
                int number = GetNextNumber(manufacturingInvoice.Number, manufacturingInvoice.ManufacturingProperty.Id, Projections.Min);
                if (number == 0)
                {
                    return GetLast(manufacturingInvoice);
                }
                manufacturingInvoice = GetManufacturingInvoiceBy(manufacturingInvoice, number);
                return manufacturingInvoice;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// The maximum Number below the current one gives the previous invoice; for example, from 7
        /// among 3, 7 and 9 it loads 3.
        /// </summary>
        public ManufacturingInvoiceVO GetPrevious(ManufacturingInvoiceVO manufacturingInvoice)
        {
            int number = GetInvoicePreviousNumber(manufacturingInvoice.Number, manufacturingInvoice.ManufacturingProperty.Id, Projections.Max);
            // Zero means no lower number exists, so the caller stays on the first invoice
            // instead of receiving null.
            if (number == 0)
            {
                return GetFirst(manufacturingInvoice);
            }
            manufacturingInvoice = GetManufacturingInvoiceBy(manufacturingInvoice, number);
            return manufacturingInvoice;
        }

        public ManufacturingInvoiceVO GetLast(ManufacturingInvoiceVO manufacturingInvoice)
        {
            int number = GetNumberBy(manufacturingInvoice.ManufacturingProperty.Id, Projections.Max);
            manufacturingInvoice = GetManufacturingInvoiceBy(manufacturingInvoice, number);
            return manufacturingInvoice;
        }

        /// <summary>
        /// On an exception the current number is returned, so GetNext reloads the same invoice
        /// rather than moving.
        /// </summary>
        private int GetNextNumber(int currentNumber, Guid propertyId, Func<string, AggregateProjection> projectionFun)
        {
            try
            {
                return Session.QueryOver<ManufacturingInvoiceVO>()
                                .Select(projectionFun("Number"))
                                .And(o => o.ManufacturingProperty.Id == propertyId)
                                .And(o => o.Number > currentNumber)
                                .SingleOrDefault<int>();
            }
            catch (Exception ex)
            {
                return currentNumber;
            }

        }

        /// <summary>
        /// Works like GetNextNumber with the comparison reversed; on error it returns the current
        /// number, so navigation stays in place.
        /// </summary>
        private int GetInvoicePreviousNumber(int currentNumber, Guid PropertyId, Func<string, AggregateProjection> projectionFun)
        {
            try
            {
                return Session.QueryOver<ManufacturingInvoiceVO>()
                                .Select(projectionFun("Number"))
                                .And(o => o.ManufacturingProperty.Id == PropertyId)
                                .And(o => o.Number < currentNumber)
                                .SingleOrDefault<int>();
            }
            catch (Exception ex)
            {
                return currentNumber;
            }
        }
    }
}
