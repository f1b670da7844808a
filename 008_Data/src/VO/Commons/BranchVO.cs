/*
 * Defines BranchVO, used both for the company row and for its branches, and its Fluent NHibernate
 * map; Envers keeps each change as a revision. Every new branch creates its own Contact, and the
 * full cascade on that reference saves or deletes the contact together with the branch and reads
 * it in the same load.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// The company (one row of type Company) and its branches, with contact, tax, pharmacy
    /// integration and e-invoicing (ZATCA) settings.
    /// </summary>
    [Audited]
    public class BranchVO : AppBaseEntity
    {
        /// <summary>
        /// Members number from 0 in order (Company 0, Main 1, Branch 2, All 3); inserting a member
        /// before All shifts the numbers of those after it.
        /// </summary>
        public enum Types
        {
            Company,
            Main,
            Branch,
            All
        }

        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual Types Type { get; set; }

        /// <summary>
        /// Not null on a new branch, and because of the cascade this empty contact is inserted
        /// along with it.
        /// </summary>
        public virtual ContactVO Contact { get; set; } = new ContactVO();

        public virtual byte[] ImageIco { get; set; }

        /// <summary>
        /// Print the full company header on reports.
        /// </summary>
        public virtual bool HeaderFull { get; set; }

        public virtual string TaxAgent { get; set; }

        public virtual string TaxAgentNumber { get; set; }

        public virtual string TaxNumber { get; set; }

        #region pharmacy integration
        public virtual string PharamcyUserName { get; set; }

        public virtual string PharamcyPassword { get; set; }

        public virtual string PharamcyGLN { get; set; }

        public virtual bool PharamcyAutoPost { get; set; }

        public virtual bool PharmacyIntegrationEnable { get; set; }

        public virtual int PharamcyCodeReadFrom { get; set; }
        #endregion

        #region e-invoicing
        public virtual bool ZatcaEnable { get; set; }

        public virtual string CertificateContent { get; set; }

        public virtual string PrivateKey { get; set; }

        public virtual string ZatcaLink { get; set; }

        public virtual string BinarySecurityToken { get; set; }

        public virtual string Secret { get; set; }

        public virtual string EInvoicePath { get; set; }
        #endregion

        /// <summary>
        /// Not stored: whether branch selection is open to the logged-in user.
        /// </summary>
        public virtual bool IsBranchEnabled { get; set; } = true;
    }

    public class BranchMap : EntityWithNameMapping<BranchVO>
    {
        public BranchMap()
        {
            Map(e => e.Code).Index("BranchVO_Code");
            Map(e => e.Number);
            Map(e => e.Type);
            // Maximum length lets a whole logo image be stored in the row.
            Map(e => e.ImageIco).Length(int.MaxValue);
            Map(e => e.HeaderFull);
            Map(e => e.TaxAgent);
            Map(e => e.TaxAgentNumber);
            Map(e => e.TaxNumber);
            Map(e => e.PharamcyUserName);
            Map(e => e.PharamcyPassword);
            Map(e => e.PharamcyGLN);
            Map(e => e.PharamcyAutoPost);
            Map(e => e.PharmacyIntegrationEnable);
            Map(e => e.PharamcyCodeReadFrom);
            Map(e => e.ZatcaEnable);
            // Certificate, key and token text are mapped at maximum length so long encoded content
            // fits; the other e-invoicing strings keep the default length.
            Map(e => e.CertificateContent).Length(int.MaxValue);
            Map(e => e.PrivateKey).Length(int.MaxValue);
            Map(e => e.ZatcaLink);
            Map(e => e.BinarySecurityToken).Length(int.MaxValue);
            Map(e => e.Secret);
            Map(e => e.EInvoicePath);
            // The contact is saved and deleted with the branch and loaded with it.
            References(e => e.Contact, "Contact").Cascade.All().Not.LazyLoad();
        }
    }
}
