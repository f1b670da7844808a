/*
 * Audited entity for one unit of an item. It has a barcode, a conversion rate, prices, quantities
 * and a size. Area is worked out from Shape, Height and Width each time it is read. The Unit link
 * points to an ItemAttributeVO.
 */
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    [Audited]
    public class ItemUnitVO : AppBaseEntity
    {
        /// <summary>
        /// The backing field for Area; the getter overwrites it for each of the six shapes, so a
        /// set value lasts only for an enum value outside them.
        /// </summary>
        decimal _area;
        public virtual string BarCode { get; set; }

        public virtual decimal ConversionRate { get; set; }
        
        public virtual decimal ForGiftQuantity { get; set; }

        public virtual decimal EntitleQuantity { get; set; }

        public virtual decimal SalePrice { get; set; }

        public virtual decimal PurchasePrice { get; set; }

        public virtual decimal Height { get; set; }

        public virtual decimal Width { get; set; }

        /// <summary>
        /// Circle, Ellipse and Parallelogram always give 0, whatever was set. Square and Rectangle
        /// give Height times Width: 2 by 3 gives 6. Triangle gives half of that, 3.
        /// </summary>
        public virtual decimal Area
        {
            get
            {
                if (Shape==Shapes.Circle)
                {
                    _area = 0;
                }
                else if (Shape == Shapes.Ellipse)
                {
                    _area = 0;
                }
                else if (Shape == Shapes.Parallelogram)
                {
                    _area = 0;
                }
                else if (Shape == Shapes.Square || Shape==Shapes.Rectangle)
                {
                    _area = Height * Width;
                }
                else if (Shape == Shapes.Triangle)
                {
                    _area = (Height * Width) / 2;
                }

                return _area;
            }
            set
            {
                _area = value;
            }
        }

        /// <summary>
        /// Square is the zero value, so a new unit computes Height times Width until Shape is
        /// changed.
        /// </summary>
        public virtual Shapes Shape { get; set; }

        public virtual ItemVO Item { get; set; }

        public virtual ItemAttributeVO Unit { get; set; }


        /// <summary>
        /// Each shape's display text comes from LocalResources through its key.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Shapes
        {
            /// <summary>
            ///    مربع
            /// </summary>
            [DescriptionResourceKey("ItemUnitVO_Shapes_Square")]
            Square,
            /// <summary>
            ///   مستطيل
            /// </summary>
            [DescriptionResourceKey("ItemUnitVO_Shapes_Rectangle")]
            Rectangle,
            /// <summary>
            ///    مثلث
            /// </summary>
            [DescriptionResourceKey("ItemUnitVO_Shapes_Triangle")]
            Triangle,

            /// <summary>
            ///   دائرة
            /// </summary>
            [DescriptionResourceKey("ItemUnitVO_Shapes_Circle")]
            Circle,

            /// <summary>
            ///   شكل بيضاوي
            /// </summary>
            [DescriptionResourceKey("ItemUnitVO_Shapes_Ellipse")]
            Ellipse,

            /// <summary>
            ///   متوازي اضلاع
            /// </summary>
            [DescriptionResourceKey("ItemUnitVO_Shapes_Parallelogram")]
            Parallelogram
        }

    }
}
