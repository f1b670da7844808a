/*
 * Maps the customer and supplier entity to its table. This covers plain columns, money columns
 * with fixed precision, references to related rows, and four child collections whose cascades
 * differ. The account reference and the price and contact lists are saved together with the
 * customer. The other references, the representatives and the documents are written from their own
 * side.
 */
namespace Data.VO.Accounts
{
    using System;
    using Mapping;

    public class CustomerSupplierMap : EntityWithNameMapping<CustomerSupplierVO>
    {
        public CustomerSupplierMap()
        {
            // NonStrictReadWrite caching means that, after another session edits a customer, reads
            // can return the old values for a short time.
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("CustomerSupplierVO_Code");
            Map(e => e.Number);
            Map(e => e.Gender);
            Map(e => e.IdNumber);
            Map(e => e.CardNumber);
            Map(e => e.CardExpiryDate);
            Map(e => e.CardIssueDate);
            Map(e => e.MaritalStatus);
            Map(e => e.TaxNumber);
            Map(e => e.Kind);
            Map(e => e.IsActive);
            Map(e => e.NodeType);
            Map(e => e.AddAcountByDefault);
            Map(e => e.PricePolicy);
            Map(e => e.SpecialPriceNotDefinedPolicy);
            Map(e => e.Note).Length(750);
            Map(e => e.IsCompany);
            Map(e => e.IsToTransfer);
            // Precision 19 with scale 5 keeps up to 14 digits before the point and 5 after it, for
            // example 12345.67891. OpeningBalance uses the same precision and scale.
            Map(e => e.CreditLimit).Precision(19).Scale(5);
            Map(e => e.SalesREP);
            Map(e => e.IBAN);
            Map(e => e.CreditDays);
            Map(e => e.DateOfBirth);
            Map(e => e.LandPhone);
            // CellPhone is indexed, so a customer can be found by phone number without a full
            // scan.
            Map(e => e.CellPhone).Index("CustomerSupplierVO_CellPhone");
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(e => e.Fax);
            Map(e => e.Email);
            Map(e => e.WebSite);
            Map(e => e.HomeAdrees);
            Map(e => e.WorkAdrees);
            Map(e => e.PostCode);
            Map(e => e.ResidencyNumber);
            Map(e => e.ResidencyExpiryDate);
            Map(e => e.ResidencyType);
            Map(e => e.SponsorName);
            Map(e => e.SponsorNumber);
            Map(e => e.SponsorType);
            Map(e => e.OpeningBalance).Precision(19).Scale(5);
            Map(e => e.DiscountCardNumber);
            Map(e => e.DiscountCardExpiryDate);
            References(x => x.Parent, "Parent").Cascade.None();
            References(x => x.Classification, "Classification").Cascade.None();
            // A new customer's own account is saved with it (CustomerSupplierBE creates it).
            References(x => x.Account, "Account").Cascade.Merge();
            References(x => x.Bank, "Bank").Cascade.None();
            References(x => x.Nationality, "Nationality").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.Discount, "Discount").Cascade.None();
            // The price rows carry no back reference when the grid adds them, so the collection
            // writes their CustomerSupplier column itself.
            HasMany(e => e.CustomerSupplierItemPrices).KeyColumn("CustomerSupplier").Cascade.AllDeleteOrphan();
            // With Inverse, the link rows own the CustomerSupplier column, so adding to
            // Representatives alone writes nothing. Each CustomerSupplierRepresentativeVO must be
            // saved itself.
            HasMany(e => e.Representatives).KeyColumn("CustomerSupplier").Inverse().Cascade.None();
            // AllDeleteOrphan deletes a contact row from the database once it is removed from
            // ContactList.
            HasMany(e => e.ContactList).KeyColumn("CustomerSupplier").Cascade.AllDeleteOrphan();
            // DocumentMap names no column for its CustomerSupplier reference, so it uses the
            // default CustomerSupplier_id.
            HasMany(e => e.Documents).KeyColumn("CustomerSupplier_id").Inverse().Cascade.None();
        }
    }
}
