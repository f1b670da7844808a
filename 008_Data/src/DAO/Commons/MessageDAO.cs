using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class MessageDAO : RepositoryBase
    {
        private MessageVO GetByNumber(int number)
        {
            return Session.CreateQuery(@"
			FROM MessageVO as message
			WHERE message.Number = :number
			")
            .SetParameter("number", number)
            .SetMaxResults(1)
            .UniqueResult<MessageVO>();
        }

        /// <summary>
        /// Whether MessageBE.UpdateMessages is to store the texts of this number: true while the
        /// number is not stored yet (its caller writes a message only when this answers true).
        /// </summary>
        public bool isNumerExist(int number)
        {
            return Session.CreateQuery(@"
			SELECT COUNT(*) FROM MessageVO as message
			WHERE message.Number = :number
			")
            .SetParameter("number", number)
            .UniqueResult<long>() == 0;
        }

        /// <summary>
        /// Saves the texts of the message under its number: the stored message of that number
        /// takes the new texts, or the message is added when its number is not stored yet.
        /// </summary>
        public string Persist(MessageVO message)
        {
            MessageVO stored = GetByNumber(message.Number);
            if (stored == null)
                return base.Persist(message);
            stored.LocalName = message.LocalName;
            stored.EnglishName = message.EnglishName;
            return base.Persist(stored);
        }

        /// <summary>
        /// The text of the message with this number in the interface language; empty when there
        /// is none.
        /// </summary>
        public string GetMessage(int number)
        {
            MessageVO message = GetByNumber(number);
            return message == null ? string.Empty : message.Name;
        }
    }
}
