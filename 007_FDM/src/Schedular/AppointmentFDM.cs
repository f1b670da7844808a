/*
 * Passes scheduler appointment requests on. Saves, deletes and new records go through a new
 * AppointmentBE. The full list and lookup by id go to a new AppointmentDAO, one instance per call.
 * Unlike the other classes here, it has no base class and no Search type.
 */
using System;
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using Store = Data.VO.Store;
using Settings = Data.VO.Settings;
using UserAccess = Data.VO.UserAccess;
using Schedular = Data.VO.Schedular;

using Business;
using Business.Accounts;
using StoreBE = Business.Store;
using UserAccessBE = Business.UserAccess;
using SettingsBE = Business.Settings;
using SchedularBE = Business.Schedular;

using Data;
using Data.DAO.Revision;
using Business.Schedular;

namespace FDM.Schedular
{
    public class AppointmentFDM
    {
        public string Persist(Data.VO.Schedular.AppointmentVO appointment)
        {
            AppointmentBE appointmentBE = new AppointmentBE();
            return appointmentBE.Persist(appointment);
        }

        public string Delete(Data.VO.Schedular.AppointmentVO appointment)
        {
            AppointmentBE appointmentBE = new AppointmentBE();
            return appointmentBE.Delete(appointment);
        }

        /// <summary>
        /// Callers must use this method name as spelled here, even though the BE method it calls is
        /// named GetNewAppointment.
        /// </summary>
        public Data.VO.Schedular.AppointmentVO GetNewAppoinment()
        {
            AppointmentBE appointmentBE = new AppointmentBE();
            return appointmentBE.GetNewAppointment();
        }

        /// <summary>
        /// Returns whatever the DAO gives back. No filter is applied.
        /// </summary>
        public IList<Data.VO.Schedular.AppointmentVO> GetAppointmentList()
        {
            Data.DAO.Schedular.AppointmentDAO appointmentDAO = new Data.DAO.Schedular.AppointmentDAO();
            return appointmentDAO.GetAppointmentList();
        }

        /// <summary>
        /// Passes the id straight to the DAO, and its result is returned unchanged.
        /// </summary>
        public Data.VO.Schedular.AppointmentVO GetAppointmentBy(Guid guid)
        {
            Data.DAO.Schedular.AppointmentDAO appointmentDAO = new Data.DAO.Schedular.AppointmentDAO();
            return appointmentDAO.GetAppointmentBy(guid);
        }
    }
}
