/*
 * Reads voucher property records with HQL through the inherited Session. Searches and user lists
 * leave out the InvoiceVoucher kind, while single-record lookups eagerly fetch the linked
 * accounts, cost center and currency, and in some cases the branch and grid. Two numbering helpers
 * derive the next Number and IdNumber from the highest stored row, and CheckCode guards code
 * uniqueness within a kind. The static GetBy narrows the visible properties to a user's branch and
 * assignments and returns lightweight objects built from projected columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using Data.VO.Accounts;
using System.Linq;

namespace Data.DAO.Accounts
{
    public class VoucherPropertiesDAO : RepositoryBase
    {

        /// <summary>
        /// Matches the code fragment, wrapped in wildcards, against code, number and both names,
        /// excluding InvoiceVoucher records.
        /// </summary>
        public IList<VoucherPropertiesVO> GetBy(string code)
        {
            return Session.CreateQuery(@"
			FROM VoucherPropertiesVO as vou
            LEFT JOIN FETCh vou.AccountOpposite
            LEFT JOIN FETCh vou.AccountDiscount
            LEFT JOIN FETCh vou.AccountBank
            LEFT JOIN FETCh vou.AccountPDC
            LEFT JOIN FETCh vou.CostCenter
            LEFT JOIN FETCh vou.Currency

			WHERE
			vou.VoucherKind <> :invoiceVoucher
			AND
(
			vou.Code Like : code
			OR vou.Number Like : code
			OR vou.LocalName Like : code
            OR vou.EnglishName Like : code
)
			")
                .SetParameter("code", "%" + code + "%")
                .SetParameter("invoiceVoucher",VoucherVO.VoucherKinds.InvoiceVoucher)
                .SetCacheable(true)
                .List<VoucherPropertiesVO>();
        }

		/// <summary>
		/// Reads the single row with the highest Number and returns that Number plus one, or 1 when
		/// the table is empty.
		/// </summary>
		public int getLastNumber()
		{
            // Only the top row by Number is loaded, and null means there are no rows yet.
            VoucherPropertiesVO length = Session.CreateQuery(@"
			FROM VoucherPropertiesVO as voucher
			Order BY voucher.Number DESC
			")
                  .SetMaxResults(1)
                    .UniqueResult<VoucherPropertiesVO>();

            if (length == null)
            {
                return 1;
            }

            return length.Number + 1;
		}

        /// <summary>
        /// Mirrors getLastNumber using IdNumber: a highest IdNumber of 12 gives 13, and an empty
        /// table gives 1.
        /// </summary>
        public int getLastIdNumber()
        {
            VoucherPropertiesVO length = Session.CreateQuery(@"
			FROM VoucherPropertiesVO as voucher
			Order BY voucher.IdNumber DESC
			")
                .SetMaxResults(1)
                .UniqueResult<VoucherPropertiesVO>();

            if (length == null)
            {
                return 1;
            }

            return length.IdNumber + 1;
        }

        /// <summary>
        /// Returns true when another record of the same VoucherKind already uses prop.Code. The
        /// same code under a different kind is allowed, and prop's own Id is excluded so saving an
        /// edit does not count as a clash.
        /// </summary>
        public bool CheckCode( VoucherPropertiesVO prop )
        {
            if( Session.CreateQuery( @"
			FROM VoucherPropertiesVO as vou
			WHERE
			vou.Code = : code
            AND vou.Id <> :id
            AND vou.VoucherKind = :kind
			" )
                .SetParameter( "code" , prop.Code )
                    .SetParameter( "id" , prop.Id )
                    .SetParameter( "kind" , prop.VoucherKind )
				.List<VoucherPropertiesVO>().Count == 0 )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// user must not be null, since its type is read first. An admin is handled as no user,
        /// which sets both AllUsers and AllBranchs to 1 and lifts the branch and assignment
        /// filters; only the local parameter is replaced.
        /// </summary>
        public static IList<VoucherPropertiesVO> GetBy( string code, UserVO user )
        {

            if (user.UserType == UserVO.UserTypes.Admin)
                user = null;

            // For a non-admin, a record passes when it belongs to the user's branch (or the user
            // has no branch) and is either assigned to this user in PropertyUserVO or assigned to
            // nobody at all.
            IList list= Session.CreateQuery(@"
            SELECT vou.Id,vou.LocalName,vou.EnglishName,vou.ImageIco,vou.VoucherKind
			FROM VoucherPropertiesVO as vou

            LEFT JOIN vou.Branch as branch

			WHERE
            vou.VoucherKind <> :voucherKind
            AND (branch.Id= :branchId OR 1=:AllBranchs)
            AND
            (
                vou.Id IN (SELECT propertyUser.VoucherProperty.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.VoucherProperty.Id = vou.Id) = 0
                )
            )
			")
                .SetParameter("user", user != null ? user.Id : Guid.Empty)
                .SetParameter("AllUsers", user != null ? 0 : 1)
                .SetParameter("voucherKind", VoucherVO.VoucherKinds.InvoiceVoucher)
                .SetParameter("branchId", user != null && user.Branch != null? user.Branch.Id : Guid.Empty)
                .SetParameter("AllBranchs", user != null && user.Branch != null ? 0 : 1)
                .SetReadOnly(true)
                .List();

            // Each row is an object list in SELECT order. Only Id, the two names, the icon and the
            // kind are filled, so the other properties of the returned objects stay at their
            // defaults.
            IList<VoucherPropertiesVO> voucherProperties = new List<VoucherPropertiesVO>();
            VoucherPropertiesVO voucherPro;

            foreach (IList voucherPropertyGrid in list)
            {
                voucherPro = new VoucherPropertiesVO();
                voucherPro.Id = (Guid)voucherPropertyGrid[0];
                voucherPro.LocalName=Convert.ToString(voucherPropertyGrid[1]);
                voucherPro.EnglishName=Convert.ToString(voucherPropertyGrid[2]);
                voucherPro.ImageIco = (Byte[])voucherPropertyGrid[3];
                voucherPro.VoucherKind = (VoucherVO.VoucherKinds)voucherPropertyGrid[4];
                voucherProperties.Add(voucherPro);
            }

            return voucherProperties;
        }

        /// <summary>
        /// Reads the VoucherProperty of the VoucherVO whose id equals voucherPropertyId and whose
        /// kind matches, and returns null when no such voucher exists.
        /// </summary>
        public VoucherPropertiesVO GetVoucherPropertyBy(VoucherVO.VoucherKinds kind,Guid voucherPropertyId)
        {
            return Session.CreateQuery(@"
            SELECT vou.VoucherProperty
			FROM VoucherVO as vou
            LEFT  JOIN  vou.VoucherProperty voucherProperty

			WHERE
            vou.VoucherKind= :voucherKind
            AND vou.id = :voucherPropertyId
			")
                .SetParameter("voucherKind", kind)
                .SetParameter("voucherPropertyId", voucherPropertyId)
                .UniqueResult<VoucherPropertiesVO>();
        }


        public VoucherPropertiesVO GetByIdNumber(int IdNumber)
        {
             return Session.CreateQuery(@"
			FROM VoucherPropertiesVO as vou
			WHERE
            vou.IdNumber = :IdNumber
			")
               .SetParameter("IdNumber", IdNumber)
               .UniqueResult<VoucherPropertiesVO>();
        }

        /// <summary>
        /// Picks the record of the given kind flagged IsDefault; UniqueResult throws if more than
        /// one record matches.
        /// </summary>
        public VoucherPropertiesVO GetVoucherPropertyDefault(VoucherVO.VoucherKinds voucherKind)
        {
            return Session.CreateQuery(@"
			FROM VoucherPropertiesVO as vou
            LEFT JOIN FETCh vou.AccountOpposite
            LEFT JOIN FETCh vou.AccountDiscount
            LEFT JOIN FETCh vou.AccountBank
            LEFT JOIN FETCh vou.AccountPDC
            LEFT JOIN FETCh vou.CostCenter
            LEFT JOIN FETCh vou.Currency
            LEFT JOIN FETCh vou.Branch
            LEFT JOIN FETCh vou.VoucherPropertyGrid

			WHERE
            vou.VoucherKind= :voucherKind
            AND vou.IsDefault =1
			")
                .SetParameter("voucherKind", voucherKind)
                .UniqueResult<VoucherPropertiesVO>();
        }

        /// <summary>
        /// Loads one record by Id with its grid, linked accounts, cost center and currency, but not
        /// its branch.
        /// </summary>
        public VoucherPropertiesVO GetBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM VoucherPropertiesVO as vou

            LEFT JOIN FETCh vou.VoucherPropertyGrid as vpg
            LEFT JOIN FETCh vou.AccountOpposite
            LEFT JOIN FETCh vou.AccountDiscount
            LEFT JOIN FETCh vou.AccountBank
            LEFT JOIN FETCh vou.AccountPDC
            LEFT JOIN FETCh vou.CostCenter
            LEFT JOIN FETCh vou.Currency

			WHERE
            vou.Id = : id

			")
                .SetParameter("id", id)
                .UniqueResult<VoucherPropertiesVO>();
		}

        /// <summary>
        /// Unlike GetVoucherPropertyDefault, this ignores IsDefault and takes the first row of the
        /// kind, with no ordering to decide which one; the result is read-only in the session.
        /// </summary>
        public VoucherPropertiesVO GetVoucherPropertyBy(VoucherVO.VoucherKinds voucherKind)
        {
            return Session.CreateQuery(@"
			FROM VoucherPropertiesVO as vou
            LEFT JOIN FETCh vou.AccountOpposite
            LEFT JOIN FETCh vou.AccountDiscount
            LEFT JOIN FETCh vou.AccountBank
            LEFT JOIN FETCh vou.AccountPDC
            LEFT JOIN FETCh vou.CostCenter
            LEFT JOIN FETCh vou.Currency
            LEFT JOIN FETCh vou.Branch
            LEFT JOIN FETCh vou.VoucherPropertyGrid

			WHERE
            vou.VoucherKind= :voucherKind
			")
                .SetParameter("voucherKind", voucherKind)
                .SetReadOnly(true)
                .SetMaxResults(1)
                .UniqueResult<VoucherPropertiesVO>();
        }

        /// <summary>
        /// Returns the full type-link entities for a property, while getVoucherTypes below projects
        /// just their VoucherType values.
        /// </summary>
        public IList<VoucherPropertyTypeVO> getVoucherPropertyType(Guid voucherPropertyId)
        {
            return Session.CreateQuery(@"
			FROM VoucherPropertyTypeVO as propertyType
			WHERE
			propertyType.VoucherProperty.Id = :voucherPropertyId
			")
                .SetParameter("voucherPropertyId", voucherPropertyId)
                .SetReadOnly(true)
                .SetCacheable(true)
                .List<VoucherPropertyTypeVO>();
        }

        public IList<VoucherVO.VoucherTypes> getVoucherTypes(Guid voucherPropertyId)
        {
            return Session.CreateQuery(@"
            SELECT propertyType.VoucherType
			FROM VoucherPropertyTypeVO as propertyType
			WHERE
			propertyType.VoucherProperty.Id = :voucherPropertyId
			")
                .SetParameter("voucherPropertyId", voucherPropertyId)
                .SetCacheable(true)
                .List<VoucherVO.VoucherTypes>();
        }
    }
}
