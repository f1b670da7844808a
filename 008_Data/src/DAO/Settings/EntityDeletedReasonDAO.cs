/*
 * Looks up entity types for which deleting a record calls for a recorded reason, using the
 * EntityDeletedReasonVO table.
 */
using System;
using System.Collections.Generic;
using Data.VO.Settings;

namespace Data.DAO.Settings
{
    public class EntityDeletedReasonDAO : RepositoryBase
    {

        public IList<EntityDeletedReasonVO> GetEntityDeletedReasons()
        {
            return Session.CreateQuery(@"
			FROM EntityDeletedReasonVO as entityDeletedReason
			").SetCacheable(true).List<EntityDeletedReasonVO>();
        }

        /// <summary>
        /// Returns true when at least one active row matches the given name. A null name throws,
        /// because Replace is called on it.
        /// </summary>
        public bool IsEntityDeletedReason(string EntityName)
        {
            //When a proxy class is used in nh, it has Proxy appended to the name, need to check this.
            EntityName = EntityName.Replace("Proxy",""); 
            long Count = Session.CreateQuery(@"
            SELECT Count(Id) 
			FROM EntityDeletedReasonVO as entityDeletedReason
            where entityDeletedReason.EntityName = :entityName
            AND entityDeletedReason.IsActive = 1
			").SetParameter<string>("entityName", EntityName)
            .SetCacheable(true).UniqueResult<long>();

            if (Count > 0)
                return true;

            return false;
        }


    }
}
