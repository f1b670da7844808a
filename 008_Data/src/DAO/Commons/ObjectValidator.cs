using NHibernate.Proxy;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Data.DAO.Commons
{
    public class ObjectValidator
    {
        // Define the minimum and maximum allowed date values for SQL Server
        private static DateTime MinSqlDateTime = new DateTime(1753, 1, 1);
        private static DateTime MaxSqlDateTime = new DateTime(9999, 12, 31);

        /// <summary>
        /// Only reacts to SQL Server's out-of-range datetime message; any other exception gives an
        /// empty string.
        /// </summary>
        public static string ValidateDates(Exception ex, object obj)
        {
            string sqlServerDatetime = "Must be between 1/1/1753";
            if (ex.Message != null && ex.Message.Contains(sqlServerDatetime))
            {
                return ValidateObjectDates(obj, obj.GetType().Name);
            }
            return string.Empty;
        }

        // Recursive method to validate the dates of an object and its child objects
        private static string ValidateObjectDates(object obj, string path)
        {
            // If the object is null, or if it's an uninitialized NHibernate proxy,
            // return an empty string as there's nothing to validate.
            if (obj == null || IsNHibernateProxyUninitialized(obj))
                return string.Empty;

            // Get the type of the object
            Type objType = obj.GetType();

            // Validate date properties
            foreach (PropertyInfo propertyInfo in objType.GetProperties())
            {
                string result = ValidatePropertyOrField(obj, propertyInfo.PropertyType, propertyInfo.GetValue(obj), propertyInfo.Name, path);
                if (!string.IsNullOrEmpty(result))
                    return result;
            }

            // Validate date fields
            foreach (FieldInfo fieldInfo in objType.GetFields())
            {
                string result = ValidatePropertyOrField(obj, fieldInfo.FieldType, fieldInfo.GetValue(obj), fieldInfo.Name, path);
                if (!string.IsNullOrEmpty(result))
                    return result;
            }

            return string.Empty;
        }

        // Method to validate a date property or field value
        private static string ValidatePropertyOrField(object parentObj, Type memberType, object memberValue, string memberName, string path)
        {

            // Builds a dotted path such as "OrderVO.Customer.Items[2].Date" for the message.
            string propertyPath = path + "." + memberName;

            // Check for date property or field
            if (memberType == typeof(DateTime) || memberType == typeof(DateTime?))
            {
                DateTime? dateValue = memberValue as DateTime?;
                // Only the lower bound is checked; a default DateTime (year 1) fails here.
                if (dateValue.HasValue && dateValue.Value < MinSqlDateTime)
                {
                    return $"Property/Field {propertyPath} has a date value ({dateValue.Value}) less than the minimum allowed date ({MinSqlDateTime}).";
                }
            }
            else if (memberType.IsClass && memberType != typeof(string) && !typeof(IEnumerable).IsAssignableFrom(memberType))
            {
                // If the member is a nested object (class but not a string), recursively validate the nested object
                return ValidateObjectDates(memberValue, propertyPath);
            }
            else if (typeof(IEnumerable).IsAssignableFrom(memberType) && memberType != typeof(string))
            {
                // If the member is a collection (but not a string), validate each element in the collection
                IEnumerable collection = memberValue as IEnumerable;
                if (collection != null)
                {
                    int index = 0;
                    List<string> validationErrors = new List<string>();
                    foreach (var item in collection)
                    {
                        string result = ValidateObjectDates(item, $"{propertyPath}[{index}]");
                        if (!string.IsNullOrEmpty(result))
                        {
                            validationErrors.Add(result);
                        }
                        index++;
                    }
                    // Unlike properties, collection elements are all checked and their errors
                    // joined by newlines.
                    return string.Join("\n", validationErrors);
                }
            }

            return string.Empty;
        }


        // Method to check if an NHibernate proxy is uninitialized
        private static bool IsNHibernateProxyUninitialized(object obj)
        {
            // Any proxy that is an EntityBase is treated as not loaded and skipped, so its dates
            // go unchecked.
            if (obj is INHibernateProxy)
            {
                return (obj is EntityBase);
            }
            return false;
        }
    }
}
