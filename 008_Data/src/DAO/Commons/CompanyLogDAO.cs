/*
 * Writes company log entities through the company session, either by an async merge or by a
 * synchronous save-or-update. Both methods report the outcome as a string and do not throw.
 * Persist returns a success text in Arabic or English, chosen by AppBaseEntity.RightToLeft, and
 * the exception message on failure.
 */
using Data.DAO.License;
using Data.VO.Commons;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Data.DAO.Commons
{
    public class CompanyLogDAO : CompanyRepositoryBase
    {
        /// <summary>
        /// Merges the entity inside its own transaction and disposes the session afterwards.
        /// Returns "OK" on success, or the exception message on failure.
        /// </summary>
        public async Task<string> MergeAsyncTask(CompanyLogVO entity)
        {
            string msg = "OK";

            try
            {
                using (var session = CompanyRepositoryBase.Session)
                using (var transaction = session.BeginTransaction())
                {
                    // Merge copies the entity's state onto a persistent instance instead of
                    // attaching the object passed in, so the caller's object stays detached.
                    await session.MergeAsync(entity);
                    await transaction.CommitAsync();
                    await session.FlushAsync();
                }

                return msg.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        public string Persist(CompanyLogVO entity)
        {
            try
            {
                StringBuilder msg = new StringBuilder();
                using (ISession session = Session)
                using (session.BeginTransaction())
                {
                    session.BeginTransaction();
                    // Every save clears IsOnHold, so a log that arrives on hold is stored as not
                    // on hold.
                    entity.IsOnHold = false;
                    session.SaveOrUpdate(entity);
                    session.Transaction.Commit();
                    session.Flush();
                    session.Clear();
                }
                // Reached only when the commit and flush did not throw. The text is built from
                // entity.Name, so a null name leaves only the success words.
                msg.Append(AppBaseEntity.RightToLeft ? entity.Name + "\n تم الحفظ بنجاح" : entity.Name + " was Saved successfully");
                return msg.ToString();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                Session.Dispose();
            }
        }
    }
}
