/*
 * Reads translation records through the NHibernate Session inherited from RepositoryBase. One
 * query lists a form's translations, optionally narrowed to a single property, and another derives
 * the next translation number from the current maximum.
 */
using Data.VO;
using NHibernate;
using System.Collections.Generic;


namespace Data.DAO
{
    public class TranslationDAO : RepositoryBase
    {
        public IList<TranslationVO> GetByFormID(string formID, string propertyID = null)
        {

            // With a null propertyID, noPropertyId is bound to 1, so 1=:noPropertyId is true and
            // every row for the form matches. Otherwise it is bound to 0, and only rows whose
            // PropertyId equals propertyID match.
            IQuery query = Session.CreateQuery(@"
			FROM TranslationVO as tr
			WHERE
            tr.FormID = :formID
            AND (tr.PropertyId=:propertyId OR 1=:noPropertyId)
			")
            .SetParameter("formID", formID)
            .SetParameter("propertyId", propertyID != null ? propertyID : "")
            .SetParameter("noPropertyId", propertyID != null ? 0 : 1)
            .SetCacheable(true);

            return query.List<TranslationVO>();


        }

        public int GetLastNumber()
        {
            IQuery query = Session.CreateQuery(@"
			SELECT MAX (Number) FROM TranslationVO as tr

			");

            int lastNumber = query.SetMaxResults(1).UniqueResult<int>();
            // A maximum of 0 yields 1, and any other maximum yields that value plus one; for
            // example, a maximum of 7 returns 8.
            if (lastNumber == 0)
            {
                return 1;
            }
            else
            {
                lastNumber = lastNumber + 1;
                return lastNumber;
            }


        }
    }
}
