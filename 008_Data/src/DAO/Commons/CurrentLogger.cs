/*
 * Gives the program one NLog logger, created once in a static field and returned by Instance; the
 * private constructor prevents instances.
 */
using NLog;

namespace Data.DAO.Commons
{
    public class CurrentLogger
    {
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private CurrentLogger()
        {
        }
        public static Logger Instance
        {
            get
            {
                return _logger;
            }
        }
    }
}
