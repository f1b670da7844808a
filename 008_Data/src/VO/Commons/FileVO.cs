/*
 * Defines FileVO, an attachment tied to any record through OwnerId and OwnerType, and its map. The
 * content may be kept as a path, as bytes in ArrayContent, or both.
 */
using System;
using Data.Mapping;
using Data.VO.HR.HRCommon;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Commons
{
    /// <summary>
    /// A file linked to a record (OwnerId): its stored path or content, type and note.
    /// </summary>
    [Audited]
    public class FileVO : AppBaseEntity
    {
        /// <summary>
        /// IMAGE is an alias of Image (both 1), so either name gives the same value.
        /// </summary>
        public enum Kinds
        {
            File,
            Image,
            IMAGE = Image
        }

        public virtual Guid OwnerId { get; set; }

        public virtual string OwnerType { get; set; }

        public virtual Kinds Kind { get; set; }

        public virtual string Path { get; set; }

        public virtual string FileName { get; set; }

        public virtual string ContentType { get; set; }

        public virtual byte[] ArrayContent { get; set; }

        public virtual string Note { get; set; }

        public virtual DocumentVO EmployeeDocument { get; set; }
    }

    public class FileMap : EntityWithNameMapping<FileVO>
    {
        public FileMap()
        {
            // Indexed so that fetching all files of one owner does not scan the table.
            Map(e => e.OwnerId).Index("FileVO_OwnerId");
            Map(e => e.OwnerType);
            Map(e => e.Kind);
            Map(e => e.Path).Length(1000);
            Map(e => e.FileName).Length(1000);
            Map(e => e.ContentType);
            // Maximum length lets the whole file content be stored in the row.
            Map(e => e.ArrayContent).Length(int.MaxValue);
            Map(e => e.Note).Length(750);
            References(e => e.EmployeeDocument, "EmployeeDocument").Cascade.None();
        }
    }
}
