using System.Reflection;

namespace AppServer.AppCode
{
    /// <summary>
    /// The public properties of an entity, whose names are the [Name] markers a message template
    /// may hold.
    /// </summary>
    public static class Reflector2
    {
        /// <summary>
        /// The public instance properties of obj's type; none for a null obj.
        /// </summary>
        public static PropertyInfo[] GetProperties(object obj)
        {
            if (obj == null) return new PropertyInfo[0];
            return obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
