/*
 * Holds one static NHibernate session for the license database, shared by every instance and
 * subclass, and opens or reopens it on demand.
 */
using NHibernate;
using System;
using System.Text;
using Data;
using Data.VO.License;

namespace Data.DAO.License
{

    public class CompanyRepositoryBase
    {
        /// <summary>
        /// Because this field is static, every caller in the process shares this one session.
        /// </summary>
        private static ISession _session;
        public static ISession Session
        {

            get
            {
                return getSession();
            }
            set
            {
                _session = value;
            }
        }
        /// <summary>
        /// Reuses the shared session while it is open and otherwise opens a new one from the
        /// license factory; when that factory is not yet set, the value returned by
        /// CreateSessionFactory_License becomes the shared session.
        /// </summary>
        public static ISession getSession()
        {
            if (SessionFactoryGenerator.SessionFactory_License == null)
                return _session = new SessionFactoryGenerator().CreateSessionFactory_License();
            else if (_session != null && _session.IsOpen)
                return _session;
            else
                return _session = SessionFactoryGenerator.SessionFactory_License.OpenSession();

        }

        /// <summary>
        /// Returns an empty string after a successful save, or the exception message on failure.
        /// </summary>
        public string Persist(CompanyBase entity)
        {
            StringBuilder retMSG = new StringBuilder();
            try
            {
                using (var session = Session)
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        session.BeginTransaction();

                        session.SaveOrUpdate(entity);

                        session.Transaction.Commit();
                        session.Flush();
                        session.Clear();
                    }
                }

                return retMSG.ToString();
            }
            catch (Exception e)
            {
                retMSG.Append(e.Message);
            }
            finally
            {
                Session.Dispose();
            }
            return retMSG.ToString();
        }

    }
}
