/*
 * Acts as an NHibernate interceptor. Saves of invoices, orders and vouchers record their id in a
 * static field, and flushing a changed account whose Code is below 1 throws, which stops the
 * flush.
 */
using Data.VO.Accounts;
using Data.VO.Store;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Engine;
using NHibernate.Event;
using NHibernate.Linq;
using NHibernate.Type;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace Data.DAO.Commons.NHListener
{
    public class AuditableListener : EmptyInterceptor
    {
        /// <summary>
        /// One value shared by every instance and thread. It holds the id of the latest invoice,
        /// order or voucher passed to OnSave and is overwritten on each such save.
        /// </summary>
        public static Guid entityId;
        public void OnMerge(MergeEvent mergeEvent)
        {
            if (mergeEvent.Original != null)
            {
                var currentVo = (EntityBase)(mergeEvent.Original);
            }
        }
        public void OnMerge(MergeEvent @event, IDictionary copiedAlready)
        {
        }
        /// <summary>
        /// The id is cast to Guid, so these three entity types must have Guid keys. Returning false
        /// tells NHibernate the state array was not changed.
        /// </summary>
        public override bool OnSave(object entity, object id, object[] state, string[] propertyNames, IType[] types)
        {
            if (entity is InvoiceVO || entity is OrderVO || entity is VoucherVO)
                entityId = (Guid)id;
            return false;
        }
        public override bool OnFlushDirty(object entity, object id, object[] currentState, object[] previousState, string[] propertyNames, IType[] types)
        {
            if (entity is AccountVO account && account.Code < 1)
            {
                throw new Exception("account Code musr be greater than zero");
            }
            return false;
        }
        public void OnSaveOrUpdate(SaveOrUpdateEvent @event)
        {
        }
        public Task OnSaveOrUpdateAsync(SaveOrUpdateEvent @event, CancellationToken cancellationToken)
        {
            return null;
        }
    }
    public static class ConfigurationExtensions
    {
        public static Configuration RegisterDisableAutoDirtyCheckListeners(this Configuration configuration)
        {
            var eventListeners = configuration.EventListeners;
            new AuditableListener();

            return configuration;
        }
    }
}
