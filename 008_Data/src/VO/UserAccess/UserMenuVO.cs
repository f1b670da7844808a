/*
 * Holds one audited permission row tying a user, a user-type menu entry and a menu to flags for
 * adding, editing, deleting, printing, viewing and translating, plus whether the menu is shown.
 */
using Data.Mapping;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Envers.Configuration.Attributes;
using NHibernate.Type;

namespace Data.VO.UserAccess
{
    [AuditedAttribute]
    public class UserMenuVO : AppBaseEntity
    {
        /// <summary>
        /// Always reads as 0; assigned values are discarded.
        /// </summary>
        public virtual byte FetchUserMenu { get { return 0; } set { value = 0; } }
        public virtual UserVO UserCurrent { get; set; }
        public virtual UserTypeMenuVO UserTypeMenu { get; set; }
        public virtual MenuVO Menu { get; set; }
        
        bool _allowAll;
        public virtual bool AllowAll { get; set; }
        public virtual bool AllowAdd { get; set; }
        public virtual bool AllowEdit { get; set; }
        public virtual bool AllowDelete { get; set; }
        public virtual bool AllowPrint { get; set; }
        public virtual bool AllowView { get; set; }
        public virtual bool AllowTranslation { get; set; }
        /// <summary>
        /// New rows start visible.
        /// </summary>
        public virtual bool IsShow { get; set; } = true;
    }
}
