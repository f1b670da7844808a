/*
 * Defines ContactVO, the addresses, phones and photo of a contact with an optional link to a
 * customer or supplier, and its map. BranchMap and ProjectMap cascade fully to their contact, so
 * those owners save and delete it.
 */
using Data.Mapping;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// Addresses and phones of a branch, customer or supplier contact person.
    /// </summary>
    [Audited]
    public class ContactVO : AppBaseEntity
    {
        public virtual string HomeAdrees { get; set; }

        public virtual string WorkAdrees { get; set; }

        public virtual string LandPhone { get; set; }

        public virtual string CellPhone { get; set; }

        public virtual string Email { get; set; }

        public virtual string Fax { get; set; }

        public virtual string PostCode { get; set; }

        public virtual string WebSite { get; set; }

        public virtual byte[] Photo { get; set; }

        public virtual CustomerSupplierVO CustomerSupplier { get; set; }
    }

    public class ContactMap : EntityWithNameMapping<ContactVO>
    {
        public ContactMap()
        {
            Map(e => e.HomeAdrees);
            Map(e => e.WorkAdrees);
            Map(e => e.LandPhone);
            Map(e => e.CellPhone);
            Map(e => e.Email);
            Map(e => e.Fax);
            Map(e => e.PostCode);
            Map(e => e.WebSite);
            // Maximum length lets a full photo be stored in the row.
            Map(e => e.Photo).Length(int.MaxValue);
            // Not cascaded: the linked customer or supplier is neither saved nor deleted with the
            // contact.
            References(e => e.CustomerSupplier, "CustomerSupplier").Cascade.None();
        }
    }
}
