/*
 * Defines the audited catalogue node shared by maintenance kinds, elements, models, parts and
 * defects, plus the link row that lists one node under another, each with its map. ModuleType
 * decides which catalogue a node belongs to, and Parent builds the tree inside it. ModuleItems
 * holds inverse, delete-orphan links; the node each link lists is fetched eagerly but never
 * cascaded to.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Resources;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.Maintenance
{
    /// <summary>
    /// A node of the maintenance catalogues (kinds, elements, models, parts, defects), each
    /// catalogue a tree of its own ModuleType.
    /// </summary>
    [Audited]
    public class MaintenanceModuleVO : AppBaseEntity
    {
        /// <summary>
        /// The five catalogues; the other names are the screens' words for the same ones.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ModuleTypes
        {
            [DescriptionResourceKey("MaintenanceModuleVO_ModuleTypes_Maintenance")]
            Maintenance = 0,
            [DescriptionResourceKey("MaintenanceModuleVO_ModuleTypes_Element")]
            Element = 1,
            [DescriptionResourceKey("MaintenanceModuleVO_ModuleTypes_Model")]
            Model = 2,
            [DescriptionResourceKey("MaintenanceModuleVO_ModuleTypes_Part")]
            Part = 3,
            [DescriptionResourceKey("MaintenanceModuleVO_ModuleTypes_Defective")]
            Defective = 4,
            /// <summary>
            /// The aliases add names, not values. For example, Piece, MaintenancePart and Part are
            /// all 3, so stored values stay within 0 to 4. A switch also cannot list both Part and
            /// Piece as case labels, because they are the same constant.
            /// </summary>
            MaintenanceKindModule = Maintenance,
            MaintenanceType = Maintenance,
            Type = Maintenance,
            MaintenanceElementModule = Element,
            MaintenanceElement = Element,
            MaintenanceModelModule = Model,
            MaintenanceModel = Model,
            MaintenancePartModule = Part,
            MaintenancePart = Part,
            Piece = Part,
            MaintenanceDefectiveModule = Defective,
            MaintenanceDefective = Defective,
            Section = Defective
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// Jobs and requests point to nodes of each catalogue through separate properties, such as
        /// MaintenanceKind and MaintenancePart. Nothing in the map checks that a referenced node
        /// has the matching type.
        /// </summary>
        public virtual ModuleTypes ModuleType { get; set; }
        public virtual AccountVO.NodeTypes NodeType { get; set; }
        public virtual string Description { get; set; }
        public virtual string Remark { get; set; }
        public virtual string Note { get; set; }
        public virtual string SerialNumber { get; set; }
        public virtual string SpecialNumber { get; set; }
        /// <summary>
        /// These dates are not nullable, so a node that never had them set carries
        /// DateTime.MinValue.
        /// </summary>
        public virtual DateTime StartDate { get; set; }
        public virtual DateTime EndDate { get; set; }
        public virtual byte[] Photo { get; set; }
        /// <summary>
        /// Parent is a self-reference that builds the tree. It has no cascade, so a parent must be
        /// saved before its children point to it.
        /// </summary>
        public virtual MaintenanceModuleVO Parent { get; set; }
        /// <summary>
        /// This points to another row of the same table, separately from Parent.
        /// </summary>
        public virtual MaintenanceModuleVO MaintenanceModel { get; set; }
        public virtual ItemAttributeVO ItemColor { get; set; }
        public virtual ItemAttributeVO ItemSize { get; set; }
        public virtual IList<MaintenanceModuleItemVO> ModuleItems { get; set; } = new List<MaintenanceModuleItemVO>();
    }

    public class MaintenanceModuleMap : EntityWithNameAndUserEditedMapping<MaintenanceModuleVO>
    {
        public MaintenanceModuleMap()
        {
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.ModuleType);
            Map(e => e.NodeType);
            Map(e => e.Description).Length(750);
            Map(e => e.Remark).Length(750);
            Map(e => e.Note).Length(750);
            Map(e => e.SerialNumber);
            Map(e => e.SpecialNumber);
            Map(e => e.StartDate);
            Map(e => e.EndDate);
            Map(e => e.Photo).Length(Int32.MaxValue);
            References(x => x.Parent, "Parent").Cascade.None();
            References(x => x.MaintenanceModel, "MaintenanceModel").Cascade.None();
            References(x => x.ItemColor, "ItemColor").Cascade.None();
            References(x => x.ItemSize, "ItemSize").Cascade.None();
            // The list is keyed on the link's MaintenanceModuleMain column, which is not nullable,
            // so each link must name its owning node before a flush. Removing a link deletes only
            // the link row, not the node it lists.
            HasMany(e => e.ModuleItems)
                .KeyColumn("MaintenanceModuleMain")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }

    /// <summary>
    /// A module listed under another module (e.g. the parts of a model).
    /// </summary>
    [Audited]
    public class MaintenanceModuleItemVO : AppBaseEntity
    {
        public virtual MaintenanceModuleVO MaintenanceModuleMain { get; set; }
        public virtual MaintenanceModuleVO MaintenanceModuleItem { get; set; }
    }

    public class MaintenanceModuleItemMap : EntityWithIdMapping<MaintenanceModuleItemVO>
    {
        public MaintenanceModuleItemMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.MaintenanceModuleMain, "MaintenanceModuleMain").Cascade.None().Not.Nullable();
            // The listed node is fetched with the link rather than proxied.
            References(x => x.MaintenanceModuleItem, "MaintenanceModuleItem").Cascade.None().Not.LazyLoad();
        }
    }
}
