using Data;
using Data.DAO.Commons;

namespace Business
{
    public class BaseBE<T> where T : EntityBase
    {
        /// <summary>
        /// Appends the stored text for messageNumber on a new line after the caller's message.
        /// </summary>
        public string GetMessage(string message, int messageNumber)
        {
            MessageDAO messageDAO = new MessageDAO();
            return message + "\n" + messageDAO.GetMessage(messageNumber);
        }
    }
}
