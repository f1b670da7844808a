/*
 * Maps FollowupVO with second-level caching in nonstrict read-write mode, a unique index on Code
 * and on Number, plain columns, and five many-to-one references that do not cascade.
 */
namespace Data.VO.Accounts
{
    using System;
    using Mapping;

    public class VoucherFollowupMap : EntityWithIdMapping<FollowupVO>
    {
        public VoucherFollowupMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Unique().Index("VoucherFollowupVO_Code");
            Map(e => e.Number).Unique().Index("VoucherFollowupVO_Number");

            Map(e => e.Note);
            Map(e => e.Reference);
            Map(e => e.SeenDate);
            Map(e => e.SendDate);
            Map(e => e.Status);

            // With Cascade.None, saving a followup never saves the users, voucher, order or
            // invoice, so they must already be persisted.
            References(e => e.FromUser, "FromUser").Cascade.None();
            References(e => e.ToUser, "ToUser").Cascade.None();
            References(e => e.Voucher, "Voucher").Cascade.None();
            References(e => e.OrderVO, "OrderVO").Cascade.None();
            References(e => e.Invoice, "Invoice").Cascade.None();
        }
    }
}
