/*
 * Builds, lists, validates, saves, deletes and bulk-imports HR documents, turning between
 * DocumentVO objects and DocumentDAO calls. A new document gets its number from the unsaved
 * documents already held by its employee or customer/supplier, or from the DAO when there are
 * none. GetLastDocumentCode derives its code from that number, and again in Persist while the
 * document is still unsaved. Query results come back as object[] rows, and documentList maps them
 * by fixed column position. ImportDocument builds and checks every sheet row through
 * GetNewDocument, then saves each one through Persist, so each imported document passes the same
 * validation as a single save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.DAO.HR.HRCommon;

namespace Business.HR.HRCommon
{
    public class DocumentBE
    {
        DocumentDAO _dao = new DocumentDAO();
        /// <summary>
        /// Starts an unsaved document with its number, code, node type and owner set. When
        /// previousDocument is given, the new document takes over its names, type, owner, issue
        /// place, parent and document code, and the previous one is marked inactive.
        /// </summary>
        public DocumentVO GetNewDocument(EmployeeVO employee, DocumentVO parent, AccountVO.NodeTypes node, DocumentVO previousDocument, CustomerSupplierVO customerSupplier)
        {
            DocumentVO _document = new DocumentVO();
           
                if (employee != null)
                {
                    // Only documents with an empty Id, those not yet saved, are counted here; for
                    // example, unsaved documents numbered 7 and 8 give the new one 9.
                    var _lastDoc = employee.Documents.Where(o => o.Id == Guid.Empty).OrderByDescending(o => o.Number).FirstOrDefault();
                    if (_lastDoc != null)
                    {
                        _document.Number = _lastDoc.Number + 1;
                    }
                    else
                    {
                        _document.Number = _dao.GetLastNumber();
                    }
                }
                else if (customerSupplier != null)
                {
                    var _lastDoc = customerSupplier.Documents.Where(o => o.Id == Guid.Empty).OrderByDescending(o => o.Number).FirstOrDefault();
                    if (_lastDoc != null)
                    {
                        _document.Number = _lastDoc.Number + 1;
                    }
                    else
                    {
                        _document.Number = _dao.GetLastNumber();
                    }
                }
                else
                {
                    _document.Number = _dao.GetLastNumber();

                }
                // The code must be worked out after the number, since it is derived from it.
                GetLastDocumentCode(ref _document);
                // Parent is cleared for owned documents first, so a saved parent passed in below
                // can still set it again.
                if (employee != null || customerSupplier != null)
                {
                    _document.Parent = null;
                }
                _document.NodeType = node;
                _document.Employee = employee;
                _document.CustomerSupplier = customerSupplier;
                // A parent with an empty Id is unsaved and is not linked.
                if (parent != null && parent.Id != Guid.Empty)
                {
                    _document.Parent = parent;
                }
                if (previousDocument != null)
                {
                    _document.PreviousDocument = previousDocument;
                    // This changes the caller's previous document object itself; the change is
                    // stored only if that object is saved later.
                    _document.PreviousDocument.Status = DocumentVO.Statuses.InActive;
                    _document.LocalName = _document.PreviousDocument.LocalName;
                    _document.EnglishName = _document.PreviousDocument.EnglishName;
                    _document.DocumentType = _document.PreviousDocument.DocumentType;
                    // Employee and Parent set above are overwritten here, so a renewed document
                    // always follows its predecessor's owner and group.
                    _document.Employee = _document.PreviousDocument.Employee;
                    _document.IssuePlace = _document.PreviousDocument.IssuePlace;
                    _document.Parent = _document.PreviousDocument.Parent;
                    _document.DocumentCode = _document.PreviousDocument.DocumentCode;
                }
            
            return _document;
        }

        /// <summary>
        /// Asks the DAO for a code matching the number and passes it through GetLastDigit. Any
        /// exception falls back to the plain number, so number 12 gives code "12".
        /// </summary>
        private void GetLastDocumentCode(ref DocumentVO document)
        {
            try
            {
                document.Code = _dao.GetLastCode(document.Number);
                document.Code = Tools.StringLib.GetLastDigit(document.Code);
            }
            catch (Exception)
            {
                document.Code = document.Number.ToString();
            }
        }

        public IList<DocumentVO> GetSubDocumentBy(string text, List<Guid> parentIds)
        {
            IList list = _dao.GetSubDocumentBy(text, parentIds);
            return documentList(list);
        }

        public IList<DocumentVO> GetBy(string code, DateTime from, DateTime to, int fromCode, int toCode, DocumentVO.Kinds kind, DocumentVO parent, DocumentVO.Statuses? status, UserVO user, string note, EmployeeVO employee, Guid documentTypeId, bool isIssueDate)
        {
            IList list = _dao.GetBy(code, from, to, fromCode, toCode, kind, parent, status, user, note, employee,documentTypeId, isIssueDate);
            return documentList(list);
        }
        /// <summary>
        /// Maps DAO rows by position: columns 0–9 hold the document itself, 10–12 the document
        /// type, and 13–24 the employee, profession, nationality and cost center. The casts at 0–9
        /// require those cells to be non-null and of the exact type.
        /// </summary>
        private IList<DocumentVO> documentList(IList list)
        {
            IList<DocumentVO> _documents = new List<DocumentVO>();
            foreach (object[] row in list)
            {
                DocumentVO _document = new DocumentVO();
                _document.Id = (Guid)row[0];
                _document.Photo = (byte[])row[1];
                _document.LocalName = (string)row[2];
                _document.EnglishName = (string)row[3];
                _document.Code = (string)row[4];
                _document.DocumentCode = (string)row[5];
                _document.IssuePlace = (string)row[6];
                _document.IssueDate = (DateTime)row[7];
                _document.ExpiryDate = (DateTime)row[8];
                _document.Status = (DocumentVO.Statuses)row[9];
                // The document type is filled only when its name cell is not null, otherwise
                // DocumentType stays unset.
                if(row[10] != null)
                {
                    _document.DocumentType = new HRDictionaryVO();
                    _document.DocumentType.LocalName = (string)row[10];
                    _document.DocumentType.EnglishName = (string)row[11];
                    _document.DocumentType.Id = (Guid)row[12];
                }
                // Only rows longer than 13 columns carry employee data, so the same mapper serves
                // both the sub-document search and the full GetBy search.
                if (row.Length > 13)
                {
                    _document.Employee = new EmployeeVO();
                    _document.Employee.Code= (string)row[13];
                    _document.Employee.Number= Convert.ToInt32(row[14]);
                    _document.Employee.LocalName= (string)row[15];
                    _document.Employee.EnglishName= (string)row[16];
                    _document.Employee.Profession = new HRDictionaryVO();
                    _document.Employee.Profession.LocalName= Convert.ToString(row[17]);
                    _document.Employee.Profession.EnglishName= Convert.ToString(row[18]);
                    _document.Employee.Nationality = new NationalityVO();
                    _document.Employee.Nationality.LocalName= Convert.ToString(row[19]);
                    _document.Employee.Nationality.EnglishName= Convert.ToString(row[20]);
                    _document.CostCenter = new CostCenterVO();
                    _document.CostCenter.Code= Convert.ToString(row[21]);
                    _document.CostCenter.LocalName= Convert.ToString(row[22]);
                    _document.CostCenter.EnglishName= Convert.ToString(row[23]);
                    // The service end date is optional; a null cell leaves the employee's date
                    // unset.
                    if (row[24] != null)
                    {
                        _document.Employee.ServiceEndDate = Convert.ToDateTime(row[24]);
                    }

                }
                _documents.Add(_document);
            }
            return _documents;
        }
        /// <summary>
        /// Validation runs against the code set before saving; a new document's code is then
        /// worked out again from the number, and a saved one keeps its code.
        /// </summary>
        public string Persist(DocumentVO document)
        {
            validation(document);
            setDocumentNumber(ref document);
            return _dao.Merge(document);
        }
        /// <summary>
        /// Saved documents (non-empty Id) keep their code; only unsaved ones get a code from their
        /// number.
        /// </summary>
        private void setDocumentNumber(ref DocumentVO document)
        {
            if (document.Id == Guid.Empty)
                GetLastDocumentCode(ref document);
            
        }
        public string Delete(DocumentVO document)
        {
            return _dao.Delete(document);
        }
        /// <summary>
        /// The checks run in order and the first one that fails throws, so a document that fails
        /// several checks reports only the first.
        /// </summary>
        private void validation(DocumentVO document)
        {
            // A document must belong to an employee, to a customer/supplier, to a node type other
            // than None, or to a parent.
            if (document.Employee == null && document.CustomerSupplier == null && document.NodeType == AccountVO.NodeTypes.None && document.Parent == null)
            {
                throw new BEException(document.Code, BEException.MessageNumber.SelectNameAndType);
            }
            if (String.IsNullOrEmpty(document.LocalName))
            {
                throw new BEException(document.Code, BEException.MessageNumber.NameIsExist);
            }
            if (_dao.isCodeExist(document.Code, document.Id))
            {
                throw new BEException(document.Code, BEException.MessageNumber.CodeExist);
            }
            // A document of node type None must have a document type.
            if (document.NodeType == AccountVO.NodeTypes.None && document.DocumentType == null)
            {
                throw new BEException(document.Code, BEException.MessageNumber.SelectType);
            }
        }

        /// <summary>
        /// Adds the documents of a sheet under the given document (its employee or customer and
        /// the group the new ones join): LocalName is required; Code, EnglishName, DocumentCode,
        /// IssuePlace, IssueDate, ExpiryDate and Note are read when present. Every row is checked
        /// before any is saved.
        /// </summary>
        public string ImportDocument(System.Data.DataTable dataTable, ref DocumentVO document)
        {
            // A Main node is itself the group for the imported rows; any other document passes on
            // its own parent, and a null document gives no parent, employee or customer.
            DocumentVO parent = document == null ? null : (document.NodeType == AccountVO.NodeTypes.Main ? document : document.Parent);
            EmployeeVO employee = document?.Employee;
            CustomerSupplierVO customerSupplier = document?.CustomerSupplier;
            IList<DocumentVO> documents = new List<DocumentVO>();
            int number = 0;
            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                DocumentVO newDocument = GetNewDocument(employee, parent, AccountVO.NodeTypes.Sub, null, customerSupplier);
                // Rows still in the list are not in the owner's Documents, so GetNewDocument would
                // hand every row the same number. The counter carries on from the first row
                // instead: if the first row gets 20, the next ones get 21, 22 and so on.
                if (number != 0)
                    newDocument.Number = number;
                number = newDocument.Number + 1;
                // A column counts only when the sheet has it and the cell is not empty, so missing
                // and blank cells are treated alike.
                Func<string, bool> has = column => row.Table.Columns.Contains(column) && !string.IsNullOrEmpty(Convert.ToString(row[column]));

                newDocument.LocalName = Convert.ToString(row["LocalName"]);
                newDocument.EnglishName = has("EnglishName") ? Convert.ToString(row["EnglishName"]) : newDocument.LocalName;
                // Persist later works out a fresh code from the number for these unsaved
                // documents, so this sheet or number code is what validation checks for
                // duplicates.
                if (has("Code")) newDocument.Code = Convert.ToString(row["Code"]);
                if (string.IsNullOrEmpty(newDocument.Code)) newDocument.Code = newDocument.Number.ToString();
                if (has("DocumentCode")) newDocument.DocumentCode = Convert.ToString(row["DocumentCode"]);
                if (has("IssuePlace")) newDocument.IssuePlace = Convert.ToString(row["IssuePlace"]);
                if (has("IssueDate")) newDocument.IssueDate = Convert.ToDateTime(row["IssueDate"]);
                if (has("ExpiryDate")) newDocument.ExpiryDate = Convert.ToDateTime(row["ExpiryDate"]);
                if (has("Note")) newDocument.Note = Convert.ToString(row["Note"]);
                // The name is checked after the code is set so the exception can report the row's
                // code; a failure stops the import before anything is saved.
                if (string.IsNullOrEmpty(newDocument.LocalName))
                    throw new BEException(newDocument.Code, BEException.MessageNumber.NameIsEmpty);
                documents.Add(newDocument);
            }

            string message = "";
            foreach (DocumentVO newDocument in documents)
                message = Persist(newDocument);
            // The caller's reference is moved to the last imported document; with an empty sheet
            // it keeps the document that was passed in.
            if (documents.Count > 0)
                document = documents.Last();
            return string.Format("{0} have been imported", documents.Count);
        }
    }
}
