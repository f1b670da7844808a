/*
 * Defines ProjectVO, a tree of projects and their parts linked through Parent, and its map; Envers
 * keeps each change as a revision. Each project owns one contact, created with it and saved,
 * deleted and loaded with it through the full cascade.
 */
using Data.Mapping;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Construction
{
    /// <summary>
    /// A construction project (node) or one of its parts (leaf), with its plot and contact data.
    /// </summary>
    [Audited]
    public class ProjectVO : AppBaseEntity
    {
        /// <summary>
        /// Node 0 and Leaf 1 carry the description keys; Project is Node and Sub and Item are Leaf,
        /// so every alias compares equal to one of the two.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Node = 0,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Leaf = 1,
            Project = Node,
            Sub = Leaf,
            Item = Leaf
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual NodeTypes NodeType { get; set; }
        public virtual string Note { get; set; }
        public virtual byte[] Photo { get; set; }
        public virtual string Landlord { get; set; }
        public virtual string PropertyZone { get; set; }
        public virtual string PropertySector { get; set; }
        public virtual string PlotNumber { get; set; }
        public virtual string StreetName { get; set; }
        public virtual int PropertyNumber { get; set; }
        public virtual ProjectVO Parent { get; set; }
        public virtual ContactVO Contact { get; set; } = new ContactVO();
    }

    public class ProjectMap : EntityWithNameAndUserEditedMapping<ProjectVO>
    {
        public ProjectMap()
        {
            // The unique key UK_Code makes the database reject a second project with the same
            // code.
            Map(e => e.Code).UniqueKey("UK_Code");
            Map(e => e.Number);
            Map(e => e.NodeType);
            Map(e => e.Note);
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(e => e.Landlord);
            Map(e => e.PropertyZone);
            Map(e => e.PropertySector);
            Map(e => e.PlotNumber);
            Map(e => e.StreetName);
            Map(e => e.PropertyNumber);
            // The parent is not cascaded, so it must be saved before its children.
            References(x => x.Parent, "Parent").Cascade.None();
            References(x => x.Contact, "Contact").Cascade.All().Not.LazyLoad();
        }
    }
}
