/*
 * Manages scheduler appointments: it checks and saves an appointment through AppointmentDAO, then
 * expands any recurrence into separate child appointments, each merged on its own. It can also
 * delete an appointment and build a blank new one. Persist follows a fixed order: validate, save
 * the parent, then generate the occurrences. One DAO instance is shared by every method of an
 * AppointmentBE.
 */
using System;
using Data.DAO.Schedular;
using Data.VO.Schedular;
using Data.DAO;

namespace Business.Schedular
{
    public class AppointmentBE
    {
        private AppointmentDAO _dao = new AppointmentDAO();
        public string Persist(AppointmentVO appointment)
        {
            // Throws BEException before anything is written, so an appointment lacking an employee
            // or user never reaches the DAO.
            validate(appointment);
            _dao.Persist(appointment);
            // Occurrences are generated only after the parent has been saved, and each one
            // references the parent.
            AppointmentRecurrence(ref appointment);
            return "Saved";
        }
        private void AppointmentRecurrence(ref AppointmentVO appointment)
        {
            // Without recurrence text the appointment is a single event, so nothing beyond the
            // parent is stored.
            if(string.IsNullOrEmpty(appointment.RecurrenceInfo))
            {
                return;
            }
            var nextStartDate= new DateTime();
            var nextEndDate=new DateTime();
            // The parent's length is reused for every occurrence; for example, 9:00 to 10:30 gives
            // 1 hour 30 minutes.
            var duration=appointment.EndTime-appointment.StartTime;
            var recurrenceType=Convert.ToString(appointment.RecurrenceDetails.Type);
            // An open-ended range is capped by overwriting OccurrenceCount on the parent itself to
            // 10, so ten occurrences are generated.
            if(Convert.ToString(appointment.RecurrenceDetails.Range)=="NoEndDate")
            {
                appointment.RecurrenceDetails.OccurrenceCount=10;
            }
            // Each pass after the first steps forward from the previous occurrence's dates, not
            // from the recurrence start.
            for (int i = 0; i < appointment.RecurrenceDetails.OccurrenceCount; i++)
            {
                var newAppointment=new AppointmentVO();
                newAppointment.RecurrenceParent=appointment;
                newAppointment.Subject=appointment.Subject;
                newAppointment.Status=appointment.Status;
                newAppointment.Description=appointment.Description;
                newAppointment.Label=appointment.Label;
                newAppointment.Location=appointment.Location;
                newAppointment.AllDay=appointment.AllDay;
                newAppointment.EventType=appointment.EventType;
                newAppointment.Employee=appointment.Employee;
                newAppointment.UserSelected=appointment.UserSelected;
                if(i==0)
                {
                    // The first occurrence starts at the recurrence start and keeps the parent's
                    // duration.
                    newAppointment.StartTime=appointment.RecurrenceDetails.Start;
                    newAppointment.EndTime= appointment.RecurrenceDetails.Start+duration;
                    nextStartDate=appointment.RecurrenceDetails.Start;
                    nextEndDate=appointment.RecurrenceDetails.Start+duration;
                }
                else
                {
                    if(recurrenceType=="Daily")
                    {
                        // Daily shifts start and end separately. Every other type rebuilds the end
                        // from the new start plus the duration. For example, Weekly with
                        // Periodicity 2 moves Monday 9:00 to the Monday two weeks later at 9:00,
                        // ending at 10:30.
                        nextStartDate=nextStartDate.AddDays(appointment.RecurrenceDetails.Periodicity);
                        nextEndDate=nextEndDate.AddDays(appointment.RecurrenceDetails.Periodicity);
                    }
                    else if(recurrenceType=="Weekly")
                    {
                        nextStartDate=nextStartDate.AddDays(7*appointment.RecurrenceDetails.Periodicity);
                        nextEndDate=nextStartDate+duration;
                    }
                    else if(recurrenceType=="Monthly")
                    {
                        nextStartDate=nextStartDate.AddMonths(appointment.RecurrenceDetails.Periodicity);
                        nextEndDate=nextStartDate+duration;
                    }
                    else if(recurrenceType=="Yearly")
                    {
                        nextStartDate=nextStartDate.AddYears(appointment.RecurrenceDetails.Periodicity);
                        nextEndDate=nextStartDate+duration;
                    }
                    else if(recurrenceType=="Minutely")
                    {
                        nextStartDate=nextStartDate.AddMinutes(appointment.RecurrenceDetails.Periodicity);
                        nextEndDate=nextStartDate+duration;
                    }
                    else if(recurrenceType=="Hourly")
                    {
                        nextStartDate=nextStartDate.AddHours(appointment.RecurrenceDetails.Periodicity);
                        nextEndDate=nextStartDate+duration;
                    }
                    // A type matching none of the branches leaves the dates unchanged, so that
                    // occurrence repeats the previous one's times.
                    newAppointment.StartTime=nextStartDate;
                    newAppointment.EndTime=nextEndDate;
                }
                // Every occurrence is stored individually with Merge rather than Persist.
                _dao.Merge(newAppointment);
            }
        }  
        public string Delete(AppointmentVO appointment)
        {
            // Passes through whatever text the DAO returns.
            return _dao.Delete(appointment);
        }
        private void validate(AppointmentVO appointment)
        {
            if(appointment.Employee==null)
            {
                throw new BEException(appointment.Code,BEException.MessageNumber.NoEmployee);
            }
            if(appointment.UserSelected==null)
            {
                throw new BEException(appointment.Code,BEException.MessageNumber.NoUser);
            }
        }
        public AppointmentVO GetNewAppointment()
        {
            // Code is the DAO's last code as text, and Number parses it back, so a non-numeric
            // code makes Convert.ToInt32 throw. Start and end are both set to now, giving a
            // zero-length appointment.
            var appointment=new AppointmentVO()
            {
                Code=_dao.GetLastCode().ToString()
            };
            appointment.Number=Convert.ToInt32(appointment.Code);
            appointment.StartTime=DateTime.Now;
            appointment.EndTime=DateTime.Now;
            return appointment;
        }
    }
}
