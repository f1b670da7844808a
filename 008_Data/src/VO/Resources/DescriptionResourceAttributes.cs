using System;

namespace Data.VO.Resources
{
    /// <summary>
    /// Names the resource class (a generated accessor with a static ResourceManager, such as
    /// LocalResources) that holds the descriptions of an enum's members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DescriptionResourceClassAttribute : Attribute
    {
        public DescriptionResourceClassAttribute(Type resourceClass)
        {
            ResourceClass = resourceClass;
        }

        public Type ResourceClass { get; }
    }

    /// <summary>
    /// The key, in the enum's resource class, of the description of one member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class DescriptionResourceKeyAttribute : Attribute
    {
        public DescriptionResourceKeyAttribute(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public string ResourceKey { get; }
    }
}
