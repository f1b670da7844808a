/*
 * Reads customer and supplier records through NHibernate HQL queries on the Session inherited from
 * RepositoryBase, and most queries filter by Kind and often by NodeType. Searches that select
 * single columns return object arrays, and private mappers turn these into partly filled
 * CustomerSupplierVO objects by column position, so each select list and its mapper must change
 * together. Numbering helpers derive Numbers from MAX or MIN per kind, and the first, previous,
 * next and last navigation methods step over those numbers and load one record through
 * getByNumber. Several queries that alias the main entity as customerSupplier splice in a shared
 * join-fetch fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Accounts;
using Data.VO.HR;
using NHibernate;
using Data.VO.Commons;
using Data.VO.Accounts.Representative;
using System.Collections;
using Data.DAO.Settings;

namespace Data.DAO.Accounts
{
    public class CustomerSupplierDAO : RepositoryBase
    {
        /// <summary>
        /// Returns an HQL fragment that eagerly loads the record's account, parent, the parent's
        /// account and branch. It refers to the alias customerSupplier, so only queries using that
        /// alias can append it, and it introduces the aliases parent and branch, which those
        /// queries must not declare again.
        /// </summary>
        private string LeftJoinFetch()
        {
            return @"LEFT JOIN FETCH customerSupplier.Account
                    LEFT JOIN FETCH customerSupplier.Parent as parent
                    LEFT JOIN FETCH customerSupplier.Parent.Account
                    LEFT OUTER JOIN FETCH customerSupplier.Branch as branch

                      ";
        }


        /// <summary>
        /// Loads full entities of one kind and node type, sorted by Code, with the query result
        /// cached.
        /// </summary>
        public IList<CustomerSupplierVO> GetAll(CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier

			WHERE customerSupplier.NodeType =:nodeType
			AND customerSupplier.Kind =:kind

			Order BY customerSupplier.Code ASC
			")
			.SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.SetCacheable(true)
			.List<CustomerSupplierVO>();
        }

        /// <summary>
        /// Returns only the ids of the direct children of parentId, so grandchildren are not
        /// included, and an unknown id gives an empty list.
        /// </summary>
        public List<Guid> GetAllChildrenIds(Guid parentId)
        {
            return Session.CreateQuery(@"
			SELECT customerSupplier.Id
            FROM CustomerSupplierVO as customerSupplier
			WHERE
            customerSupplier.Parent.Id = :parentId
			")
			.SetParameter<Guid>("parentId", parentId)
			.List<Guid>().ToList();
        }

        /// <summary>
        /// Counts the records whose parent is the given one. The result is true only when the count
        /// is zero, that is, when no child exists yet under that parent.
        /// </summary>
        public bool isFirstItemInGroup(CustomerSupplierVO parent)
        {
            var group = Session.CreateQuery(@"
			SELECT COUNT (*) FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Parent.Id = :parentId
			")
			.SetParameter<Guid>("parentId", parent.Id)
			.UniqueResult<long>();
            if (group == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the next Number inside one parent group of one kind: the highest existing Number
        /// plus one. For example, a highest of 7 returns 8, and a highest of 0 returns 1.
        /// </summary>
        public int GetLastNumberByGroup(Guid parentId,CustomerSupplierVO.Kinds kind)
        {
            int number = Session.CreateQuery(@"
			SELECT MAX (Number) FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
            AND customerSupplier.Parent.Id =:parentId
			"
            )
            .SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
            .SetParameter<Guid>("parentId", parentId)
            .UniqueResult<int>();

            if (number == 0)
            {
                return 1;
            }
            return number = ++number;
        }

        /// <summary>
        /// Loads the item price rows of one customer or supplier, with the customer and item
        /// fetched eagerly and the rows sorted by item Number. Only the Id of the argument is used.
        /// </summary>
        public IList<CustomerSupplierItemPricesVO> CustomerSupplierItemPrices(CustomerSupplierVO customerSupplier)
        {
            return Session.CreateQuery(@"
            FROM CustomerSupplierItemPricesVO as itemPrice
            LEFT JOIN FETCH itemPrice.CustomerSupplier as custSupp
            LEFT JOIN FETCH itemPrice.Item as item

			WHERE
            custSupp.Id =:customerSupplierId
			Order BY  item.Number ASC
			")
            .SetParameter<Guid>("customerSupplierId", customerSupplier.Id)
            .SetCacheable(true)
			.List<CustomerSupplierItemPricesVO>();
        }

        /// <summary>
        /// Searches records by text and filters and returns partly filled objects built by
        /// customerSupplierList. An empty parentId selects the first query, which applies isActive,
        /// isCompany, parentIds and representativeId, sorts by Number and stops at the configured
        /// limit. Any other parentId selects the second query, which matches records whose parent
        /// or grandparent is parentId, sorts by Code, and uses neither those four filters nor the
        /// limit. repIds applies in both branches.
        /// </summary>
        public IList<CustomerSupplierVO> GetAllAsync(string code, Guid parentId,CustomerSupplierVO.Kinds kind,CustomerSupplierVO.NodeTypes nodeType = CustomerSupplierVO.NodeTypes.Sub,bool? isActive= null,bool? isCompany = null , List<Guid> parentIds = null,Guid? representativeId = null,List<Guid> repIds= null)
        {
            // The row cap for the first query comes from the customer and supplier settings for
            // this kind.
            int limit = new CustomerSupplierSettingDAO().GetCustomerSupplierLimit(kind);

            // A null list is replaced by an empty one so the Count checks below can run; an empty
            // list means no parent filter.
            if (parentIds == null)
            {
                parentIds = new List<Guid>();
            }
            IQuery query = null;
            string repQuery = "";
            // The representative filter is added only when that representative is linked to at
            // least one record. A representative with no links leaves repQuery empty, so the
            // search is not narrowed by representative at all.
            if(representativeId != null)
            {
                long repCount = Session.CreateQuery($@"SELECT COUNT (customer.Id)
                FROM CustomerSupplierRepresentativeVO customerSupplierRepresentative
                LEFT OUTER JOIN customerSupplierRepresentative.Representative representative
                LEFT OUTER JOIN customerSupplierRepresentative.CustomerSupplier as customer
                WHERE
                representative.Id ='{representativeId}'
                 ").UniqueResult<long>();
                if (repCount > 0)
                {
                    repQuery =
                   $@"AND customerSupplier.Id IN
                (SELECT customer.Id
                FROM CustomerSupplierRepresentativeVO customerSupplierRepresentative
                LEFT JOIN customerSupplierRepresentative.Representative representative
                LEFT JOIN customerSupplierRepresentative.CustomerSupplier as customer
                WHERE
                representative.Id ='{representativeId}'
                )";
                }
            }

            string repIdsQuery = "";
            // Restricts results to records linked to any of the given representatives. The ids are
            // joined with quote-comma-quote separators inside the quoted IN list, so two ids a and
            // b become 'a','b'.
            if(repIds != null && repIds.Count > 0)
            {

                string reps = string.Join("','", repIds);
                repIdsQuery = @"AND customerSupplier.Id IN
                (SELECT customer.Id
                FROM CustomerSupplierRepresentativeVO customerSupplierRepresentative
                LEFT OUTER JOIN customerSupplierRepresentative.Representative representative
                LEFT OUTER JOIN customerSupplierRepresentative.CustomerSupplier as customer
                WHERE
                representative.Id IN ('"+reps+@"')
                ) ";
            }

            // Each optional filter below pairs a value with a flag: when the flag is 1, the "OR 1
            // = :flag" half makes the test pass for every row. For example, a null isActive sends
            // isActive true and allActive 1, so active and inactive records both match, while
            // isActive false sends allActive 0, so only inactive ones match.
            if (parentId == Guid.Empty)
            {

                // customerSupplierList reads the twenty selected columns by index, so their order
                // must not change unless that mapper changes with it. The branch test keeps
                // records of the current user's branch and records with no branch, and a user
                // without a branch sends AllBranch 1 and sees every branch. An empty parentIds is
                // sent as a one-element list holding Guid.Empty together with AllParentIds 1, so
                // the IN list is never empty and the parent test passes.
                query = Session.CreateQuery(@"
            SELECT customerSupplier.Id,customerSupplier.Number,customerSupplier.Code,customerSupplier.LocalName,customerSupplier.EnglishName
            ,customerSupplier.CellPhone,customerSupplier.LandPhone,customerSupplier.Fax,customerSupplier.Email,customerSupplier.Note,customerSupplier.Photo
            ,customerSupplier.Parent.LocalName,customerSupplier.Parent.EnglishName
            ,customerSupplier.Gender,customerSupplier.TaxNumber
            ,classification.LocalName,classification.EnglishName
            ,customerSupplier.CreatedDate
            ,nationality.LocalName,nationality.EnglishName

            FROM CustomerSupplierVO as customerSupplier
            LEFT OUTER JOIN customerSupplier.Classification as classification
            LEFT OUTER JOIN customerSupplier.Nationality as nationality
            " + LeftJoinFetch() + @"
            WHERE
            customerSupplier.NodeType =:nodeType
			AND customerSupplier.Kind =:kind
	        AND (customerSupplier.IsActive =:isActive OR 1 =:allActive)
            AND (customerSupplier.IsCompany =:isCompany OR 1 =:allCompany)
            AND ( (customerSupplier.Branch.Id = :branch OR 1= :AllBranch) OR customerSupplier.Branch is null)
            AND
            (
            customerSupplier.LocalName LIKE :code
            OR customerSupplier.EnglishName LIKE :code
            OR customerSupplier.Code LIKE :code
            OR customerSupplier.Number LIKE :code
            OR customerSupplier.CellPhone LIKE :code
            OR customerSupplier.LandPhone LIKE :code
            )
            AND ( customerSupplier.Parent.Id IN (:parentIds) OR 1= :AllParentIds)
            " + repQuery + @"
            " + repIdsQuery + @"
            Order BY customerSupplier.Number ASC
            ")
            .SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
            .SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
            .SetParameter<string>("code", "%" + code + "%")
            .SetParameter<bool?>("isActive", isActive == null ? true : isActive)
            .SetParameter<int>("allActive", isActive == null ? 1 : 0)
            .SetParameter<bool?>("isCompany", isCompany == null ? true : isCompany)
            .SetParameter<int>("allCompany", isCompany == null ? 1 : 0)
            .SetParameter<Guid>("branch",AppBaseEntity.UserCurrentStatic.Branch != null? AppBaseEntity.UserCurrentStatic.Branch.Id : Guid.Empty)
            .SetParameter<int>("AllBranch", AppBaseEntity.UserCurrentStatic.Branch != null ? 0 : 1)
            .SetParameterList("parentIds", parentIds.Count == 0 ?  new List<Guid> { Guid.Empty } : parentIds) 
            .SetParameter<int>("AllParentIds", parentIds.Count == 0 ?  1: 0) 
            .SetCacheable(true)
            .SetReadOnly(true)
            .SetMaxResults(limit);

            }
            else
            {
                // Uses the same select list and branch rule as the first query, so
                // customerSupplierList maps both. The code is wrapped in % signs, so it matches
                // anywhere within the names, code, number and phone fields.
                query = Session.CreateQuery(@"

            SELECT customerSupplier.Id,customerSupplier.Number,customerSupplier.Code,customerSupplier.LocalName,customerSupplier.EnglishName
            ,customerSupplier.CellPhone,customerSupplier.LandPhone,customerSupplier.Fax,customerSupplier.Email,customerSupplier.Note,customerSupplier.Photo
            ,customerSupplier.Parent.LocalName,customerSupplier.Parent.EnglishName
            ,customerSupplier.Gender,customerSupplier.TaxNumber
            ,classification.LocalName,classification.EnglishName
            ,customerSupplier.CreatedDate
            ,nationality.LocalName,nationality.EnglishName

            FROM CustomerSupplierVO as customerSupplier
            LEFT OUTER JOIN customerSupplier.Classification as classification
            LEFT OUTER JOIN customerSupplier.Nationality as nationality
            " + LeftJoinFetch() + @"
            WHERE
			( customerSupplier.Parent.Id =:parentId OR customerSupplier.Parent.Parent.Id =:parentId OR customerSupplier.Parent.Parent.Id =:parentId )
            AND customerSupplier.NodeType =:nodeType
			AND customerSupplier.Kind =:kind
            AND ( (customerSupplier.Branch.Id = :branch OR 1= :AllBranch) OR customerSupplier.Branch is null)
            " + repIdsQuery + @"
            AND (
            customerSupplier.LocalName LIKE :code
            OR customerSupplier.EnglishName LIKE :code
            OR customerSupplier.Code LIKE :code
            OR customerSupplier.Number LIKE :code
            OR customerSupplier.CellPhone LIKE :code
            OR customerSupplier.LandPhone LIKE :code
            )

            Order BY customerSupplier.Code ASC
            "
            )
            .SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
            .SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
            .SetParameter<Guid>("parentId", parentId)
            .SetParameter<string>("code", "%" + code + "%")
            .SetParameter<Guid>("branch", AppBaseEntity.UserCurrentStatic.Branch != null ?  AppBaseEntity.UserCurrentStatic.Branch.Id : Guid.Empty)
            .SetParameter<int>("AllBranch", AppBaseEntity.UserCurrentStatic.Branch != null ? 0 : 1)
            .SetCacheable(true)
            .SetCacheMode(CacheMode.Get)
            .SetReadOnly(true);
            }
            // The query runs asynchronously, but Result blocks the calling thread until the rows
            // arrive, so the method itself is synchronous.
            IList list = query.ListAsync().Result;

            // Kind is passed on because the select list does not include it, and the mapper stamps
            // it on every object.
            return customerSupplierList(list,kind);
        }
        /// <summary>
        /// Loads the records linked to the representative through the link entity. The returned
        /// objects carry ids, names, account and parent data but no other fields.
        /// </summary>
        public IList<CustomerSupplierVO> getCustSuppByRepresentative(RepresentativeVO representative)
        {
            // ConvertCustSuppByRepresentative reads this column order by position: six record
            // columns, four account columns, three parent columns and four parent-account columns.
            IList list = Session.CreateQuery(@"
            SELECT customerSupplier.Id,customerSupplier.Kind,customerSupplier.Number,customerSupplier.Code,customerSupplier.LocalName,customerSupplier.EnglishName
            ,account.Id,account.Code,account.LocalName,account.EnglishName
            ,parent.Id,parent.LocalName,parent.EnglishName
            ,accountParent.Id,accountParent.Code,accountParent.LocalName,accountParent.EnglishName

            FROM CustomerSupplierRepresentativeVO custRep
            LEFT JOIN custRep.CustomerSupplier customerSupplier
            LEFT OUTER JOIN customerSupplier.Account as account
            LEFT OUTER JOIN customerSupplier.Parent as parent
            LEFT OUTER JOIN parent.Account as accountParent
            WHERE
            custRep.Representative.Id =:representativeId
")
            .SetParameter<Guid>("representativeId", representative.Id)
            .List();

            return ConvertCustSuppByRepresentative(list);
        }
        /// <summary>
        /// Walks each row with a running index i. Each optional group is either read in full or
        /// skipped by its width, so i always lands on the first column of the next group.
        /// </summary>
        private IList<CustomerSupplierVO> ConvertCustSuppByRepresentative(IList list)
        {
            IList<CustomerSupplierVO> ListCustomerSupplier = new List<CustomerSupplierVO>();
            int i = 0;
            foreach (Object[] item in list)
            {
                // i is reset for each row because every row starts at column zero.
                i = 0;
                CustomerSupplierVO customerSupplier = new CustomerSupplierVO();
                customerSupplier.Id = (Guid)item[i++];
                customerSupplier.Kind = (CustomerSupplierVO.Kinds)item[i++];
                customerSupplier.Number = Convert.ToInt32(item[i++]);
                customerSupplier.Code = Convert.ToString(item[i++]);
                // The same customer can come back more than once through the representative link
                // table. Only the first row for each id is kept.
                if (ListCustomerSupplier.Any(o => o.Id == customerSupplier.Id))
                {
                    continue;
                }
                customerSupplier.LocalName = Convert.ToString(item[i++]);
                customerSupplier.EnglishName = Convert.ToString(item[i++]);

                //Account
                if (item[i] != null)
                {
                    customerSupplier.Account = new AccountVO();
                    customerSupplier.Account.Id = (Guid)item[i++];
                    customerSupplier.Account.Code = Convert.ToInt64(item[i++]);
                    customerSupplier.Account.LocalName = Convert.ToString(item[i++]);
                    customerSupplier.Account.EnglishName = Convert.ToString(item[i++]);
                }
                else
                {
                    i = i + 4;
                }

                //Parent
                if (item[i] != null)
                {
                    customerSupplier.Parent = new CustomerSupplierVO();
                    customerSupplier.Parent.Id = (Guid)item[i++];
                    customerSupplier.Parent.LocalName = Convert.ToString(item[i++]);
                    customerSupplier.Parent.EnglishName = Convert.ToString(item[i++]);
                }
                else
                {
                    i = i + 3;
                }

                //Parent Account
                if (item[i] != null)
                {
                    customerSupplier.Parent.Account = new AccountVO();
                    customerSupplier.Parent.Account.Id = (Guid)item[i++];
                    customerSupplier.Parent.Account.Code = Convert.ToInt64(item[i++]);
                    customerSupplier.Parent.Account.LocalName = Convert.ToString(item[i++]);
                    customerSupplier.Parent.Account.EnglishName = Convert.ToString(item[i++]);
                }

                // Only the first row for each id reaches this point, because of the earlier Any
                // check.
                ListCustomerSupplier.Add(customerSupplier);

            }
            return ListCustomerSupplier;
        }


        /// <summary>
        /// Loads the Sub-node records of one kind whose Code is in the list. readOnly sets whether
        /// the session tracks changes on the returned entities.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(List<string> customerCodes, bool readOnly,CustomerSupplierVO.Kinds kind)
        {
            return Session.CreateQuery(@"
            FROM CustomerSupplierVO as custSupp
			WHERE
            custSupp.Code IN (:customerCodes)
            AND custSupp.NodeType =:nodeType
            AND custSupp.Kind =:kind
			")
            .SetParameterList("customerCodes", customerCodes)
            .SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", CustomerSupplierVO.NodeTypes.Sub)
            .SetParameter<CustomerSupplierVO.Kinds>("kind",kind)
			.SetReadOnly(readOnly)
			.List<CustomerSupplierVO>();
        }

        /// <summary>
        /// Maps the twenty-column rows of GetAllAsync by fixed index. Convert.ToString turns a null
        /// column into an empty string, so missing texts become "" rather than null.
        /// </summary>
        private IList<CustomerSupplierVO> customerSupplierList(IList list,CustomerSupplierVO.Kinds kind)
        {
            IList<CustomerSupplierVO> customerSupplierList = new List<CustomerSupplierVO>();
            foreach (object[] item in list)
            {
                CustomerSupplierVO customerSupplier = new CustomerSupplierVO();
                customerSupplier.Id = (Guid)item[0];

                customerSupplier.Number = Convert.ToInt32(item[1]);
                customerSupplier.Code = Convert.ToString(item[2]);
                customerSupplier.LocalName = Convert.ToString(item[3]);
                customerSupplier.EnglishName = Convert.ToString(item[4]);
                customerSupplier.CellPhone = Convert.ToString(item[5]);
                customerSupplier.LandPhone = Convert.ToString(item[6]);
                customerSupplier.Fax = Convert.ToString(item[7]);
                customerSupplier.Email = Convert.ToString(item[8]);
                customerSupplier.Note = Convert.ToString(item[9]);
                // Photo stays null when no image is stored; otherwise the column is used as a byte
                // array.
                customerSupplier.Photo = item[10] != null ? (byte[])(item[10]) : null;
                // Only the parent's names are filled. The parent's Id is not selected, so
                // Parent.Id keeps its default value.
                if (item[11] != null)
                {

                    customerSupplier.Parent = new CustomerSupplierVO();
                    customerSupplier.Parent.LocalName = Convert.ToString(item[11]);
                    customerSupplier.Parent.EnglishName = Convert.ToString(item[12]);
                }

                // Gender is cast only when present, because a null cannot be unboxed to the enum.
                if (item[13] != null)
                {
                    customerSupplier.Gender = (EmployeeVO.Genders)item[13];
                }
                customerSupplier.TaxNumber = Convert.ToString(item[14]);

                // Classification and Nationality objects are always created, even when the outer
                // join found none, and in that case their names are empty strings.
                customerSupplier.Classification = new ClassificationVO();
                customerSupplier.Classification.LocalName = Convert.ToString(item[15]);
                customerSupplier.Classification.EnglishName = Convert.ToString(item[16]);

                customerSupplier.CreatedDate = Convert.ToDateTime(item[17]);

                customerSupplier.Nationality = new NationalityVO();
                customerSupplier.Nationality.LocalName = Convert.ToString(item[18]);
                customerSupplier.Nationality.EnglishName = Convert.ToString(item[19]);

                // Kind is not among the selected columns, so the caller's kind is used.
                customerSupplier.Kind = kind;
                customerSupplierList.Add(customerSupplier);

            }

            return customerSupplierList;
        }

		/// <summary>
		/// Steps back one Number within a kind. At Number 1 the increment and decrement cancel, so
		/// it reloads record 1 rather than asking for 0. Gaps are not skipped: if Number 4 was
		/// deleted, moving back from 5 returns null.
		/// </summary>
		public CustomerSupplierVO GetPrevious(int number, CustomerSupplierVO.Kinds kind)
		{
			if (number == 1)
			{
				number = ++number;
			}
            number = --number;
            return getByNumber(number, kind);
		}


        /// <summary>
        /// Asks for Number + 1 and, when no record has it, reloads the current Number, so at the
        /// end of the list it stays in place. For example, at 12 with no 13 it returns 12 again.
        /// </summary>
        public CustomerSupplierVO GetNext(int number, CustomerSupplierVO.Kinds kind)
		{
			number = ++number;
			CustomerSupplierVO customerSupplier = getByNumber(number, kind);
			if (customerSupplier == null)
			{
				customerSupplier = getByNumber(--number, kind);
			}
			return customerSupplier;
		}

		/// <summary>
		/// Loads the record whose Number is the lowest of the kind, as reported by GetFirsNumber.
		/// </summary>
		public CustomerSupplierVO GetFirst(CustomerSupplierVO.Kinds kind)
		{
            int firstNumber = GetFirsNumber(kind);
            return getByNumber(firstNumber, kind);
		}

		/// <summary>
		/// GetLastNumber returns the highest Number plus one, so the value is decremented back to
		/// the highest existing Number: a highest of 30 gives 31, and then 30 is loaded.
		/// </summary>
		public CustomerSupplierVO GetLast(CustomerSupplierVO.Kinds kind)
        {
            int number = GetLastNumber(kind);
            number = --number;
            return getByNumber(number, kind);
		}

        /// <summary>
        /// Finds one record of a kind by its Number and gives null when none matches. The limit of
        /// one row keeps UniqueResult to a single candidate.
        /// </summary>
        public CustomerSupplierVO getByNumber(int number, CustomerSupplierVO.Kinds kind)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
			AND customerSupplier.Number =:number
			")
             .SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
             .SetParameter<int>("number", number)
             .SetCacheable(true)
             .SetMaxResults(1)
             .UniqueResult<CustomerSupplierVO>();
        }

        /// <summary>
        /// Returns the records posted to the given account: either their own Account is that
        /// account, or they have no account of their own and their parent's account is that
        /// account. Results are sorted by Code.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSuppliersByMainAccount(Guid mainAccountId)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as custSup

			WHERE

            (
			    custSup.Parent IS NOT NULL
			    AND	custSup.Account IS NULL
			    AND custSup.Parent.Account.Id =:mainAccountId
            )
            OR
            custSup.Account.Id =:mainAccountId
			Order BY custSup.Code ASC
			")
			.SetParameter<Guid>("mainAccountId", mainAccountId)
			.SetCacheable(true)
			.List<CustomerSupplierVO>();
        }

        /// <summary>
        /// Gives the next free Number for a kind as the highest plus one, so 30 gives 31, and a
        /// highest of 0 gives 1. GetLast relies on this added one and subtracts it again.
        /// </summary>
        public int GetLastNumber(CustomerSupplierVO.Kinds kind)
        {
            int number = Session.CreateQuery(@"
			 SELECT MAX  (Number) FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.UniqueResult<int>();

            if (number == 0)
            {
                return 1;
            }
            return number = ++number;

        }

        /// <summary>
        /// Returns the lowest Number of a kind, with 0 reported as 1.
        /// </summary>
        public int GetFirsNumber(CustomerSupplierVO.Kinds kind)
        {
            int number = Session.CreateQuery(@"
			 SELECT MIN  (Number) FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.UniqueResult<int>();

            if (number == 0)
            {
                return 1;
            }
            return number;

        }

        /// <summary>
        /// Checks whether another record of the same kind already uses this Code. The record's own
        /// Id is excluded so that saving an existing record does not match itself, and one row is
        /// enough to answer, so the result is capped at one.
        /// </summary>
        public bool IsCodeExist(CustomerSupplierVO custSupp, CustomerSupplierVO.Kinds kind)
        {
            IList<CustomerSupplierVO> customerSuppliers = Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
			AND customerSupplier.Code =:code
			AND customerSupplier.Id <> :id
			Order BY customerSupplier.Code ASC
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.SetParameter<String>("code", custSupp.Code)
			.SetParameter<Guid>("id", custSupp.Id)
            .SetMaxResults(1)
			.List<CustomerSupplierVO>();
            if (customerSuppliers.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads one record by Id with its item prices and the fetch fragment's relations eagerly
        /// loaded, and gives null when the Id is unknown.
        /// </summary>
        public CustomerSupplierVO GetCustomerSupplierBy(Guid id)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			LEFT JOIN FETCH customerSupplier.CustomerSupplierItemPrices as itemPrice

            " + LeftJoinFetch() + @"
			WHERE customerSupplier.Id = :id
			")
            .SetParameter<Guid>("id", id)
            .UniqueResult<CustomerSupplierVO>();
        }

        /// <summary>
        /// Finds the single record with this exact Code for the kind and node type, with result
        /// caching.
        /// </summary>
        public CustomerSupplierVO GetBy(CustomerSupplierVO.Kinds kind,CustomerSupplierVO.NodeTypes nodeType,string code)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
			AND customerSupplier.NodeType =:nodeType
            AND customerSupplier.Code = :code
			")
            .SetParameter<CustomerSupplierVO.Kinds>("kind",kind)
            .SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
            .SetParameter<string>("code", code)
            .SetCacheable(true)
            .UniqueResult<CustomerSupplierVO>();
        }
        /// <summary>
        /// Runs a text search within a kind and node type that leaves out the record with the given
        /// Id. The code matches anywhere in the listed fields, at most 1000 rows come back, and
        /// those rows are read-only.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(string code, CustomerSupplierVO.Kinds kind,CustomerSupplierVO.NodeTypes nodeType,Guid customerSupplierId)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			LEFT JOIN Fetch customerSupplier.Parent as parent
            LEFT JOIN Fetch customerSupplier.Account as account
			WHERE customerSupplier.Kind =:kind
			AND ( customerSupplier.Id <> :customerSupplierId)
			AND customerSupplier.NodeType =:nodeType
			AND
			(
			customerSupplier.Code LIKE :code
			OR customerSupplier.LocalName LIKE :code
			OR customerSupplier.EnglishName LIKE :code
			OR customerSupplier.Number LIKE :code
			OR customerSupplier.LandPhone LIKE :code
			OR customerSupplier.CellPhone LIKE :code
			)
			Order BY customerSupplier.Code ASC
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
			.SetParameter<string>("code", "%" + code + "%")
			.SetParameter<Guid>("customerSupplierId", customerSupplierId)
            .SetCacheable(true)
            .SetMaxResults(1000)
			.SetReadOnly(true)
			.List<CustomerSupplierVO>();
        }
        /// <summary>
        /// Runs a text search with an optional parent-account filter. A null parentAccount sends
        /// Guid.Empty with AllParentAccount 1, which lets every parent account match. Results are
        /// capped at 500, and the contact list is fetched with each record.
        /// </summary>
        public IList<CustomerSupplierVO> GetAll(string code, CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType, AccountVO parentAccount)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			LEFT JOIN Fetch customerSupplier.Parent as parent
            LEFT JOIN Fetch customerSupplier.ContactList as contactList
			WHERE customerSupplier.Kind =:kind
			AND ( parent.Account.Id =:parentAccountId OR 1=:AllParentAccount)
			AND customerSupplier.NodeType =:nodeType
			AND
			(
			customerSupplier.Code LIKE :code
			OR customerSupplier.LocalName LIKE :code
			OR customerSupplier.EnglishName LIKE :code
			OR customerSupplier.LandPhone LIKE :code
			OR customerSupplier.CellPhone LIKE :code
			)
			Order BY customerSupplier.Code ASC
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
			.SetParameter<string>("code", "%" + code + "%")
			.SetParameter<Guid>("parentAccountId", parentAccount != null ? parentAccount.Id : Guid.Empty)
            .SetParameter<int>("AllParentAccount", parentAccount != null ? 0 : 1)

            .SetMaxResults(500)
            .SetCacheMode(CacheMode.Get)
            .SetCacheable(true)
			.List<CustomerSupplierVO>();
        }

        /// <summary>
        /// Loads the first record, of any kind, whose CellPhone equals the text exactly, with item
        /// prices and related entities fetched.
        /// </summary>
        public CustomerSupplierVO GetCustomerSupplierByPhone(string cellPhone)
        {
            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			LEFT JOIN FETCH customerSupplier.CustomerSupplierItemPrices as itemPrice

            " + LeftJoinFetch() + @"
			WHERE customerSupplier.CellPhone = :cellPhone
			")
            .SetParameter<string>("cellPhone", cellPhone)
            .SetMaxResults(1)
            .UniqueResult<CustomerSupplierVO>();
        }

        /// <summary>
        /// Returns true when at least one record of any kind has exactly this CellPhone.
        /// </summary>
        public bool isClientPhoneExist(string cellPhone)
        {
            long count = Session.CreateQuery(@"
            SELECT COUNT(*)
			FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.CellPhone = :cellPhone
			")
            .SetParameter<string>("cellPhone", cellPhone)
            .UniqueResult<long>();
            if(count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the Id of the argument is used. The object returned comes from the session's Load
        /// for that Id, so the caller should use the returned value instead of the one passed in.
        /// </summary>
        public CustomerSupplierVO UnProxy(CustomerSupplierVO parent)
        {
            parent = Session.Load<CustomerSupplierVO>(parent.Id);
            return parent;
        }

        /// <summary>
        /// Applies the same self-excluding check as IsCodeExist, but to Number within a kind.
        /// </summary>
        public bool IsNumberExist(CustomerSupplierVO custSupp, CustomerSupplierVO.Kinds kind)
        {
            IList<CustomerSupplierVO> customerSuppliers = Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind
			AND customerSupplier.Number =:number
			AND customerSupplier.Id <> :id
			Order BY customerSupplier.Code ASC
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
			.SetParameter<int>("number", custSupp.Number)
			.SetParameter<Guid>("id", custSupp.Id)
            .SetMaxResults(1)
            .SetCacheable(true)
			.List<CustomerSupplierVO>();
            if (customerSuppliers.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the next number as text, "1" for an empty kind. The next number is the Number
        /// of the loaded record plus one.
        /// </summary>
        public string GetLastCode(CustomerSupplierVO.Kinds kind)
        {
             // Sorting by Number in descending order and taking one row loads the highest-numbered
             // record of the kind, so 41 gives "42".
             IList<CustomerSupplierVO> customerSuppliers = Session.CreateQuery(@"
			FROM CustomerSupplierVO as customerSupplier
			WHERE customerSupplier.Kind =:kind

			Order BY customerSupplier.Number Desc
			")
			.SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
            .SetMaxResults(1)
			.List<CustomerSupplierVO>();
            if (customerSuppliers.Count == 0)
            {
                return "1";
            }
             CustomerSupplierVO customerSupplier = customerSuppliers[0];
            int customerSupplierNumber = customerSupplier.Number + 1;
            return customerSupplierNumber.ToString();
        }

        /// <summary>
        /// Counts the Sub-node records whose parent is posted to accountId and casts the count from
        /// long to int. Any exception thrown by the query is caught and reported as 0.
        /// </summary>
        public int GetNumberofAccounts(Guid accountId)
        {
            try
            {
                return (int)Session.CreateQuery(@"
			 SELECT COUNT (customerSupplier.Number) FROM CustomerSupplierVO as customerSupplier
			LEFT JOIN customerSupplier.Parent as parent
			LEFT JOIN customerSupplier.Account as account
			WHERE
			parent.Account.Id =:accountId
			AND customerSupplier.NodeType =:nodeType
			")
			.SetParameter<Guid>("accountId", accountId)
			.SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", CustomerSupplierVO.NodeTypes.Sub)
			.UniqueResult<long>();
            }
            catch (Exception)
            {
                return 0;
            }

        }

        /// <summary>
        /// Loads the entities of one node type and kind whose Code is in the given list, with
        /// result caching.
        /// </summary>
        public IList<CustomerSupplierVO> GetBy(CustomerSupplierVO.NodeTypes nodeType, List<string> customerSupplierCodes, CustomerSupplierVO.Kinds kind)
        {

            return Session.CreateQuery(@"
			FROM CustomerSupplierVO as co

			WHERE co.NodeType =:nodeType
            AND co.Kind =:kind
			AND co.Code IN (:code)

			")
                .SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", nodeType)
                 .SetParameter<CustomerSupplierVO.Kinds>("kind", kind)
                .SetParameterList("code", customerSupplierCodes)
                .SetCacheable(true)
                .List<CustomerSupplierVO>();
        }

        /// <summary>
        /// Returns raw object arrays rather than entities, with ten columns in select order: the
        /// record's id, code and two names, then the record's account code and names, then its
        /// parent's account code and names. The outer joins leave missing values null.
        /// </summary>
        public IList GetBy(List<Guid> ids)
        {

            return Session.CreateQuery(@"
            SELECT customerSupplier.Id,customerSupplier.Code,customerSupplier.LocalName,customerSupplier.EnglishName
            ,account.Code,account.LocalName,account.EnglishName
            ,accountParent.Code,accountParent.LocalName,accountParent.EnglishName

			FROM CustomerSupplierVO as customerSupplier
            LEFT OUTER JOIN customerSupplier.Account as account
            LEFT OUTER JOIN customerSupplier.Parent as parent
            LEFT OUTER JOIN parent.Account as accountParent
			WHERE
			customerSupplier.Id IN (:ids)
			")
                .SetParameterList("ids", ids)
                .List();
        }


        /// <summary>
        /// Loads the Sub-node direct children of parentId as read-only entities.
        /// </summary>
        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(Guid parentId)
        {
            return Session.CreateQuery(@"

            FROM CustomerSupplierVO as customerSupplier

            WHERE
			customerSupplier.Parent.Id =:parentId
            AND customerSupplier.NodeType =:nodeType
            ")
			.SetParameter<CustomerSupplierVO.NodeTypes>("nodeType", CustomerSupplierVO.NodeTypes.Sub)
			.SetParameter<Guid>("parentId", parentId)
			.SetReadOnly(true)
			.List<CustomerSupplierVO>();
        }

    }
}
