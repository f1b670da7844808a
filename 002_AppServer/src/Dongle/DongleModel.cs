/*
 * Builds a numeric seed from six feature flags. It starts from a fixed ten-digit value, turns the
 * matching digit to zero for each enabled feature, and reparses the text after each step.
 */
using System;
using System.Management;

namespace AppServer.Dongle
{
    public class DongleModel
    {


        public uint GetSeedCode(bool Accounting, bool RealEstate, bool HR, bool FixedAsset, bool Construction, bool RentCar)
        {
            // Each later step works on the decimal text of this value. For example, with
            // RealEstate and HR set, 1234567891 becomes 1034567891 and then 1004567891; zeroing
            // digits only lowers the value, so the uint conversion can't overflow.
            uint currentSeedCode = 1234567891;
            if (Accounting)
                currentSeedCode = Convert.ToUInt32(currentSeedCode.ToString().Replace("1", "1"));

            if (RealEstate)
                currentSeedCode = Convert.ToUInt32(currentSeedCode.ToString().Replace("2", "0"));

            if (HR)
                currentSeedCode = Convert.ToUInt32(currentSeedCode.ToString().Replace("3", "0"));

            if (FixedAsset)
                currentSeedCode = Convert.ToUInt32(currentSeedCode.ToString().Replace("4", "0"));

            if (Construction)
                currentSeedCode = Convert.ToUInt32(currentSeedCode.ToString().Replace("5", "0"));

            if (RentCar)
                currentSeedCode = Convert.ToUInt32(currentSeedCode.ToString().Replace("6", "0"));

            return currentSeedCode;
           
        }

        public byte Accounting { get; set; } = 10;
        public byte RealEstate { get; set; } = 20;
        public byte HR { get; set; } = 30;
        public byte FixedAsset { get; set; } = 40;
        public byte Construction { get; set; } = 50;
        public byte RentCar { get; set; } = 60;


    }
}
