/*
 * Reads branch records through the inherited NHibernate Session, either as whole BranchVO entities
 * or as projected columns copied into new BranchVO instances. Branches are split by Type. The
 * company-level record (Types.Company) supplies the company name, icon, main contact and fallback
 * pharmacy settings, and Types.Branch records are listed as sub-branches. Projection methods read
 * each result row as an object array by position, so the cast order must follow the SELECT column
 * order. The numbering and duplicate checks only report values and leave any action to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Accounts;
using Data.VO.Reports;


namespace Data.DAO.Commons
{
    public class BranchDAO : RepositoryBase
    {


        #region Methods

        /// <summary>
        /// Search about one or more words in LocalName or EnglishName or Code
        /// </summary>
        public virtual IList<BranchVO> GetBy(string code,BranchVO.Types type)
        {
            // The term is wrapped in % wildcards for a contains match, and Number is tested with
            // the same pattern. Because of the parentheses, the Type filter applies to all four
            // alternatives. An empty code becomes "%%", which matches every non-null value.
            return Session.CreateQuery(@"
	        FROM BranchVO AS a
	        WHERE
			a.Type =: type
			AND
			(
			a.Code LIKE :code
		    OR a.LocalName LIKE :code
		    OR a.EnglishName LIKE :code
		    OR a.Number LIKE :code
			)
			")
            .SetParameter<string>("code", "%" + code + "%")
            .SetParameter<BranchVO.Types>("type", type)
            .SetCacheable(true)
            .List<BranchVO>();
        }



        public IList<BranchVO> GetByAll(string searchText)
        {
            // This is a prefix match, not a contains match: "Ph" finds "Pharmacy East" but not
            // "Main Pharmacy". It is built with LINQ and is not marked cacheable.
            return Session.Query<BranchVO>().
                    Where(o =>
                        o.LocalName.StartsWith(searchText) ||
                        o.EnglishName.StartsWith(searchText) ||
                        o.Code.StartsWith(searchText)
                      ).ToList();
        }


        /// <summary>
        /// Pharmacy settings come from the current user's branch first and fall back to the company
        /// record. The returned BranchVO carries only the six pharmacy fields.
        /// </summary>
        public BranchVO GetPharmacySetting()
        {

            // The LEFT JOIN keeps a row even when the user has no branch. The branch columns are
            // then null, and populatePharmacySetting turns them into an empty user name, false
            // flags and 0, which triggers the fallback.
            var query = Session.CreateQuery(@"
			SELECT branch.PharamcyUserName,branch.PharamcyPassword,branch.PharamcyGLN
            ,branch.PharamcyAutoPost,branch.PharmacyIntegrationEnable
            ,branch.PharamcyCodeReadFrom

			FROM UserVO as user
            LEFT JOIN  user.Branch as branch
			WHERE user.Id =:userId
			")
            .SetCacheable(true)
            .SetParameter<Guid>("userId", AppBaseEntity.UserCurrentStatic.Id);
            IList result = query.List();
            BranchVO branch = populatePharmacySetting(ref result);
            // The fallback runs when no row came back and also when the pharmacy user name is
            // empty, so a branch without its own credentials takes the company's settings.
            if (branch == null || string.IsNullOrEmpty(branch.PharamcyUserName))
            {
                result = Session.CreateQuery(@"
			SELECT branch.PharamcyUserName,branch.PharamcyPassword,branch.PharamcyGLN
            ,branch.PharamcyAutoPost,branch.PharmacyIntegrationEnable
            ,branch.PharamcyCodeReadFrom

			FROM BranchVO as branch
			WHERE branch.Type =:type
			")
                   .SetCacheable(true)
                   .SetParameter<BranchVO.Types>("type", BranchVO.Types.Company).List();
                // This is still null if no company record exists.
                branch = populatePharmacySetting(ref result);
            }
            return branch;
        }
        /// <summary>
        /// Builds a BranchVO for each row but keeps only the last one, and returns null for an
        /// empty list. Convert maps null columns to "", false and 0 instead of throwing.
        /// </summary>
        private BranchVO populatePharmacySetting(ref IList list)
        {
            BranchVO branch = null;
            foreach (Object[] row in list)
            {

                branch = new BranchVO();
                branch.PharamcyUserName = Convert.ToString(row[0]);
                branch.PharamcyPassword = Convert.ToString(row[1]);
                branch.PharamcyGLN = Convert.ToString(row[2]);
                branch.PharamcyAutoPost = Convert.ToBoolean(row[3]);
                branch.PharmacyIntegrationEnable = Convert.ToBoolean(row[4]);
                branch.PharamcyCodeReadFrom = Convert.ToInt32(row[5]);


            }
            return branch;
        }
        public byte[] GetCompanyImageIco()
        {
            // Projects only the icon bytes of the company record, and gives null when there is
            // none.
            return Session.QueryOver<BranchVO>().Where(o => (o.Type == BranchVO.Types.Company) ).Select(o => o.ImageIco).SingleOrDefault<byte[]>();
        }



        public BranchVO GetCompanyNameImageIco()
        {
            // SetMaxResults(1) limits the loop to one row. With no company record, an empty
            // BranchVO is returned rather than null.
            IList result = Session.CreateQuery(@"
			SELECT branch.LocalName,branch.EnglishName,branch.ImageIco
			FROM BranchVO as branch
			WHERE branch.Type =:type
			")
            .SetMaxResults(1)
            .SetParameter<BranchVO.Types>("type", BranchVO.Types.Company)
            .SetReadOnly(true)
            .List();

            BranchVO branch = new BranchVO();

            foreach (Object[] row in result)
            {
                branch.LocalName = (string)row[0];
                branch.EnglishName = (string)row[1];
                // ImageIco keeps its default when the column is null.
                if(row[2] != null)
                {
                    branch.ImageIco = (byte[])row[2];
                }


            }

            return branch;
        }
        

        public BranchVO GetCompanyName()
        {
            // Works like GetCompanyNameImageIco without the icon, and likewise returns an empty
            // object rather than null.
            IList result = Session.CreateQuery(@"
			SELECT branch.LocalName,branch.EnglishName
			FROM BranchVO as branch
			WHERE branch.Type =:type
			")
           .SetMaxResults(1)
           .SetParameter<BranchVO.Types>("type", BranchVO.Types.Company)
           .SetReadOnly(true)
           .List();

            BranchVO branch = new BranchVO();

            foreach (Object[] row in result)
            {
                branch.LocalName = (string)row[0];
                branch.EnglishName = (string)row[1];
            }

            return branch;
        }

        public virtual BranchVO GetBy(Guid id)
        {
            // UniqueResult yields null when no branch has this id.
            return Session.CreateQuery(@"
	        FROM BranchVO AS a
	        WHERE a.Id =:id")
             .SetParameter<Guid>("id", id)
            .SetCacheable(true)
            .UniqueResult<BranchVO>();
        }



        public int getLastNumber()
        {
            // The next number is the highest existing Number plus one, so a maximum of 7 gives 8.
            // A maximum of 0 gives 1.
            int code = Session.CreateQuery(@"
			SELECT MAX(bra.Number) FROM BranchVO as bra
			")
            .SetMaxResults(1)
           .UniqueResult<int>();
            if (code == 0)
            {
                return 1;
            }
            return ++code;
        }
        public BranchVO GetBranchByCode(string code)
        {
            // This is an exact code match, not a LIKE search; it gives null when the code is not
            // found.
            return Session.CreateQuery(@"
			FROM BranchVO as branch
			WHERE branch.Code =:code
			")
             .SetParameter<string>("code", code)
            .SetCacheable(true)
            .UniqueResult<BranchVO>();

        }

        public bool checkCompanyNumbers(BranchVO branch) {

            // Returns true when any other branch of the same Type exists. Excluding branch.Id lets
            // a saved record be checked without counting itself. For a Company branch, true means
            // another company record is already present.
            IList<BranchVO> list = Session.CreateQuery(@"
	        FROM BranchVO AS bra
	        WHERE bra.Type =:type
			AND bra.Id <> :id

			")
            .SetParameter<BranchVO.Types>("type", branch.Type)
            .SetParameter<Guid>("id", branch.Id)
            .List<BranchVO>();
            if (list.Count == 0)
            {
                return false;
            }
            return true;



        }

        public BranchVO GetMainBranch()
        {
            IList result = Session.CreateQuery(@"
			SELECT branch.Id,branch.Code,branch.Number,branch.LocalName,branch.EnglishName,branch.ImageIco,
			branch.Contact.LocalName,branch.Contact.EnglishName,branch.Contact.HomeAdrees,branch.Contact.WorkAdrees,branch.Contact.LandPhone,
			branch.Contact.CellPhone,branch.Contact.Email,branch.Contact.Fax
			FROM BranchVO as branch
			WHERE branch.Type =:type
			")
            .SetMaxResults(1)
            .SetParameter<BranchVO.Types>("type", BranchVO.Types.Company)
            .SetReadOnly(true)
            .List();

            BranchVO branch = new BranchVO();

            foreach (Object[] row in result)
            {
                // n walks the columns in SELECT order: 0 Id, 1 Code, 2 Number, 3–4 names, 5
                // ImageIco and 6–13 the Contact fields. Adding or moving a column shifts every
                // later cast.
                byte n = 0;
                branch.Id = (Guid)row[n++];
                branch.Code = (string)row[n++];
                branch.Number = (int)row[n++];
                branch.LocalName = (string)row[n++];
                branch.EnglishName = (string)row[n++];
                if (row[n] != null)
                {
                    branch.ImageIco = (byte[])row[n];
                }

                // n is advanced outside the if, so the contact reads start at index 6 whether or
                // not the icon was null.
                n++;


                // A new ContactVO is built from the flattened contact columns instead of loading
                // the company's contact entity.
                branch.Contact = new ContactVO()
                {
                    LocalName = (string)row[n++],
                    EnglishName = (string)row[n++],
                    HomeAdrees = (string)row[n++],
                    WorkAdrees = (string)row[n++],
                    LandPhone = (string)row[n++],
                    CellPhone = (string)row[n++],
                    Email = (string)row[n++],
                    Fax = (string)row[n++],



                };


            }

            return branch;
        }


        public IList<BranchVO> GetSubBranch()
        {
            // Returns light copies of every Types.Branch record, with only Id, Code, Number and
            // the names set. The list is empty when there are none.
            IList result = Session.CreateQuery(@"
			SELECT branch.Id,branch.Code,branch.Number,branch.LocalName,branch.EnglishName
			FROM BranchVO as branch
			WHERE branch.Type =:type
			")
            .SetParameter<BranchVO.Types>("type", BranchVO.Types.Branch)
            .SetReadOnly(true)
            .List();
            IList<BranchVO> lists = new List<BranchVO>();
            BranchVO branch = null;

            foreach (Object[] row in result)
            {
                branch = new BranchVO();
                byte n = 0;
                branch.Id = (Guid)row[n++];
                branch.Code = (string)row[n++];
                branch.Number = (int)row[n++];
                branch.LocalName = (string)row[n++];
                branch.EnglishName = (string)row[n++];

                lists.Add(branch);
            }

            return lists;
        }

        #endregion


    }

}
