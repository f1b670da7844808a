namespace AccountsProj.PointOfSale
{
    /// <summary>
    /// The touch-screen point of sale: the point-of-sale screen opened for an invoice property
    /// marked IsTouchScreen, under its own form name so that a single window can be enforced
    /// by name.
    /// </summary>
    public class frmPointOfSaleTouch : frmPointOfSale
    {
        public frmPointOfSaleTouch()
        {
            this.Name = "frmPointOfSaleTouch";
        }
    }
}
