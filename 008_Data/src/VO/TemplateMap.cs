/*
 * Maps the named template entity's fields and its parent, branch and order-property links for
 * NHibernate, without cascading to them.
 */
using Data.Mapping;
using Data.VO;
using Data.VO.Store;
using Data.VO.Commons;

namespace Data.VO
{
    public class TemplateMap : EntityWithNameMapping<TemplateVO>
    {
        public TemplateMap()
        {

            Map(e => e.Code);
            Map(x => x.Number);
            Map(x => x.Kind);
            Map(x => x.NodeType);
            References(e => e.Parent, "Parent").Cascade.None();
            // Branch loads together with the template, through a separate select rather than a
            // join.
            References(e => e.Branch, "Branch").Cascade.None().Not.LazyLoad().Fetch.Select();
            References(e => e.OrderProperty, "OrderProperty").Cascade.None().Not.LazyLoad();

        }
    }
}
