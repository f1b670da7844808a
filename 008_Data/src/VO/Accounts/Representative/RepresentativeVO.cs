namespace Data.VO.Accounts.Representative
{
    using System;
    using Commons;
    using HR;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A sales representative (or a group of them when NodeType is Main), with contact, identity
    /// and the customer or supplier it serves.
    /// </summary>
    [Audited]
    public class RepresentativeVO : AppBaseEntity
    {
        /// <summary>
        /// Contact starts as a new object, so a representative read from a search row can take its
        /// phone numbers straight away.
        /// </summary>
        public RepresentativeVO()
        {
            Contact = new ContactVO();
        }

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string Note { get; set; }

        public virtual byte[] Photo { get; set; }

        public virtual string IdNumber { get; set; }

        public virtual DateTime? DateOfBirth { get; set; }

        public virtual EmployeeVO.Genders Gender { get; set; }

        public virtual AccountVO.NodeTypes NodeType { get; set; }

        public virtual RepresentativeVO Parent { get; set; }

        public virtual ContactVO Contact { get; set; }

        public virtual BankVO Bank { get; set; }

        public virtual NationalityVO Nationality { get; set; }

        public virtual ClassificationVO Classification { get; set; }

        public virtual CustomerSupplierVO CustomerSupplier { get; set; }

        /// <summary>
        /// The link record that RepresentativeBE.Persist creates when CustomerSupplier is set.
        /// </summary>
        public virtual CustomerSupplierRepresentativeVO CustomerSupplierRepresentative { get; set; }
    }

    public class RepresentativeMap : EntityWithNameMapping<RepresentativeVO>
    {
        public RepresentativeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("RepresentativeVO_Code");
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.Photo).Length(int.MaxValue);
            Map(e => e.IdNumber);
            Map(e => e.DateOfBirth);
            Map(e => e.Gender);
            Map(e => e.NodeType);
            References(x => x.Parent, "Parent").Cascade.None();
            // The contact belongs to the representative and is saved with it.
            References(x => x.Contact, "Contact").Cascade.All();
            References(x => x.Bank, "Bank").Cascade.None();
            References(x => x.Nationality, "Nationality").Cascade.None();
            References(x => x.Classification, "Classification").Cascade.None();
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.CustomerSupplierRepresentative, "CustomerSupplierRepresentative").Cascade.SaveUpdate();
        }
    }
}
