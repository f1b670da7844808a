/*
 * Maps a document with its place in the document tree, its owner (an employee or a customer or
 * supplier), its cost center and its attached files. The files sit in a link table written from
 * the document side, and saving or deleting a document does the same to its files.
 */
using System;
using System.Collections.Generic;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.HR.HRCommon
{
    /// <summary>
    /// A company, employee, customer or supplier document (licence, passport, contract ...),
    /// held in a tree of Main and Sub nodes. A renewal keeps the document it replaces in
    /// PreviousDocument.
    /// </summary>
    [Audited]
    public class DocumentVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("Company")]
            Company = 0,
            [DescriptionResourceKey("Employee")]
            Employee = 1,
            [DescriptionResourceKey("Customer")]
            Customer = 2,
            [DescriptionResourceKey("Supplier")]
            Supplier = 3,
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("Active")]
            Active = 0,
            [DescriptionResourceKey("InActive")]
            InActive = 1,
            [DescriptionResourceKey("Certified")]
            Certified = 2,
        }

        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        /// <summary>
        /// The number printed on the document itself.
        /// </summary>
        public virtual string DocumentCode { get; set; }
        public virtual string IssuePlace { get; set; }
        /// <summary>
        /// IssueDate and ExpiryDate are not nullable and hold DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime IssueDate { get; set; }
        public virtual DateTime ExpiryDate { get; set; }
        public virtual Statuses Status { get; set; }
        public virtual string Note { get; set; }
        public virtual byte[] Photo { get; set; }
        /// <summary>
        /// Uses the account tree's node types, so documents share those values with accounts.
        /// </summary>
        public virtual AccountVO.NodeTypes NodeType { get; set; }

        /// <summary>
        /// The tree parent, which is never saved through the child.
        /// </summary>
        public virtual DocumentVO Parent { get; set; }
        public virtual DocumentVO PreviousDocument { get; set; }
        public virtual HRDictionaryVO DocumentType { get; set; }
        public virtual EmployeeVO Employee { get; set; }
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual IList<FileVO> Files { get; set; }

        public DocumentVO()
        {
            // A new document starts with an empty file list, so files can be attached before it is
            // saved.
            Files = new List<FileVO>();
        }
    }

    public class DocumentMap : EntityWithNameMapping<DocumentVO>
    {
        public DocumentMap()
        {
            Cache.NonStrictReadWrite();
            // Code is indexed but not unique.
            Map(e => e.Code).Index("Document_Code");
            Map(e => e.Number);
            Map(e => e.DocumentCode);
            Map(e => e.IssuePlace);
            Map(e => e.IssueDate);
            // Reminders search documents by expiry date.
            Map(e => e.ExpiryDate).Index("Document_ExpiryDate");
            Map(e => e.Status);
            Map(e => e.Note).Length(750);
            // The maximum length leaves room for a full scanned image.
            Map(e => e.Photo).Length(int.MaxValue);
            Map(e => e.NodeType);
            References(x => x.Parent, "Parent").Cascade.None();
            // Renewing marks the previous document inactive, and that change is saved with the
            // new one.
            References(x => x.PreviousDocument, "PreviousDocument").Cascade.SaveUpdate();
            References(x => x.DocumentType, "DocumentType").Cascade.None();
            // Employee is optional and indexed; it is the column read by the employee's document
            // list.
            References(x => x.Employee, "Employee").Cascade.None().Index("Document_Employee");
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            // The mapping is not inverse, so the document inserts and deletes the DocumentFile
            // link rows itself. The file list is lazy and loads on first access.
            HasManyToMany(x => x.Files)
                .Table("DocumentFile")
                .ParentKeyColumn("Document")
                .ChildKeyColumn("File")
                .Cascade.All();
        }
    }
}
