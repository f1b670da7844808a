using Data.Mapping;

namespace Data.VO
{
    /// <summary>
    /// The caption of one control (or grid column) of a form, optionally for one property
    /// (template), in both languages, and whether it is shown.
    /// </summary>
    public class TranslationVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string FormID { get; set; }

        public virtual string PropertyId { get; set; }

        public virtual string ControlID { get; set; }

        public virtual bool IsGridColumn { get; set; }

        public virtual bool IsShow { get; set; } = true;

        /// <summary>
        /// The control must be filled before the form saves.
        /// </summary>
        public virtual bool IsValidate { get; set; }
    }

    public class TranslationMap : EntityWithNameMapping<TranslationVO>
    {
        public TranslationMap()
        {
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.FormID).Index("TranslationVO_FormID");
            Map(e => e.PropertyId);
            Map(e => e.ControlID);
            Map(e => e.IsGridColumn);
            Map(e => e.IsShow);
            Map(e => e.IsValidate);
        }
    }
}
