/*
 * Serves the employee document screens. New, imported, saved and deleted documents and
 * sub-document lookups go through DocumentBE, while single documents and lists by code come from
 * DocumentDAO. Each call builds a fresh instance. Searching is done by GetBy, which unpacks the
 * Search filter into one BE call. The report search reuses GetBy, so the two return the same rows
 * for the same filter.
 */
using Business.HR.HRCommon;
using Data;
using Data.DAO.HR.HRCommon;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using System;
using System.Collections.Generic;

namespace FDM.HR.HRCommon
{
    public class DocumentFDM: FDMBase
    {
        /// <summary>
        /// Every field declared here reaches the BE along with the inherited Code, From and To.
        /// DocumentType starts at Guid.Empty and Status at null unless they are set.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public UserVO User { get; set; }

            public DocumentVO.Statuses? Status { get; set; }
            public EmployeeVO Employee { get; set; }
            public Guid DocumentType { get; set; } = Guid.Empty;
            public DocumentVO Parent { get; set; }
            public string Note { get; set; }
            public DocumentVO.Kinds Kind { get; set; }
            public bool IsIssueDate { get; set; }
        }
        /// <summary>
        /// All five arguments go to the BE unchanged to build the new document.
        /// </summary>
        public DocumentVO GetNewDocument(EmployeeVO employee, DocumentVO parent, AccountVO.NodeTypes node, DocumentVO previousDocument, CustomerSupplierVO customerSupplier)
        {
            return new DocumentBE().GetNewDocument(employee, parent, node, previousDocument, customerSupplier);
        }

        public DocumentVO GetEmployeeDocumentBy(Guid id)
        {
            return new DocumentDAO().GetEmployeeDocumentBy(id);
        }

        public IList<DocumentVO> GetSubDocumentBy(string text, List<Guid> parentIds)
        {
            return new DocumentBE().GetSubDocumentBy(text,parentIds);
        }

        public string Delete(DocumentVO document)
        {
            return new DocumentBE().Delete(document);
        }

        public IList<DocumentVO> GetDocumentsBy(AccountVO.NodeTypes nodeType, string code)
        {
            return new DocumentDAO().GetEmployeeDocumentsBy(nodeType, code);
        }

        public string Persist(DocumentVO document)
        {
            return new DocumentBE().Persist(document);
        }
        public IList<DocumentVO> GetBy(Search search)
        {
            // Argument order matters: the BE takes Code, the date range, the code range, Kind,
            // Parent, Status, User, Note, Employee, DocumentType and IsIssueDate, in that order.
            return new DocumentBE().GetBy(search.Code,search.From, search.To,search.FromCode,search.ToCode,search.Kind,search.Parent,search.Status,search.User,search.Note,search.Employee, search.DocumentType, search.IsIssueDate);
        }

        public DocumentVO GetDocumentByCode(string code)
        {
            return new DocumentDAO().GetDocumentByCode(code);
        }

        /// <summary>
        /// The document report's search: the same filter as GetBy.
        /// </summary>
        public IList<DocumentVO> GetDocumentListBy(Search search)
        {
            return GetBy(search);
        }

        /// <summary>
        /// Adds the documents of a sheet beside the given one; the last one added comes back in
        /// document.
        /// </summary>
        public string ImportDocument(System.Data.DataTable dataTable, ref DocumentVO document)
        {
            // document is passed by ref so the BE can write the last added document into the
            // caller's variable. The BE's string result is returned as it is.
            return new DocumentBE().ImportDocument(dataTable, ref document);
        }
    }
}
