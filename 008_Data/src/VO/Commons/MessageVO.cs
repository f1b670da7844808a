using Data.Mapping;

namespace Data.VO.Commons
{
    /// <summary>
    /// A numbered message text in both languages, shown by the business rules.
    /// </summary>
    public class MessageVO : AppBaseEntity
    {
        public virtual int Number { get; set; }
    }

    public class MessageMap : EntityWithNameMapping<MessageVO>
    {
        public MessageMap()
        {
            Map(e => e.Number).Index("MessageVO_Number");
        }
    }
}
