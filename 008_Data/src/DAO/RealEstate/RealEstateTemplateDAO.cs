/*
 * Reads real estate templates through the inherited NHibernate Session. It offers contains-style
 * text searches over code, number and names, optionally limited to one kind, and a lookup by id.
 * GetNewCode and GetLastNumber both load the template with the highest Number and add one, one
 * returning text and one an int, and both fall back to 1 when no template exists.
 */
using Data.VO.RealEstate;
using NHibernate;
using System;
using System.Collections.Generic;

namespace Data.DAO.RealEstate
{
    public class RealEstateTemplateDAO : RepositoryBase
    {
        public IList<RealEstateTemplateVO> GetBy(string code)
        {
            // An empty code becomes "%%" and matches every template with a non-null value in one
            // of the four fields; results are unordered.
            string hql = @"
			FROM RealEstateTemplateVO as tem
			WHERE
            tem.Code LIKE :code 
			OR tem.Number LIKE :code
			OR tem.LocalName LIKE :code
			OR tem.EnglishName LIKE :code
	
			";

            return Session.CreateQuery(hql)
                .SetParameter("code", "%" + code + "%")
                .List<RealEstateTemplateVO>();
        }
        //-------------------------------------------------
        public string GetNewCode()
        {
            // Sorting by Number descending and taking one row gives the template with the highest
            // Number.
            string hql = @"
			FROM RealEstateTemplateVO as tem
			Order BY tem.Number DESC
			";
            RealEstateTemplateVO lastTemplate = Session.CreateQuery(hql)
                .SetMaxResults(1)
                .UniqueResult<RealEstateTemplateVO>();
            if (lastTemplate == null)
                return "1";
            // The new code is the loaded entity's Number plus one.
            return (lastTemplate.Number + 1).ToString();
        }
        //-------------------------------------------------
        public RealEstateTemplateVO GetById(Guid id)
        {
            string hql = @"
			FROM RealEstateTemplateVO as tem
			Where tem.Id = :id
			";
            return Session.CreateQuery(hql)
            .SetParameter("id", id)
            .UniqueResult<RealEstateTemplateVO>();
        }

        //--------------------------------------------------
        public int GetLastNumber()
        {
            string hql = @"
			FROM RealEstateTemplateVO as tem
			Order BY tem.Number DESC
			";
            RealEstateTemplateVO lastTemplate = Session.CreateQuery(hql)
                .SetMaxResults(1)
                .UniqueResult<RealEstateTemplateVO>();


            // With no templates, numbering starts at 1; otherwise, e.g., a highest Number of 7
            // gives 8.
            if (lastTemplate == null)
            {
                return 1;
            }
            return lastTemplate.Number + 1;
        }
        //--------------------------------------------------
        public IList<RealEstateTemplateVO> GetBy(string code, RealEstateTemplateVO.Kinds kind)
        {
            // The parentheses make the kind test apply to all four alternatives; without them AND
            // would bind only to the first LIKE.
            string hql = @"
			FROM RealEstateTemplateVO as tem
			WHERE
            tem.Kind=:kind
            AND
            (
            tem.Code LIKE :code 
			OR tem.Number LIKE :code
			OR tem.LocalName LIKE :code
			OR tem.EnglishName LIKE :code
            )
			";

            return Session.CreateQuery(hql)
                .SetParameter("code", "%" + code + "%")
                .SetParameter("kind", kind)
                .List<RealEstateTemplateVO>();
        }
        //-------------------------------------------------

    }
}
