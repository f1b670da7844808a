using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// A form (FormId, no parent) or one tab of a form (TabId, with the form as parent) that can
    /// be shown or hidden per user.
    /// </summary>
    [Audited]
    public class FormTabItemVO : AppBaseEntity
    {
        public virtual string FormId { get; set; }

        public virtual string TabId { get; set; }

        public virtual FormTabItemVO Parent { get; set; }
    }

    public class FormTabItemMap : EntityWithNameMapping<FormTabItemVO>
    {
        public FormTabItemMap()
        {
            Map(e => e.FormId);
            Map(e => e.TabId);
            References(e => e.Parent, "Parent").Cascade.SaveUpdate();
        }
    }
}
