using Data;
using Data.DAO.Commons;

namespace Business
{
    /// <summary>
    /// What the generic business entities share whatever entity they handle: the results a save
    /// or a post reports back.
    /// </summary>
    public class BaseBE
    {
        /// <summary>
        /// Each result stands for the numbered message of the same meaning.
        /// </summary>
        public enum MessageSaveResult
        {
            Unposted = (int)BEException.MessageNumber.VoucherUnpost,
            PostedSaved = (int)BEException.MessageNumber.VoucherPost
        }
    }

    public class BaseBE<T> : BaseBE where T : EntityBase
    {
        /// <summary>
        /// Appends the stored text for messageNumber on a new line after the caller's message.
        /// </summary>
        public string GetMessage(string message, int messageNumber)
        {
            MessageDAO messageDAO = new MessageDAO();
            return message + "\n" + messageDAO.GetMessage(messageNumber);
        }

        /// <summary>
        /// Appends the stored text of the save result on a new line after the caller's message.
        /// </summary>
        public string GetMessage(string message, MessageSaveResult result)
        {
            return GetMessage(message, (int)result);
        }
    }
}
