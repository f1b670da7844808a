using System;
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// One entry of the program menu: a node, category or form (or a ribbon page, group or menu),
    /// with its parent, the form it opens and the property (template) or report it opens with.
    /// </summary>
    [Audited]
    public class MenuVO : AppBaseEntity
    {
        public enum MenuTypes
        {
            Node,
            Category,
            Form,
            Page,
            Group,
            Menu,
            SubMenu,
            MenuPage,
            MenuGroup,
            QAT,
            File
        }

        public virtual int Number { get; set; }

        public virtual MenuTypes MenuType { get; set; }

        public virtual string FormID { get; set; }

        public virtual MenuVO Parent { get; set; }

        public virtual string ImagePath { get; set; }

        public virtual byte[] Photo { get; set; }

        /// <summary>
        /// The property (template) the form opens with: its id and its form.
        /// </summary>
        public virtual Guid PropertyID { get; set; }

        public virtual string PropertyFormID { get; set; }

        public virtual Guid ReportId { get; set; }

        public virtual ReportVO Report { get; set; }
    }

    public class MenuMap : EntityWithNameMapping<MenuVO>
    {
        public MenuMap()
        {
            Map(e => e.Number);
            Map(e => e.MenuType);
            Map(e => e.FormID).Index("MenuVO_FormID");
            Map(e => e.ImagePath);
            Map(e => e.Photo).Length(int.MaxValue);
            Map(e => e.PropertyID);
            Map(e => e.PropertyFormID);
            Map(e => e.ReportId);
            References(e => e.Parent, "Parent").Cascade.None();
            References(e => e.Report, "Report").Cascade.None();
        }
    }
}
