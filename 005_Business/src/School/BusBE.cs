/*
 * Business layer for bus records: it proposes a code and number for new buses, makes sure a bus
 * has a fee entry for each subscription kind, checks uniqueness before merging, and passes
 * searches and deletes to BusDAO. GetNew, Persist and Delete share the class's single BusDAO,
 * while the text search builds its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.School;
using Data.VO.Store;
using Business.Commons;
using Business.Tools;

namespace Business.School
{
    public class BusBE
    {

        private Data.DAO.School.BusDAO _dao = new Data.DAO.School.BusDAO();

        public BusVO GetNew()
        {
            BusVO busVO = new BusVO();
            // The code and number are proposed from the stored data when the bus is created, so a
            // record saved in the meantime can still make Persist reject them.
            getLastCodeNumber(ref busVO);
            return busVO;
        }

        /// <summary>
        /// Adds a blank BusFeeVO for each of ReturnWay, OneWay and TwoWay that the list lacks, in
        /// that order, and leaves existing entries alone. For example, a list holding only OneWay
        /// ends as OneWay, ReturnWay, TwoWay, and a second call adds nothing.
        /// </summary>
        public void addBusFees(ref BusVO bus)
        {
            // A null list is replaced with an empty one on the bus so the counts below can run.
            if (bus.BusFees == null)
                bus.BusFees = new List<BusFeeVO>();

            if (bus.BusFees.Count(o => o.BusSubscription == EnrollmentManagementVO.BusSubscriptions.ReturnWay) == 0)
            {
                BusFeeVO busFeeVO = new BusFeeVO();
                busFeeVO.BusSubscription = EnrollmentManagementVO.BusSubscriptions.ReturnWay;
                bus.BusFees.Add(busFeeVO); 
            }

            if (bus.BusFees.Count(o => o.BusSubscription == EnrollmentManagementVO.BusSubscriptions.OneWay) == 0)
            {
                BusFeeVO busFeeVO = new BusFeeVO();
                busFeeVO.BusSubscription = EnrollmentManagementVO.BusSubscriptions.OneWay;
                bus.BusFees.Add(busFeeVO);
            }

            if (bus.BusFees.Count(o => o.BusSubscription == EnrollmentManagementVO.BusSubscriptions.TwoWay) == 0)
            {
                BusFeeVO busFeeVO = new BusFeeVO();
                busFeeVO.BusSubscription = EnrollmentManagementVO.BusSubscriptions.TwoWay;
                bus.BusFees.Add(busFeeVO);
            }
        }

        private void getLastCodeNumber(ref BusVO bus)
        {
            // The code is reworked and then checked against existing records. The number is kept
            // as GetLastNumber returns it and is only checked when Persist validates.
            bus.Code = _dao.GetLastCode(bus.GetType());
            bus.Number = _dao.GetLastNumber(bus.GetType());

            bus.Code = StringLib.GetLastDigit(bus.Code);

            // Applies GetLastDigit again until IsCodeExist, given this bus's Id, reports no record
            // with the code.
            while (_dao.IsCodeExist(bus.GetType(), bus.Id, bus.Code))
                bus.Code = StringLib.GetLastDigit(bus.Code);
        }

        public IList<BusVO> GetBusBy(string code, DateTime from, DateTime to)
        {
            return _dao.GetBy(code, from, to);
        }
        public string Persist(BusVO bus)
        {
            // Validation throws BEException on any clash, so Merge runs only for a bus whose code,
            // number and name all passed.
            validate(ref bus);
            return _dao.Merge(bus);
        }

        private void validate(ref BusVO bus)
        {
            if (_dao.IsCodeExist(bus.GetType(), bus.Id,bus.Code))
                throw new BEException(bus.Code, BEException.MessageNumber.CodeExist);

            // The second check compares the number against the Number column.
            if (_dao.IsCodeExist(bus.GetType(), bus.Id, String.Format("{0}", bus.Number), "Number"))
                throw new BEException(String.Format("{0}", bus.Number), BEException.MessageNumber.NumerExist);

            // Name uniqueness is checked on LocalName, while the exception carries Name, or an
            // empty string when Name is null.
            if (_dao.IsNameExist(bus.GetType(), bus.Id,bus.LocalName))
                throw new BEException(bus.Name ?? "", BEException.MessageNumber.NameIsExist);
        }

        public string Delete(BusVO bus)
        {
            return _dao.Delete(bus);
        }

        public IList<BusVO> GetBusBy(string text)
        {
            Data.DAO.School.BusDAO busDAO = new Data.DAO.School.BusDAO();
            return busDAO.GetBy(text);
        }
    }
}
