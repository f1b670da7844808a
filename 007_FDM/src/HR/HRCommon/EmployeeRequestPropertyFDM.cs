namespace FDM.HR.HRCommon
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Business.Commons;
    using Business.HR.HRCommon;
    using Data;
    using Data.DAO;
    using Data.DAO.HR.HRCommon;
    using Data.VO.HR;
    using Data.VO.HR.HRCommon;

    /// <summary>
    /// EmployeeRequestPropertyFDM
    /// </summary>
    public class EmployeeRequestPropertyFDM
    {
        /// <summary>
        /// convert image ico to an array
        /// </summary>
        /// <param name="image">instance of image</param>
        /// <returns>array of bytes</returns>
        public byte[] ConvertImageIcoToArray(Image image)
        {
            // Conversion is delegated to the shared image handler, so every screen stores icons in
            // the same byte format.
            return new ImageHandlerBE().ConvertImageIcoToArray(image);
        }

        /// <summary>
        /// delete an employee request property
        /// </summary>
        /// <param name="employeeRequestProperty">instance of employee request property</param>
        /// <returns>message</returns>
        public string Delete(EmployeeRequestPropertyVO employeeRequestProperty)
        {
            // The cast picks the Delete defined on RepositoryBase, so any Delete declared on the
            // DAO itself is not used.
            return ((RepositoryBase)new EmployeeRequestPropertyDAO()).Delete(employeeRequestProperty);
        }

        /// <summary>
        /// gets employee request property by id
        /// </summary>
        /// <param name="empReqPropertyID">ID of employee request property</param>
        /// <returns>instance of employee request property</returns>
        public EmployeeRequestPropertyVO GetEmployeeRequestPropertyByID(Guid empReqPropertyID)
        {
            // Reads straight from the data layer with no business rules applied.
            return new EmployeeRequestPropertyDAO().GetEmployeeRequestPropertyByID(empReqPropertyID);
        }

        /// <summary>
        /// gets a new instance of EmployeeRequestProperty
        /// </summary>
        /// <param name="staticControls">static controls</param>
        /// <returns>instance of  EmployeeRequestProperty</returns>
        public EmployeeRequestPropertyVO GetNewEmployeeRequestProperty(ref IList<StaticControl> staticControls)
        {
            // The list is passed by reference, so the business layer may replace the caller's list
            // as well as change its items.
            return new EmployeeRequestPropertyBE().GetNewEmployeeRequestProperty(ref staticControls);
        }

        /// <summary>
        /// gets employee request property by name
        /// </summary>
        /// <param name="name">the name of employee request property</param>
        /// <returns>collection of employee request properties</returns>
        public IList<EmployeeRequestPropertyVO> GetPropertyBy(string name)
        {
            // The match is done by the business layer; the result is a collection, so several
            // properties may share the name.
            return new EmployeeRequestPropertyBE().GetPropertyBy(name);
        }

        /// <summary>
        /// save an employee request property in data base
        /// </summary>
        /// <param name="property">instance of property</param>
        /// <returns>message</returns>
        public string Persist(EmployeeRequestPropertyVO property)
        {
            // Saving goes through the business layer so its checks run before the data layer is
            // reached.
            return new EmployeeRequestPropertyBE().Persist(property);
        }
    }
}
