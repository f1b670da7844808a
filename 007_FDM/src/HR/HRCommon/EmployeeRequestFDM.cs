namespace FDM.HR.HRCommon
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Business.HR.HRCommon;
    using Data;
    using Data.DAO;
    using Data.DAO.HR.HRCommon;
    using Data.VO.Commons;
    using Data.VO.HR;
    using Data.VO.HR.HRCommon;

    /// <summary>
    /// EmployeeRequestFDM
    /// </summary>
    public class EmployeeRequestFDM
    {
        /// <summary>
        /// Search class for Employee Request
        /// </summary>
        public class Search : BaseFromToSearch
        {
            /// <summary>
            /// gets or sets the from number of request numbers
            /// </summary>
            public int FromNumber { get; set; }

            /// <summary>
            /// gets or sets the to number of request numbers
            /// </summary>
            public int ToNumber { get; set; }

            /// <summary>
            /// gets or sets the Name requests
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// gets or sets the SpecialNumber requests
            /// </summary>
            public string SpecialNumber { get; set; }

            /// <summary>
            /// gets or sets the Description requests
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// gets or sets the Note requests
            /// </summary>
            public string Note { get; set; }

            /// <summary>
            /// gets or sets the status of requests
            /// </summary>
            public EmployeeRequestVO.Statuses? Status { get; set; }

            /// <summary>
            /// gets or sets the branch of requests
            /// </summary>
            public BranchVO Branch { get; set; }

            /// <summary>
            /// gets or sets the department of requests
            /// </summary>
            public HRDictionaryVO Department { get; set; }

            /// <summary>
            /// gets or set the employee of requests
            /// </summary>
            public EmployeeVO Employee { get; set; }

            /// <summary>
            /// gets or sets the request property
            /// </summary>
            public EmployeeRequestPropertyVO Property { get; set; }
        }

        /// <summary>
        /// delete an employee request
        /// </summary>
        /// <param name="employeeRequest">instance of employee request</param>
        /// <returns>message</returns>
        public string Delete(EmployeeRequestVO employeeRequest)
        {
            // The cast picks the Delete defined on RepositoryBase, so any Delete declared on the
            // DAO itself is not used; the result message is returned as is.
            return ((RepositoryBase)new EmployeeRequestDAO()).Delete(employeeRequest);
        }

        /// <summary>
        /// gets all employee requests
        /// </summary>
        /// <param name="search">instance of search class</param>
        /// <returns>list of employee requests</returns>
        public IList<EmployeeRequestVO> GetEmployeeRequestBy(Search search)
        {
            // Every filter is passed by position, so the order here must match the business
            // method's parameters exactly. From, To and Code come from BaseFromToSearch. Null
            // reference filters and a null Status are passed on untouched; how they narrow the
            // search is left to the business layer.
            return new EmployeeRequestBE().GetEmployeeRequestBy(
                                search.From,
                                search.To,
                                search.Name,
                                search.Code,
                                search.FromNumber,
                                search.ToNumber,
                                search.SpecialNumber,
                                search.Description,
                                search.Note,
                                search.Status,
                                search.Branch,
                                search.Department,
                                search.Employee,
                                search.Property);
        }

        /// <summary>
        /// get all employee requests by data table
        /// </summary>
        /// <param name="search">instance of search class</param>
        /// <param name="dataTable">instance of data table</param>
        /// <returns>list of employee requests</returns>
        public DataTable GetEmployeeRequestBy(Search search, DataTable dataTable)
        {
            // Same filters in the same order as the list overload, with the caller's table
            // appended last so results fill that table and it is returned.
            return new EmployeeRequestBE().GetEmployeeRequestBy(
                                search.From,
                                search.To,
                                search.Name,
                                search.Code,
                                search.FromNumber,
                                search.ToNumber,
                                search.SpecialNumber,
                                search.Description,
                                search.Note,
                                search.Status,
                                search.Branch,
                                search.Department,
                                search.Employee,
                                search.Property,
                                dataTable);
        }

        /// <summary>
        /// gets employee request by id
        /// </summary>
        /// <param name="employeeRequestID">ID of employee request</param>
        /// <returns>instance of employee request</returns>
        public EmployeeRequestVO GetEmployeeRequestByID(Guid employeeRequestID)
        {
            // Goes through the business layer, unlike GetEmployeeRequestPropertyBy, which reads
            // the same request straight from the DAO.
            return new EmployeeRequestBE().GetEmployeeRequestByID(employeeRequestID);
        }

        /// <summary>
        /// gets a new instance of employee request
        /// </summary>
        /// <param name="property">instance of employee request property</param>
        /// <returns>instance of employee request</returns>
        public EmployeeRequestVO GetNewEmployeeRequest(EmployeeRequestPropertyVO property)
        {
            // The property decides what kind of request is created, so it should be set before the
            // new request is shown.
            return new EmployeeRequestBE().GetNewEmployeeRequest(property);
        }

        /// <summary>
        ///  save new EmployeeRequest in data base
        /// </summary>
        /// <param name="employeeRequest">The param is employeeRequest.</param>
        /// <returns>System.String.</returns>
        public string Persist(EmployeeRequestVO employeeRequest)
        {
            // Saving goes through the business layer so its checks run before the data layer is
            // reached.
            return new EmployeeRequestBE().Persist(employeeRequest);
        }

        /// <summary>
        /// gets employee request by id
        /// </summary>
        /// <param name="employeeRequestID">ID of employee request</param>
        /// <returns>instance of employee request</returns>
        public EmployeeRequestVO GetEmployeeRequestPropertyBy(Guid employeeRequestID)
        {
            // Despite the name, this returns an employee request by its ID from the data layer,
            // not a property.
            return new EmployeeRequestDAO().GetEmployeeRequestByID(employeeRequestID);
        }
    }
}
