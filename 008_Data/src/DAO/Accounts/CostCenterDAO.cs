/*
 * Queries cost centers, each of which has an object kind, a node type and optionally a parent, so
 * several separate trees share one table. Most methods filter on the object kind, so the same code
 * or name can exist once per kind. The methods fall into contains-searches over the descriptive
 * fields, duplicate checks that skip the entity's own id, numbering helpers that read current
 * maxima, and fetches of Sub nodes by parent or code. HQL and LINQ queries both run on the Session
 * from RepositoryBase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Accounts;
using NHibernate;

namespace Data.DAO.Accounts
{
  using NHibernate.Linq;
  public class CostCenterDAO : RepositoryBase
  {

    /// <summary>
    /// Returns the cost centers of one kind in which the code, number, either name, manager or note
    /// contains the text. The result has no ordering.
    /// </summary>
    public IList<CostCenterVO> GetBy(string code, CostCenterVO.ObjectKinds objectKind)
    {

      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co
			WHERE
            co.ObjectKind =:objectKind
            AND (
			            co.Code Like : code
			            OR co.Number Like : code
			            OR co.LocalName Like : code
                        OR co.EnglishName Like : code
                        OR co.Manager Like : code
                        OR co.Note Like : code
                )
			");

      // The text is wrapped in % for a contains match. A null or empty code yields %%, which
      // matches every row where at least one searched field is non-null.
      query.SetParameter<string>("code", "%" + code + "%");
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", objectKind);
      query.SetCacheable(true);
      return query.List<CostCenterVO>();
    }

    /// <summary>
    /// The same search as GetBy(code, objectKind) over the cost centers of every object kind,
    /// ordered by code.
    /// </summary>
    public IList<CostCenterVO> GetBy(string code)
    {
      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co
			WHERE
			            co.Code Like : code
			            OR co.Number Like : code
			            OR co.LocalName Like : code
                        OR co.EnglishName Like : code
                        OR co.Manager Like : code
                        OR co.Note Like : code
			ORDER BY co.Code
			");

      query.SetParameter<string>("code", "%" + code + "%");
      query.SetCacheable(true);
      return query.List<CostCenterVO>();
    }

    /// <summary>
    /// Tells whether another cost center of the same kind already has this local name. Excluding
    /// the entity's own id keeps an unchanged record from counting against itself.
    /// </summary>
    public Boolean IsExistName(CostCenterVO costCenter)
    {

      IQuery query = Session.CreateQuery(@"
            SELECT COUNT (costCenter.Id)
			FROM CostCenterVO as costCenter
			WHERE
			costCenter.LocalName =:localName
            AND costCenter.ObjectKind =:objectKind
			AND costCenter.Id <> :id
			");

      query.SetParameter<string>("localName", costCenter.LocalName);
      query.SetParameter<Guid>("id", costCenter.Id);
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", costCenter.ObjectKind);
      query.SetMaxResults(1);
      // COUNT comes back as a 64-bit value, so it is read as Int64. Any count above zero means a
      // duplicate.
      if (query.UniqueResult<Int64>() == 0)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Same check as IsExistName, but on the code, again per kind and excluding the entity itself.
    /// </summary>
    public Boolean IsExistCode(CostCenterVO costCenter)
    {

      IQuery query = Session.CreateQuery(@"
            SELECT COUNT (costCenter.Id)
			FROM CostCenterVO as costCenter
			WHERE
			costCenter.Code =:code
            AND costCenter.ObjectKind = :objectKind
			AND costCenter.Id <> :id
			");

      query.SetParameter<string>("code", costCenter.Code);
      query.SetParameter<Guid>("id", costCenter.Id);
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", costCenter.ObjectKind);
      query.SetMaxResults(1);
      if (query.UniqueResult<Int64>() == 0)
      {
        return false;
      }
      return true;
    }


    /// <summary>
    /// Gives the highest number among the direct children of parent within the parent's kind, or
    /// the parent's own number when the query yields zero. For example, children numbered 101 and
    /// 105 under parent 100 give 105, and no children give 100.
    /// </summary>
    public int GetLastCostCenterNumberBy(CostCenterVO parent)
    {

      IQuery query = Session.CreateQuery(@"
            SELECT MAX (costCenter.Number)
			FROM CostCenterVO as costCenter
			LEFT JOIN  costCenter.Parent as parent
			WHERE
			parent.Id =: parentId
            AND costCenter.ObjectKind = :objectKind

			");
      query.SetMaxResults(1);
      query.SetParameter<Guid>("parentId", parent.Id);
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", parent.ObjectKind);
      int lastMaxLevel = query.UniqueResult<int>();

      if(lastMaxLevel == 0)
      {
        return parent.Number;
      }
      return lastMaxLevel;
    }

    /// <summary>
    /// Counts the top-level cost centers of a kind, that is, those without a parent.
    /// </summary>
    public long getNumberParentRoot(CostCenterVO.ObjectKinds objectKind)
    {
      IQuery query = Session.CreateQuery(@"
			SELECT COUNT(*) FROM CostCenterVO as costCenter

            WHERE costCenter.Parent IS NULL
            AND costCenter.ObjectKind = :objectKind
			");
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", objectKind);
      return query.UniqueResult<long>();
    }

    /// <summary>
    /// Returns only Sub nodes as untyped rows, each an object array holding Id, Number, Code,
    /// LocalName and EnglishName in that order.
    /// </summary>
    public IList GetCostCenters(CostCenterVO.ObjectKinds objectKind)
    {
      IQuery query = Session.CreateQuery(@"
			SELECT costCenter.Id,costCenter.Number,costCenter.Code,costCenter.LocalName,costCenter.EnglishName
            FROM CostCenterVO as costCenter

            WHERE
            costCenter.ObjectKind = :objectKind
            AND costCenter.Type =:type
			");
      query.SetParameter<CostCenterVO.NodeTypes>("type", CostCenterVO.NodeTypes.Sub);
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", objectKind);
      query.SetCacheable(true);
      return query.List();
    }

    /// <summary>
    /// Same contains-search as GetBy, narrowed to one kind and one node type.
    /// </summary>
    public IList<CostCenterVO> GetCostCenters(string code, CostCenterVO.NodeTypes type, CostCenterVO.ObjectKinds objectKind)
    {
      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co
			WHERE
            co.ObjectKind = :objectKind
            AND
			( co.Code Like : code
			OR co.Number Like : code
			OR co.LocalName Like : code
            OR co.EnglishName Like : code
            OR co.Manager Like : code
            OR co.Note Like : code )
            AND co.Type =:type
			");
      query.SetParameter<string>("code", "%" + code + "%");
      query.SetParameter<CostCenterVO.NodeTypes>("type", type);
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", objectKind);
      query.SetCacheable(true);
      return query.List<CostCenterVO>();
    }     
    
    /// <summary>
    /// Code is compared as text, so code 10 sorts before code 9. Returns null when the kind has no
    /// cost centers.
    /// </summary>
    public CostCenterVO GetFirstCostCenter(CostCenterVO.ObjectKinds objectKind)
    {
      return Session.Query<CostCenterVO>().Where(o => o.ObjectKind == objectKind).OrderBy(x=> x.Code).FirstOrDefault();
    }

    /// <summary>
    /// Matches on number and kind. With no ordering, which row comes first among several matches
    /// isn't fixed.
    /// </summary>
    public CostCenterVO GetCostCenterByNumber(int number, CostCenterVO.ObjectKinds objectKind)
    {
      return Session.Query<CostCenterVO>().Where(x => x.Number == number && x.ObjectKind == objectKind).FirstOrDefault();
    }

    public CostCenterVO GetCostCenterByCode(string code, CostCenterVO.ObjectKinds objectKind)
    {
      return Session.Query<CostCenterVO>().Where(x => x.Code == code && x.ObjectKind == objectKind).FirstOrDefault();
    }

    /// <summary>
    /// Mirror of GetFirstCostCenter: the highest code in text order, or null.
    /// </summary>
    public CostCenterVO GetLastCostCenter(CostCenterVO.ObjectKinds objectKind)
    {
      return Session.Query<CostCenterVO>().Where(o => o.ObjectKind == objectKind).OrderByDescending(x => x.Code).FirstOrDefault();
    }

    /// <summary>
    /// The entity itself is bound as the parent parameter, so the match is on its identity. Returns
    /// true when at least one row names it as parent.
    /// </summary>
    public Boolean CheckChildren(CostCenterVO costCenter)
    {
      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co
			WHERE
            co.Parent =:id
			");
      query.SetParameter<CostCenterVO>("id", costCenter);
      query.SetCacheable(true);
      if (query.List<CostCenterVO>().Count > 0)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Next free number across all cost centers, regardless of kind or parent. It is the highest
    /// number plus one, so 41 gives 42, or 1 when the table is empty.
    /// </summary>
    public int GetLastNumber()
    {
      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co
			Order BY co.Number DESC
			");
      query.SetMaxResults(1);
      CostCenterVO vo = query.UniqueResult<CostCenterVO>();
      if (vo == null)
      {
        return 1;
      }
      return vo.Number + 1;
    }
    /// <summary>
    /// Returns the Sub nodes of a kind with a new blank CostCenterVO inserted at index 0. The list
    /// is therefore never empty, and its Count is one more than the number of matches.
    /// </summary>
    public IList<CostCenterVO> GetCostCenterAll(CostCenterVO.ObjectKinds objectKind)
    {
      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co
			WHERE co.Type =:type
            AND co.ObjectKind = :objectKind
			");
      query.SetParameter<CostCenterVO.NodeTypes>("type", CostCenterVO.NodeTypes.Sub);
      query.SetParameter<CostCenterVO.ObjectKinds>("objectKind", objectKind);
      query.SetCacheable(true);
      IList<CostCenterVO> list = query.List<CostCenterVO>();
      list.Insert(0, new CostCenterVO());
      return list;
    }

    /// <summary>
    /// Collects the ids of Sub cost centers whose parent is in mainIds. Only direct children are
    /// returned, not deeper descendants.
    /// </summary>
    public List<Guid> GetCostCenterByParent(IList<Guid> mainIds) 
    {
      IList<Guid> ids = new List<Guid>();

      // An empty id list returns an empty list at once, without running the IN query.
      if (mainIds.Count == 0)
      {
        return ids.ToList<Guid>();
      }
      IQuery query = Session.CreateQuery(@"
			SELECT co.Id
			FROM CostCenterVO as co
			LEFT JOIN co.Parent parent
			WHERE  co.Parent.Id IN (:mainIds)
			AND co.Type =:type
			");
      query.SetParameter<CostCenterVO.NodeTypes>("type", CostCenterVO.NodeTypes.Sub);
      query.SetParameterList("mainIds", mainIds);
      query.SetCacheable(true);
      ids = query.List<Guid>();

      return ids.ToList<Guid>();
    }


    /// <summary>
    /// Returns the cost centers of a node type whose code is in the given list. Codes not found in
    /// the table simply add nothing.
    /// </summary>
    public IList<CostCenterVO> GetBy(CostCenterVO.NodeTypes nodeType, System.Collections.Generic.List<string> costCenterCodes)
    {
      IQuery query = Session.CreateQuery(@"
			FROM CostCenterVO as co

			WHERE co.Type =:nodeType
			AND co.Code IN (:code)
			");
      query.SetParameter<CostCenterVO.NodeTypes>("nodeType", nodeType);
      query.SetParameterList("code", costCenterCodes);
      query.SetCacheable(true);
      return query.List<CostCenterVO>();
    }   
  }
}
