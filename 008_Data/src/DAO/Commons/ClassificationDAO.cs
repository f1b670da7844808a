/*
 * Looks up ClassificationVO records through the inherited Session, filtering by ClassificationType
 * and by NodeType, whose values come from AccountVO.NodeTypes. Text searches wrap the term in %
 * for a contains match over the name and code columns. isCodeExist and GetLastCode support saving:
 * the first checks that a code is unique within a classification type, and the second returns the
 * highest code so a caller can derive the next one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate.Criterion;
using NHibernate;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Accounts;
using Data.VO.Reports;

namespace Data.DAO.Commons
{
    public class ClassificationDAO : RepositoryBase
    {

        #region Methods

        /// <summary>
        /// Search about one or more words in LocalName or EnglishName or Code
        /// </summary>
        public IList<ClassificationVO> GetAllBy(string code, ClassificationVO.ClassificationTypes classificationType)
        {
            // An empty code becomes "%%", which matches every non-null value, so all
            // classifications of that type are returned.
            return Session.CreateQuery(@"
		   FROM ClassificationVO as classification
		   WHERE
           classification.ClassificationType =:classificationType
            AND
            (
                classification.LocalName LIKE :code
			    OR classification.EnglishName LIKE :code
			    OR classification.Code LIKE :code
            )
		   ")
            .SetParameter<ClassificationVO.ClassificationTypes>("classificationType", classificationType)
            .SetParameter<string>("code", "%" + code + "%")
            .SetCacheable(true)
            .List<ClassificationVO>();
        }

        public IList<ClassificationVO> GetAllBy()
        {
            // There is no type filter here: this returns every Sub-node classification across all
            // classification types.
            return Session.CreateQuery(@"
		    FROM ClassificationVO as classification
            WHERE
            classification.NodeType =:nodeType
		   ")
           .SetCacheable(true)
              .SetParameter<AccountVO.NodeTypes>("nodeType", AccountVO.NodeTypes.Sub)
            .List<ClassificationVO>();
        }

        public IList<ClassificationVO> GetClassificationBy(string code, ClassificationVO.ClassificationTypes classificationType, AccountVO.NodeTypes nodeType)
        {
            // Works like GetAllBy(code, type) but is also restricted to one node type, for example
            // only Sub nodes.
            return Session.CreateQuery(@"
		   FROM ClassificationVO as classification
		   WHERE
           classification.ClassificationType =:classificationType
            AND classification.NodeType =:nodeType
            AND
            (
                classification.LocalName LIKE :code
			    OR classification.EnglishName LIKE :code
			    OR classification.Code LIKE :code
            )
		   ")
            .SetParameter<ClassificationVO.ClassificationTypes>("classificationType", classificationType)
            .SetParameter<AccountVO.NodeTypes>("nodeType", nodeType)
            .SetParameter<string>("code", "%" + code + "%")
            .SetCacheable(true)
            .List<ClassificationVO>();
        }

        public ClassificationVO GetBy(Guid classificationId)
        {
            // Returns null when no row has this id.
            return Session.CreateQuery(@"
		   FROM ClassificationVO as classification
		   WHERE
           classification.Id =:classificationId
		   ")
            .SetParameter<Guid>("classificationId", classificationId)
            .SetCacheable(true)
            .UniqueResult<ClassificationVO>();
        }

        public bool isCodeExist(ClassificationVO classification)
        {
            // Counts other rows with the same Code in the same ClassificationType. Excluding the
            // record's own Id means re-saving an unchanged record is not a clash, while a new
            // record's Id matches nothing.
            long result = Session.CreateQuery(@"
			SELECT COUNT(*) FROM ClassificationVO as classification

            WHERE classification.Code= :code
            AND classification.ClassificationType= :classificationType
            AND classification.Id <> :classificationId
			")
            .SetParameter<string>("code", classification.Code)
            .SetParameter<ClassificationVO.ClassificationTypes>("classificationType", classification.ClassificationType)
            .SetParameter<Guid>("classificationId", classification.Id)
            .SetReadOnly(true)
            .UniqueResult<long>();
            if (result == 0)
            {
                return false;
            }
            return true;
        }


        public string GetLastCode(ClassificationVO.ClassificationTypes classificationType)
        {
            // MAX on a string column compares as text, so "9" ranks above "10". It returns null
            // when the type has no classifications.
            return Session.CreateQuery(@"
			SELECT MAX (classification.Code) FROM ClassificationVO as classification
            WHERE
            classification.ClassificationType= :classificationType
			")
            .SetMaxResults(1)
            .SetParameter<ClassificationVO.ClassificationTypes>("classificationType", classificationType)
            .SetReadOnly(true)
            .UniqueResult<string>();
        }


        #endregion

    }

}
