/*
 * Loads ControlDetailsVO rows whose parent control's FormID contains the given text, optionally
 * narrowed to one PropertyId.
 */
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
    public class ControlDAO : RepositoryBase
    {

        #region Methods

        public IList<ControlDetailsVO> GetByFormID(string formID,string propertyID=null)
        {
            // A null propertyID sets noPropertyId to 1, so every property matches; "" is bound
            // only because the parameter needs a value. Any other value, including "", must match
            // PropertyId exactly.
            return Session.CreateQuery(@"
			FROM ControlDetailsVO as controlDetail
			WHERE
            controlDetail.ControlParent.FormID LIKE :formID
            AND (controlDetail.ControlParent.PropertyId=:propertyId OR 1=:noPropertyId)
			")
           .SetParameter<string>("formID","%" + formID + "%")
           .SetParameter<string>("propertyId", propertyID!=null? propertyID:"")
           .SetParameter<int>("noPropertyId", propertyID != null ? 0 : 1)
                    .SetCacheable(true)
                    .List<ControlDetailsVO>();
        }

        
        #endregion
    }

}
