/*
 * Queries and saves company license records through the license session supplied by
 * CompanyRepositoryBase. getBy builds its HQL from optional clauses, and getLicenseInfo returns
 * the newest license for a device. Persist and Delete each run one write inside a transaction and
 * return a message string instead of throwing.
 */
using Data.VO.License;
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace Data.DAO.License
{
    public class CompanyLicenseDAO : CompanyRepositoryBase
    {
        /// <summary>
        /// Filters by CreatedDate, inclusive at both ends, then optionally by approval state and by
        /// device.
        /// </summary>
        public IList<CompanyLicenseVO> getBy(string deviceId,
            DateTime fromDate, DateTime toDate, CompanyLicenseVO.ApprovedStatuses approvedStatus)
        {
            String deviceIdQuery = @"AND comp.DeviceId = :deviceId";
            if (string.IsNullOrEmpty(deviceId))
            {
                deviceIdQuery = string.Empty;
            }

            // The approval value maps to a clause: Pending gives IsApproved = 0, ALL drops the
            // clause, and any other value keeps IsApproved = 1.
            string approvedStatusQuery = "AND comp.IsApproved = 1";
            if (approvedStatus == Data.VO.License.CompanyLicenseVO.ApprovedStatuses.Pending)
            {
                approvedStatusQuery = "AND comp.IsApproved = 0";
            }
            else if (approvedStatus == Data.VO.License.CompanyLicenseVO.ApprovedStatuses.ALL)
            {
                approvedStatusQuery = string.Empty;
            }

            var query = Session.CreateQuery(@"
			FROM CompanyLicenseVO as comp
			WHERE
            (comp.CreatedDate BETWEEN :fromDate AND :toDate)
            " + approvedStatusQuery + @"
            " + deviceIdQuery + @"
			").SetParameter("fromDate", fromDate)
             .SetParameter("toDate", toDate);
            // Bound under the same test that kept the device clause, so the parameter is set only
            // when the text uses it.
            if (!string.IsNullOrEmpty(deviceId))
            {
                query.SetParameter("deviceId", deviceId);
            }
            return query.List<CompanyLicenseVO>();
        }

        /// <summary>
        /// Returns the newest record by CreatedDate for the device, or null if there is none;
        /// FutureValue().Value runs the query at this point, and the result may come from the query
        /// cache.
        /// </summary>
        public CompanyLicenseVO getLicenseInfo(string deviceId)
        {
            return Session.QueryOver<CompanyLicenseVO>().Where(o => o.DeviceId == deviceId)
                      .OrderBy(o => o.CreatedDate).Desc
                      .Take(1)
                      .Cacheable().FutureValue().Value;
        }

        /// <summary>
        /// Clears IsOnHold before saving, so a license persisted here is stored as not on hold. On
        /// success it returns a saved message in Arabic or English, chosen by
        /// AppBaseEntity.RightToLeft; on any exception it returns the exception's message, so
        /// callers must read the text to tell success from failure.
        /// </summary>
        public string Persist(CompanyLicenseVO entity)
        {
            StringBuilder retMSG = new StringBuilder();
            try
            {
                using (var session = Session)
                {
                    using (var transaction = session.BeginTransaction(IsolationLevel.ReadCommitted))
                    {
                        session.BeginTransaction();
                        entity.IsOnHold = false;
                        session.SaveOrUpdate(entity);

                        session.Transaction.Commit();
                        session.Flush();
                        session.Clear();
                    }
                }
                retMSG.Append(AppBaseEntity.RightToLeft ? entity.Name + "\n" + " تم الحفظ بنجاح" : entity.Name + " was Saved successfully");
                return retMSG.ToString();
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
            finally
            {
                Session.Dispose();
            }
        }

        /// <summary>
        /// Follows the same flow as Persist but removes the entity, and likewise returns either a
        /// localized message or the exception's message.
        /// </summary>
        public string Delete(CompanyLicenseVO entity)
        {
            StringBuilder retMSG = new StringBuilder();
            try
            {
                using (var session = Session)
                {
                    using (var transaction = session.BeginTransaction(IsolationLevel.ReadCommitted))
                    {
                        session.BeginTransaction();
                        entity.IsOnHold = false;
                        session.Delete(entity);

                        session.Transaction.Commit();
                        session.Flush();
                        session.Clear();
                    }
                }
                retMSG.Append(AppBaseEntity.RightToLeft ? entity.Name + "\n" + " تم الحفظ بنجاح" : entity.Name + " was Saved successfully");
                return retMSG.ToString();
            }
            catch (Exception exception)
            {
                return exception.Message;
            }
            finally
            {
                Session.Dispose();
            }
        }
    }
}
