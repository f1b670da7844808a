/*
 * Defines the audited leasable unit, its feature lines and their Fluent NHibernate maps. A unit is
 * fetched with its property and unit type, owns its rent prices and feature lines through inverse,
 * delete-orphan collections, and saves its cost center along with itself. Several properties are
 * left out of the map and exist only on the object.
 */
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// A unit of a property that is leased: its status follows its lease (reserved, rented,
    /// available again).
    /// </summary>
    [Audited]
    public class RealEstateUnitVO : AppBaseEntity
    {
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Available")]
            Available = 0,
            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Booked")]
            Reserved = 1,
            [DescriptionResourceKey("RealEstateUnitVO_Statuses_Rented")]
            Rented = 2
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual Statuses Status { get; set; }
        /// <summary>
        /// StatusDescription is computed from Status on every read and is not mapped, so it always
        /// follows the current status and is never stored.
        /// </summary>
        public virtual string StatusDescription => DataHelper.GetDescriptionResource(Status);
        public virtual string Note { get; set; }
        public virtual byte[] Photo { get; set; }
        /// <summary>
        /// The property is a byte, so the count runs from 0 to 255.
        /// </summary>
        public virtual byte PeopleAllowed { get; set; }
        public virtual string WaterMeterCode { get; set; }
        public virtual string ElectricityMeterCode { get; set; }
        /// <summary>
        /// Not stored: asks Persist to create the unit's cost center.
        /// </summary>
        public virtual bool CreateCostCenter { get; set; }
        /// <summary>
        /// Not stored: the yearly rent price a report row carries.
        /// </summary>
        public virtual decimal YearlyRentalPrice { get; set; }
        /// <summary>
        /// Not stored: the running lease a report row carries.
        /// </summary>
        public virtual LeaseVO Lease { get; set; }
        public virtual RealEstateVO RealEstate { get; set; }
        public virtual RealEstateTemplateVO UnitType { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual ClassificationVO Classification { get; set; }
        public virtual IList<RentPriceVO> RentPrices { get; set; } = new List<RentPriceVO>();
        public virtual IList<RealEstateUnitFeatureVO> UnitFeatures { get; set; } = new List<RealEstateUnitFeatureVO>();
    }

    public class RealEstateUnitMap : EntityWithNameAndUserEditedMapping<RealEstateUnitVO>
    {
        public RealEstateUnitMap()
        {
            // The unique key on Code means no two units may share a code; inserting a second unit
            // with an existing code fails.
            Map(e => e.Code).UniqueKey("UK_Code");
            Map(e => e.Number);
            Map(e => e.Status);
            Map(e => e.Note);
            Map(e => e.Photo).Length(Int32.MaxValue);
            Map(e => e.PeopleAllowed);
            Map(e => e.WaterMeterCode);
            Map(e => e.ElectricityMeterCode);
            // Property and unit type are fetched with each unit rather than proxied.
            References(x => x.RealEstate, "RealEstate").Cascade.None().Not.LazyLoad();
            References(x => x.UnitType, "UnitType").Cascade.None().Not.LazyLoad();
            // SaveUpdate means saving a unit also saves a new or changed cost center. Deleting the
            // unit leaves the cost center in place.
            References(x => x.CostCenter, "CostCenter").Cascade.SaveUpdate();
            References(x => x.Classification, "Classification").Cascade.None();
            // Both lists are inverse, so each rent price and feature line needs its RealEstateUnit
            // property set to be tied to the unit. Dropping one from its list deletes its row.
            HasMany(e => e.RentPrices)
                .KeyColumn("RealEstateUnit")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.UnitFeatures)
                .KeyColumn("RealEstateUnit")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
        }
    }

    /// <summary>
    /// One feature line of a unit: whether the unit has the feature, how many and a description.
    /// </summary>
    [Audited]
    public class RealEstateUnitFeatureVO : AppBaseEntity
    {
        /// <summary>
        /// Selection and quantity are separate columns, so a line can hold a quantity while it is
        /// not selected.
        /// </summary>
        public virtual bool IsSelected { get; set; }
        public virtual string Description { get; set; }
        public virtual decimal Quantity { get; set; }
        public virtual RealEstateTemplateVO UnitFeature { get; set; }
        public virtual RealEstateUnitVO RealEstateUnit { get; set; }
    }

    public class RealEstateUnitFeatureMap : EntityWithIdMapping<RealEstateUnitFeatureVO>
    {
        public RealEstateUnitFeatureMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.IsSelected);
            Map(e => e.Description);
            Map(e => e.Quantity);
            // The feature is a RealEstateTemplateVO row and is fetched with the line.
            References(x => x.UnitFeature, "UnitFeature").Cascade.None().Not.LazyLoad();
            References(x => x.RealEstateUnit, "RealEstateUnit").Cascade.None();
        }
    }
}
