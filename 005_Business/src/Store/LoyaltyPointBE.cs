/*
 * Reads loyalty point movements and balances through LoyaltyPointDAO. The list method turns
 * untyped database rows into LoyaltyPointVO objects with their customer and invoice attached, and
 * the balance method prices a customer's current points using the redeem rate from invoice
 * settings.
 */
using Business.Accounts;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using Data.DAO.Settings;
using Data;
using Data.VO.Commons;

namespace Business.Store
{
    public class LoyaltyPointBE
    {
        private LoyaltyPointDAO _dao = new LoyaltyPointDAO();

        public IList<LoyaltyPointVO> GetLoyaltyPointList(DateTime fromDate, DateTime toDate, String code, List<Guid> customerIds, BranchVO branch)
        {
            IList rows = _dao.GetLoyaltyPointList(fromDate, toDate, code, customerIds, branch);
            IList<LoyaltyPointVO> loyaltyPoints = new List<LoyaltyPointVO>();
            LoyaltyPointVO loyaltyPoint = null;
            int index = 0;
            // Each row is read by position, so the DAO's column order must match these reads
            // exactly: id, points in, points out, date, earn point, amount, three customer fields,
            // then four invoice fields.
            foreach (Object[] row in rows)
            {
                index = 0;
                loyaltyPoint = new LoyaltyPointVO();
                loyaltyPoint.Id = (Guid)row[index++];
                loyaltyPoint.PointsIn = Convert.ToInt32(row[index++]);
                loyaltyPoint.PointsOut = Convert.ToInt32(row[index++]);
                loyaltyPoint.MovementDate = Convert.ToDateTime(row[index++]);
                loyaltyPoint.EarnPoint = Convert.ToInt32(row[index++]);
                loyaltyPoint.ForAmount = Convert.ToDecimal(row[index++]);

                loyaltyPoint.CustomerSupplier = new CustomerSupplierVO();
                loyaltyPoint.CustomerSupplier.Code = Convert.ToString(row[index++]);
                loyaltyPoint.CustomerSupplier.LocalName = Convert.ToString(row[index++]);
                loyaltyPoint.CustomerSupplier.EnglishName = Convert.ToString(row[index++]);

                loyaltyPoint.Invoice = new InvoiceVO();
                loyaltyPoint.Invoice.Id = (Guid)row[index++];
                loyaltyPoint.Invoice.Code = Convert.ToString(row[index++]);
                // These direct casts need the column value boxed as the enum's underlying type; a
                // value boxed as another numeric type fails the cast.
                loyaltyPoint.Invoice.Kind = (InvoiceVO.Kinds)row[index++];
                loyaltyPoint.Invoice.Type = (InvoiceVO.InvoiceTypes)row[index++];

                loyaltyPoints.Add(loyaltyPoint);
            }
            return loyaltyPoints;
        }

        public Tuple<int, decimal, decimal> GetCustomerLoyaltyPoint_Value(Guid customerId)
        {
            int loyaltyPointBalance = _dao.GetLoyaltyPointBalanceBy(customerId);
            decimal rate = new InvoiceSettingsDAO().GetInvoiceSettings().RedeemRate;
            // The value is balance times rate; for example, 250 points at rate 0.05 gives 12.50.
            // The tuple returns balance, value and rate in that order.
            decimal loyaltyPointValue = loyaltyPointBalance * rate;
            return new Tuple<int, decimal, decimal>(loyaltyPointBalance, loyaltyPointValue, rate);
        }
    }
}
