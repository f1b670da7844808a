/*
 * Read-only wrapper for one text message, which HeavyTask passes as the argument of both its
 * events.
 */
namespace AppServer.Commons
{
    public class HeavyTaskResponse
    {
        private readonly string message;

        public HeavyTaskResponse(string msg)
        {
            message = msg;
        }

        public string Message
        {
            get
            {
                return message;
            }
        }
    }
}
