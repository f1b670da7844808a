// Stand-in for NHibernate.Envers (NHibernate.Envers.Configuration.Fluent): the fluent auditing
// configuration namespace that the mapping files import.
using System;
using System.Collections.Generic;

namespace NHibernate.Envers.Configuration.Fluent
{
    /// <summary>
    /// Collects the entity types to audit.
    /// </summary>
    public class FluentConfiguration
    {
        private readonly List<System.Type> _audited = new List<System.Type>();

        public IEnumerable<System.Type> AuditedTypes
        {
            get { return _audited; }
        }

        public FluentConfiguration Audit(System.Type entity)
        {
            _audited.Add(entity);
            return this;
        }
    }
}
