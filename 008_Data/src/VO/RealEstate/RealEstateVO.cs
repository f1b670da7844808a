/*
 * Defines the real-estate entity and its Fluent NHibernate mapping. RealEstateVO holds one node of
 * the real-estate tree, with its descriptive fields and its default accounts and taxes.
 * RealEstateMap binds each field to a column or foreign key, and Parent links a node to its group
 * through a self-reference. The map also decides what one save touches: the contact goes with the
 * node, the main cost center is saved with it, and every other reference must already exist.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// A property or a group of properties (the tree of real estates), with the accounts, taxes
    /// and management revenue its leases take by default.
    /// </summary>
    [Audited]
    public class RealEstateVO : AppBaseEntity
    {
        /// <summary>
        /// Two levels: a group (Main) and a registered property (Sub); the other names are the
        /// screens' words for the same two levels.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Main = 0,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Sub = 1,
            /// <summary>
            /// The aliases share Main's and Sub's values, so a test such as NodeType ==
            /// NodeTypes.Building holds for every group node and NodeType == NodeTypes.File holds
            /// for every registered one; only Main and Sub carry description keys.
            /// </summary>
            Node = Main,
            Folder = Main,
            Building = Main,
            GroupName = Main,
            GroupNode = Main,
            File = Sub,
            Registered = Sub,
            Monasba = Sub
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("RealEstateVO_Kinds_Investment")]
            Investment = 0,
            [DescriptionResourceKey("RealEstateVO_Kinds_CustomerSupplierOwner")]
            CustomerSupplierOwner = 1,
            [DescriptionResourceKey("RealEstateVO_Kinds_Self")]
            Self = 2,
            [DescriptionResourceKey("RealEstateVO_Kinds_outofnow")]
            outofnow = 3,
            [DescriptionResourceKey("RealEstateVO_Kinds_Sazgar2")]
            Sazgar2 = 4
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ManagementRevenueKinds
        {
            [DescriptionResourceKey("RealEstateVO_ManagementRevenueKinds_Amount")]
            Fixed = 0,
            [DescriptionResourceKey("AmountKinds_Percentage")]
            Percentage = 1
        }
        /// <summary>
        /// Properties are virtual so NHibernate can build lazy-loading proxies of the entity.
        /// </summary>
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual NodeTypes NodeType { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual string Note { get; set; }
        public virtual byte[] Photo { get; set; }
        public virtual string Landlord { get; set; }
        public virtual string PropertyZone { get; set; }
        public virtual string PropertySector { get; set; }
        public virtual string PlotNumber { get; set; }
        public virtual string StreetName { get; set; }
        public virtual int PropertyNumber { get; set; }
        /// <summary>
        /// Not stored: asks Persist to create the main cost center of a registered property.
        /// </summary>
        public virtual bool CreateCostCenter { get; set; }
        public virtual ManagementRevenueKinds ManagementRevenueKind { get; set; }
        public virtual decimal ManagementRevenueValue { get; set; }
        public virtual bool ManagementRevenueFxied { get; set; }
        public virtual RealEstateVO Parent { get; set; }
        /// <summary>
        /// Starts as an empty ContactVO, so a new real estate always has a contact for the
        /// cascading mapping to save with it.
        /// </summary>
        public virtual ContactVO Contact { get; set; } = new ContactVO();
        public virtual CostCenterVO CostCenterMain { get; set; }
        public virtual CustomerSupplierVO CustomerSupplierOwner { get; set; }
        public virtual AccountVO PropertyOwner { get; set; }
        public virtual AccountVO PropertyRevenue { get; set; }
        public virtual AccountVO UnearnedRevenue { get; set; }
        public virtual AccountVO TenantInsurance { get; set; }
        public virtual AccountVO ManagementRevenue { get; set; }
        public virtual AccountVO OtherRevenue { get; set; }
        public virtual TaxVO PropertyTax { get; set; }
        public virtual TaxVO ManagementTax { get; set; }
    }

    public class RealEstateMap : EntityWithNameAndUserEditedMapping<RealEstateVO>
    {
        public RealEstateMap()
        {
            // Adds a unique constraint named UK_Code, so the database rejects a second real estate
            // with the same Code.
            Map(e => e.Code).UniqueKey("UK_Code");
            Map(e => e.Number);
            Map(e => e.NodeType);
            Map(e => e.Kind);
            Map(e => e.Note);
            // A length of Int32.MaxValue sizes the column for whole image bytes instead of the
            // default short binary length.
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(e => e.Landlord);
            Map(e => e.PropertyZone);
            Map(e => e.PropertySector);
            Map(e => e.PlotNumber);
            Map(e => e.StreetName);
            Map(e => e.PropertyNumber);
            Map(e => e.ManagementRevenueKind);
            Map(e => e.ManagementRevenueValue);
            Map(e => e.ManagementRevenueFxied);
            // With no cascade, saving a child never saves its parent, so the parent must already
            // be persisted or the flush fails with a transient-object error.
            References(x => x.Parent, "Parent").Cascade.None();
            // Cascade.All saves, updates and deletes the contact together with the real estate,
            // and Not.LazyLoad loads it right away instead of through a proxy.
            References(x => x.Contact, "Contact").Cascade.All().Not.LazyLoad();
            // SaveUpdate saves a new or changed cost center with the real estate, but deleting the
            // real estate leaves the cost center in place.
            References(x => x.CostCenterMain, "CostCenterMain").Cascade.SaveUpdate();
            References(x => x.CustomerSupplierOwner, "CustomerSupplierOwner").Cascade.None();
            // Like the remaining references, the owner account is only linked: it must already be
            // saved, and changes made to it are not written through this entity.
            References(x => x.PropertyOwner, "PropertyOwner").Cascade.None();
            References(x => x.PropertyRevenue, "PropertyRevenue").Cascade.None();
            References(x => x.UnearnedRevenue, "UnearnedRevenue").Cascade.None();
            References(x => x.TenantInsurance, "TenantInsurance").Cascade.None();
            References(x => x.ManagementRevenue, "ManagementRevenue").Cascade.None();
            References(x => x.OtherRevenue, "OtherRevenue").Cascade.None();
            References(x => x.PropertyTax, "PropertyTax").Cascade.None();
            References(x => x.ManagementTax, "ManagementTax").Cascade.None();
        }
    }
}
