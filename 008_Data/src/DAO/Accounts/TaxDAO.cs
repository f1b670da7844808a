/*
 * Looks up tax records through the NHibernate session inherited from RepositoryBase, using HQL
 * queries with named parameters. The search methods match a term as a substring of the local name,
 * English name or code. The others work out the next tax number, check a record against the other
 * records, fetch the default tax for a kind, or load taxes by a list of codes.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Accounts;

namespace Data.DAO.Accounts
{
    public class TaxDAO : RepositoryBase
    {
        public IList<TaxVO> getTaxs(string code)
        {
            return Session.CreateQuery(
                @"
			FROM TaxVO as acc
			WHERE
			(
			acc.LocalName LIKE :code
			OR acc.EnglishName LIKE :code
			OR acc.Code LIKE :code
			)
			Order BY acc.Code ASC
			")
                .SetParameter("code", "%" + code + "%")
                .SetCacheable(true)
                .SetMaxResults(1000)
                .List<TaxVO>();
        }

        public int getMaxNumber()
        {
            IQuery list = Session.CreateQuery(
              @"
			SELECT max(tax.Number)
			FROM TaxVO as tax
			")
                      .SetMaxResults(1);
            try
            {
                // On an empty table MAX yields null, and casting null to int throws, so the catch
                // returns 1. The catch also returns 1 on any other failure. A current maximum of 7
                // gives 8.
                return (int)list.UniqueResult() + 1;
            }
            catch (Exception)
            {
                return 1;
            }
        }


        public bool IsExistCode(TaxVO tax)
        {
            // Excluding the record's own Id means that updating a record while keeping its code is
            // not counted as a clash.
            if (Session.CreateQuery(
               @"
			FROM TaxVO as tax
			WHERE
			tax.Code =:code
			AND tax.Id <> :id
			Order BY tax.Code DESC
			")
                .SetParameter("code", tax.Code)
                .SetParameter("id", tax.Id)
                .List<TaxVO>().Count == 0)
            {
                return false;
            }

            return true;
        }

        public bool IsTaxKinUnique( TaxVO tax)
        {
            // Returns true when another record has both the same TaxKind and the same IsDefault
            // value as this one.
            if (Session.CreateQuery(
               @"
			FROM TaxVO as tax
			WHERE
			tax.IsDefault =:isDefault
            AND tax.TaxKind =:taxKind
			AND tax.Id <> :id
			Order BY tax.Code DESC
			")
                .SetParameter("isDefault", tax.IsDefault)
                .SetParameter("id", tax.Id)
                .SetParameter("taxKind", tax.TaxKind)
                .List<TaxVO>().Count == 0)
            {
                return false;
            }

            return true;
        }

        public IList<TaxVO> GetTaxsBy(string code, TaxVO.TaxKinds taxKind)
        {
            return Session.CreateQuery(
                @"
			FROM TaxVO as tax
			WHERE
            tax.TaxKind =:taxKind

			AND (
			tax.LocalName LIKE :code
			OR tax.EnglishName LIKE :code
			OR tax.Code LIKE :code
			)
			Order BY tax.Code DESC
			")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("taxKind", taxKind)
                .SetCacheable(true)
                .List<TaxVO>();
        }

        public TaxVO GetDefaultTax(TaxVO.TaxKinds taxKind)
        {
            // Returns null when no default exists for the kind.
            return Session.CreateQuery(
                @"
			FROM TaxVO as tax
			WHERE
            tax.TaxKind =:taxKind
            AND tax.IsDefault=:isDefault
			")
               .SetParameter("taxKind", taxKind)
               .SetParameter("isDefault", true)
               .SetCacheable(true)
               .SetMaxResults(1)
               .UniqueResult<TaxVO>();
        }
        public IList<TaxVO> GetTaxsBy(List<string> taxCodes, bool readOnly)
        {
            return Session.CreateQuery(
                @"
			FROM TaxVO as tax
			WHERE
			tax.Code IN (:taxCodes)
			Order BY tax.Code DESC
			")

                .SetParameterList("taxCodes", taxCodes)
                .SetReadOnly(readOnly)
                .List<TaxVO>();
        }
    }
}
