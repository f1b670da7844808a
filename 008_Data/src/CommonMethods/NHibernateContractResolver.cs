using System;
using Newtonsoft.Json.Serialization;
using NHibernate.Proxy;

namespace Data.CommonMethods
{
    /// <summary>
    /// Json.NET contract resolver that writes NHibernate proxies as the entity class they stand
    /// for, so a lazy entity serializes with its own properties instead of the proxy's.
    /// </summary>
    public class NHibernateContractResolver : DefaultContractResolver
    {
        protected override JsonContract CreateContract(Type objectType)
        {
            if (typeof(INHibernateProxy).IsAssignableFrom(objectType) && objectType.BaseType != null)
            {
                return base.CreateContract(objectType.BaseType);
            }
            return base.CreateContract(objectType);
        }
    }
}
