/*
 * Creates, imports, validates and saves real estate units under a real estate. A new unit gets a
 * number, a code and one blank rent price per rental kind. Persist validates the unit, may create
 * a registered cost center under the real estate's main cost center, and then stores the unit.
 * ImportFromExcel runs each table row through that same Persist, and GetAvailableRealEstateUnits
 * turns raw query rows into unit objects.
 */
using Data.VO.Accounts;
using Data.DAO.RealEstate;
using Data.VO.RealEstate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Business.Accounts;
using Data.DAO;

namespace Business.RealEstate
{
    public class RealEstateUnitBE
    {
        private RealEstateUnitDAO dao = new RealEstateUnitDAO();

        public RealEstateUnitVO GetNewRealEstateUnit(RealEstateVO parent)
        {
            RealEstateUnitVO realEstate = new RealEstateUnitVO();

            realEstate.Number = dao.GetLastNumber();
            realEstate.Code = realEstate.Number.ToString();
            realEstate.RealEstate = parent;
            getRentPrices(ref realEstate);
            return realEstate;
        }
        /// <summary>
        /// Each row must be an object array in this column order: Id, LocalName, EnglishName, Code,
        /// Note, Photo, Status, PeopleAllowed. The casts need exact boxed types, so Id must be a
        /// Guid and PeopleAllowed a byte.
        /// </summary>
        public IList<RealEstateUnitVO> GetAvailableRealEstateUnits(IList list)
        {
            IList<RealEstateUnitVO> availableUnits = new List<RealEstateUnitVO>();
            Int16 i = 0;
            foreach (object[] row in list)
            {
                i = 0;
                RealEstateUnitVO realEstateUnit = new RealEstateUnitVO()
                {
                    Id = (Guid)row[i++],
                    LocalName = row[i++] == null ? null : row[i - 1].ToString(),
                    EnglishName = row[i++] == null ? null : row[i - 1].ToString(),
                    Code = row[i++] == null ? null : row[i - 1].ToString(),
                    Note = row[i++] == null ? null : row[i - 1].ToString(),
                    Photo = (byte[])row[i++],
                    Status = (RealEstateUnitVO.Statuses)row[i++],
                    PeopleAllowed = (byte)row[i++]
                };
                availableUnits.Add(realEstateUnit);
            }
            return availableUnits;
        }
        private void getRentPrices(ref RealEstateUnitVO realEstateUnit)
        {
            // Replaces any existing list with one price for each RentalKinds value; each price is
            // linked back to the unit and carries only its kind.
            realEstateUnit.RentPrices = new List<RentPriceVO>();
            foreach (RentPriceVO.RentalKinds kind in Enum.GetValues(typeof(RentPriceVO.RentalKinds)))
            {
                RentPriceVO price = new RentPriceVO();
                price.RentalKind = kind;
                price.RealEstateUnit = realEstateUnit;
                realEstateUnit.RentPrices.Add(price);
            }
        }
        public String Persist(RealEstateUnitVO realEstateUnit)
        {
            // Validation runs first and guarantees that RealEstate is set, which createCostCenter
            // dereferences.
            validation(realEstateUnit);

            createCostCenter(ref realEstateUnit);

            return dao.Persist(realEstateUnit);
        }
        private void createCostCenter(ref RealEstateUnitVO realEstateUnit)
        {
            // Applies only when the unit has no cost center and CreateCostCenter is set. The new
            // registered cost center sits under the real estate's main cost center and is named
            // unit then estate, for example "Flat 3 - Tower A".
            if (realEstateUnit.CostCenter == null && realEstateUnit.CreateCostCenter)
            {
                var costCenterBe = new CostCenterBE();
                var costCenterVo = costCenterBe.GetNew(realEstateUnit.RealEstate.CostCenterMain, CostCenterVO.ObjectKinds.Auto);
                costCenterVo.LocalName = realEstateUnit.LocalName + " - " + realEstateUnit.RealEstate.LocalName;
                costCenterVo.EnglishName = realEstateUnit.EnglishName + " - " + realEstateUnit.RealEstate.EnglishName;
                costCenterVo.Type = CostCenterVO.NodeTypes.Registered;
                costCenterVo.Parent = realEstateUnit.RealEstate.CostCenterMain;
                costCenterBe.validation(costCenterVo);
                realEstateUnit.CostCenter = costCenterVo;
            }
        }
        public String ImportFromExcel(RealEstateUnitVO realEstateUnit, DataTable dataTable)
        {
            // Unit types and registered real estates are loaded once and matched to each row by
            // code. An unmatched unit type or parent leaves the field null, which validation then
            // rejects.
            IList<RealEstateTemplateVO> unitTypes = new RealEstateTemplateDAO().GetBy("", RealEstateTemplateVO.Kinds.UnitType);

            IList<RealEstateVO> realEstates = new RealEstateDAO().GetAll(RealEstateVO.NodeTypes.Registered, "");

            foreach (DataRow dr in dataTable.Rows)
            {
                RealEstateUnitVO unit = new RealEstateUnitVO();
                unit.Number = dao.GetLastNumber();
                unit.Code = unit.Number.ToString();
                unit.Code = Convert.ToString(dr["Code"]);
                unit.LocalName = Convert.ToString(dr["LocalName"]);
                unit.EnglishName = Convert.ToString(dr["EnglishName"]);
                unit.UnitType = unitTypes.FirstOrDefault(o => o.Code == dr["UnitType"].ToString());
                unit.RealEstate = realEstates.FirstOrDefault(o => o.Code == dr["Parent"].ToString());
                unit.Note = Convert.ToString(dr["Note"]);
                unit.PeopleAllowed = Convert.ToByte(dr["PeopleAllowed"]);
                unit.WaterMeterCode = Convert.ToString(dr["WaterMeterCode"]);
                unit.ElectricityMeterCode = Convert.ToString(dr["ElectricityMeterCode"]);
                // Only CreateCostCenter is taken from the passed unit; every other field comes
                // from the row.
                unit.CreateCostCenter = realEstateUnit.CreateCostCenter;

                // Each row is persisted on its own, so a failing row throws and stops the import
                // after the earlier rows have already gone through Persist.
                Persist(unit);
            }
            return String.Format("{0} Unit have been imported", dataTable.Rows.Count);
        }
        /// <summary>
        /// Requires a real estate, a non-empty Name and a unit type, and rejects a taken name or
        /// code. A taken name is reported as NameIsEmpty.
        /// </summary>
        private void validation(RealEstateUnitVO realEstateUnit)
        {
            if (realEstateUnit.RealEstate == null)
            {
                throw new BEException(realEstateUnit.Name, BEException.MessageNumber.CodeInvalid);
            }
            if (String.IsNullOrEmpty(realEstateUnit.Name))
            {
                throw new BEException(realEstateUnit.Code, BEException.MessageNumber.NameIsEmpty);
            }
            if (dao.isNameExist(realEstateUnit))
            {
                throw new BEException(realEstateUnit.Name, BEException.MessageNumber.NameIsEmpty);
            }
            if (dao.isCodeExist(realEstateUnit))
            {
                throw new BEException(realEstateUnit.Name, BEException.MessageNumber.CodeExisting);
            }
            if (realEstateUnit.UnitType == null)
            {
                throw new BEException("Unit Type", BEException.MessageNumber.FieldIsNull);
            }
        }
        public String Delete(RealEstateUnitVO realEstate)
        {
            return dao.Delete(realEstate);
        }
    }
}
