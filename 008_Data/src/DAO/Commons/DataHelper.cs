using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using Data.VO.Resources;
using Data.VO.Store;

namespace Data.DAO.Commons
{
    /// <summary>
    /// Shared helpers of the data layer: enum descriptions from the resource keys on their
    /// members, the invoice types offered in filters and the barcode format length.
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// Number of leading characters of a scanned barcode that identify the item when the item
        /// uses a barcode format (the rest carries weight or price).
        /// </summary>
        public static long BarcodeFormatLength { get; set; } = 7;

        /// <summary>
        /// Every invoice type, in declaration order.
        /// </summary>
        public static IList<InvoiceVO.InvoiceTypes> InvoiceTypeList
        {
            get { return Enum.GetValues(typeof(InvoiceVO.InvoiceTypes)).Cast<InvoiceVO.InvoiceTypes>().ToList(); }
        }

        /// <summary>
        /// The description of an enum value: the text of its DescriptionResourceKey in the enum's
        /// DescriptionResourceClass, else the member name. Null gives an empty string.
        /// </summary>
        public static string GetDescriptionResource(this Enum value)
        {
            if (value == null)
                return string.Empty;

            Type enumType = value.GetType();
            string name = Enum.GetName(enumType, value);
            if (name == null)
                return value.ToString();

            FieldInfo field = enumType.GetField(name, BindingFlags.Public | BindingFlags.Static);
            DescriptionResourceKeyAttribute keyAttribute = field?.GetCustomAttribute<DescriptionResourceKeyAttribute>();
            if (keyAttribute == null)
                return name;

            DescriptionResourceClassAttribute classAttribute = enumType.GetCustomAttribute<DescriptionResourceClassAttribute>();
            Type resourceClass = classAttribute != null ? classAttribute.ResourceClass : typeof(LocalResources);
            ResourceManager resourceManager = resourceClass
                .GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)?
                .GetValue(null) as ResourceManager;

            string text = resourceManager?.GetString(keyAttribute.ResourceKey, LocalResources.Culture);
            return string.IsNullOrEmpty(text) ? name : text;
        }
    }
}
