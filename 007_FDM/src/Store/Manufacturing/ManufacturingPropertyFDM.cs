namespace FDM.Store.Manufacturing
{
    using Business.Store.Manufacturing;
    using Data.VO.Store.Manufacturing;

    /// <summary>
    /// Manufacturing property FDM
    /// </summary>
    public class ManufacturingPropertyFDM : FDMBase
    {
        /// <summary>
        /// Gets the manufacturing property by id
        /// </summary>
        /// <param name="mpId">Id of manufacturing property</param>
        /// <returns>ManufacturingProperty object</returns>
        public ManufacturingPropertyVO GetManufacturingPropertyBy(System.Guid mpId)
        {
            // Unlike the other members, this reads straight from the data layer and skips the
            // business object.
            var dao = new Data.DAO.Store.Manufacturing.ManufacturingPropertyDAO();
            return dao.GetManufacturingPropertyBy(mpId);
        }

        /// <summary>
        /// Get a new manufacturing property
        /// </summary>
        /// <returns>A new manufacturing property</returns>
        public ManufacturingPropertyVO GetNew()
        {
            // Defaults for a new record come from the business layer, not from this class.
            return new ManufacturingPropertyBE().GetNew();
        }

        /// <summary>
        /// Persist manufacturing property
        /// </summary>
        /// <param name="manufacturingProperty">Manufacturing property</param>
        /// <returns>Status</returns>
        public string Persist(ManufacturingPropertyVO manufacturingProperty)
        {
            // Saving goes through the business layer, which returns a status string instead of
            // throwing for the caller to read.
            return new ManufacturingPropertyBE().Persist(manufacturingProperty);
        }
    }
}
