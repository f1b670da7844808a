/*
 * Audited entity for one serial-numbered unit of an item. It records the invoice item it came in
 * on and, optionally, the one it went out on. Its prices come from those invoice items when they
 * are present, which also decides the profit. LocalName shows the serial number, and Statuses
 * gives the filter choices of all, available only and sold.
 */
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Store
{
    [Audited]
    public class ItemSerialNumberVO : AppBaseEntity
    {
        decimal _itemPurchasePrice;
        decimal _itemSalePrice;

        /// <summary>
        /// The getter always returns SerialNumber; a value set is passed to the base but not read
        /// back here.
        /// </summary>
        public override string LocalName
        {
            get
            {
                return SerialNumber;
            }
            set
            {
                base.LocalName = value;
            }
        }

        public virtual string SerialNumber { get; set; }

        public virtual decimal ItemPurchasePrice
        {
            get
            {
                // A linked incoming invoice item overrides any stored purchase price.
                if (InvoiceItemIn != null)
                {
                    return InvoiceItemIn.ItemPrice;
                }
                else
                {
                    return _itemPurchasePrice;
                }
            }
            set
            {
                _itemPurchasePrice = value;
            }
        }

        public virtual decimal ItemSalePrice
        {
            get
            {
                // Without an outgoing invoice item, the stored sale price is used, which may still
                // be 0.
                if (InvoiceItemOut != null)
                {
                    return InvoiceItemOut.ItemPrice;
                }
                else
                {
                    return _itemSalePrice;
                }
            }
            set
            {
                _itemSalePrice = value;
            }
        }

        public virtual decimal ItemProfit
        {
            get
            {
                // A purchase of 40 with a sale of 55 gives 15; an unsold unit whose sale field is
                // 0 gives -40.
                return ItemSalePrice - ItemPurchasePrice;
            }
        }

        public virtual string Note { get; set; }

        public virtual string Reference { get; set; }
        /// <summary>
        /// The default is the time the object is built, and loading from the database then
        /// overwrites it with the stored value.
        /// </summary>
        public virtual DateTime ManufacturingDate { get;  set; }=DateTime.Now;
        #region Refrances
        public virtual ItemVO Item { get; set; }

        public virtual InvoiceItemVO InvoiceItemIn { get; set; }

        public virtual ItemAttributeVO ItemColorIn { get; set; }

        public virtual ItemAttributeVO ItemSizeIn { get; set; }

        public virtual InvoiceItemVO InvoiceItemOut { get; set; }




        #endregion
        /// <summary>
        /// Each name's text comes from the LocalResources key in its attribute; All reuses the key
        /// from TemplateVO.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            /// <summary>
            ///     الكل
            /// </summary>
            [DescriptionResourceKey("TemplateVO_Kinds_All")]
            All,

            /// <summary>
            ///     باقي فقط
            /// </summary>
            [DescriptionResourceKey("ItemSerialNumberVO_Statuses_AvailableOnly")]
            AvailableOnly,

            /// <summary>
            ///     مباع
            /// </summary>
            [DescriptionResourceKey("ItemSerialNumberVO_Statuses_Sold")]
            Sold
        }
    }
}
