using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Persister.Entity;

namespace Data.DAO.Commons
{
    /// <summary>
    /// Empties every table the mappings define (the schema stays), on the current connection.
    /// </summary>
    public class DatabaseDeleter : RepositoryBase
    {
        /// <summary>
        /// Deletes the rows of all mapped tables. Tables still referenced by rows of other tables
        /// are retried after those are emptied, until no table is left or no pass gets further.
        /// </summary>
        public void DeleteAllData()
        {
            List<string> tables = SessionFactoryGenerator.SessionFactory.GetAllClassMetadata().Values
                .OfType<AbstractEntityPersister>()
                .Select(o => o.TableName)
                .Distinct()
                .ToList();

            SessionClear();
            Exception lastError = null;
            while (tables.Count > 0)
            {
                List<string> failed = new List<string>();
                foreach (string table in tables)
                {
                    try
                    {
                        using (ISession session = getSession())
                        {
                            session.CreateSQLQuery("DELETE FROM " + table).ExecuteUpdate();
                        }
                    }
                    catch (Exception ex)
                    {
                        lastError = ex;
                        failed.Add(table);
                    }
                }
                if (failed.Count == tables.Count)
                    throw new InvalidOperationException("The data of these tables could not be deleted: " + string.Join(", ", failed), lastError);
                tables = failed;
            }
        }
    }
}
