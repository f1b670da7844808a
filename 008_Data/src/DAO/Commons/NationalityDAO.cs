using System;
using System.Collections.Generic;
using Data.VO.Commons;

namespace Data.DAO.Commons
{
    public class NationalityDAO : RepositoryBase
    {
        /// <summary>
        /// Nationalities whose code, number or either name contains the text; an empty text gives
        /// all of them.
        /// </summary>
        public IList<NationalityVO> GetAllNationality(string code)
        {
            return Session.CreateQuery(@"
			FROM NationalityVO as nationality
			WHERE
			nationality.Code LIKE :code
			OR nationality.Number LIKE :code
			OR nationality.LocalName LIKE :code
			OR nationality.EnglishName LIKE :code
			Order BY nationality.Number
			")
            .SetParameter("code", "%" + code + "%")
            .List<NationalityVO>();
        }

        public NationalityVO GetNationalityBy(Guid id)
        {
            return Session.Get<NationalityVO>(id);
        }

        /// <summary>
        /// True when another nationality (other id) has the same local name.
        /// </summary>
        public bool IsExistName(NationalityVO nationality)
        {
            return Session.CreateQuery(@"
			SELECT COUNT(*) FROM NationalityVO as nationality
			WHERE nationality.LocalName = :localName
			AND nationality.Id <> :id
			")
            .SetParameter("localName", nationality.LocalName)
            .SetParameter("id", nationality.Id)
            .UniqueResult<long>() > 0;
        }

        /// <summary>
        /// The next nationality number: the highest plus one, 1 when there is none.
        /// </summary>
        public int getLastNumber()
        {
            return Session.CreateQuery(@"
			SELECT MAX(nationality.Number) FROM NationalityVO as nationality
			")
            .UniqueResult<int?>().GetValueOrDefault() + 1;
        }

        /// <summary>
        /// The nationality with this Arabic (local) or English name; a new one is saved when
        /// there is none.
        /// </summary>
        public NationalityVO GetNewByName(string arabicNationality, string nationalityName)
        {
            NationalityVO nationality = Session.CreateQuery(@"
			FROM NationalityVO as nationality
			WHERE nationality.LocalName = :localName
			OR nationality.EnglishName = :englishName
			")
            .SetParameter("localName", arabicNationality)
            .SetParameter("englishName", nationalityName)
            .SetMaxResults(1)
            .UniqueResult<NationalityVO>();
            if (nationality != null)
                return nationality;

            nationality = new NationalityVO();
            nationality.LocalName = arabicNationality;
            nationality.EnglishName = nationalityName;
            nationality.Number = getLastNumber();
            nationality.Code = nationality.Number.ToString();
            Persist(nationality);
            return nationality;
        }
    }
}
