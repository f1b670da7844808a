/*
 * Maps StoreVO with FluentNHibernate under a non-strict read-write cache. It indexes Number and
 * Code and references a parent store and a branch without cascades.
 */
using System;
using Data.Mapping;
using Data.VO.Commons;
using FluentNHibernate.Mapping;

namespace Data.VO.Store
{
    public class StoreMap : EntityWithNameMapping<StoreVO>
    {
        public StoreMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Number).Index("StoreVO_Number");
            Map(e => e.Code).Index("StoreVO_Code");
            // Parent points to the same StoreVO type, so stores can form a tree. Cascade.None
            // means saving a child store does not save its parent.
            References(x => x.Parent, "Parent").Cascade.None();
            References<BranchVO>(x => x.Branch, "Branch").Cascade.None();
            Map(x => x.IsMain);
            Map(x => x.Note);
            Map(x => x.Type);
            Map(x => x.Kind);
            Map(x => x.ArgbColor);
            // Maximum length keeps stored photos from being held to a default column size.
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(e => e.Phone);
            Map(x => x.Email);
            Map(x => x.Fax);
            Map(x => x.Mobile);
            Map(e => e.Country);
            Map(x => x.City);
            Map(x => x.Region);
            Map(x => x.Address);
            Map(x => x.SaveItemGroupRoot);
        }
    }
}
