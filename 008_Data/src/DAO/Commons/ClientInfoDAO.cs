/*
 * Finds one client info record whose local name or English name equals the given value, using a
 * parameterized HQL query on the company session.
 */
using Data.DAO.License;
using Data.VO.Commons;
using NHibernate;
using System;

namespace Data.DAO.Commons

{
    public class ClientInfoDAO : CompanyRepositoryBase
    {
        public ClientInfoVO GetClientInfoByLocalNameOrEnglishName(String localName, String englishName)
        {
            string query = "from ClientInfoVO where LocalName = :localName or EnglishName = :englishName";
            IQuery iQuery = Session.CreateQuery(query);
            iQuery.SetParameter("localName", localName);
            iQuery.SetParameter("englishName", englishName);
            // Limiting to one row lets UniqueResult return a single record when both names match
            // different rows; with no match it returns null.
            iQuery.SetMaxResults(1);
            return iQuery.UniqueResult<ClientInfoVO>();
        }
    }
}
