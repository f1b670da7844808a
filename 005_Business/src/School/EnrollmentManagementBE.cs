/*
 * Business layer for enrollments: it proposes a code and number for new enrollments and turns raw
 * search rows into partly filled enrollments. On save it validates, saves any invoice that has
 * items as a locked credit invoice for the student, links the guardian to the student, and then
 * merges. The order in Persist matters: validate strips empty invoice items before the invoice is
 * judged, and the invoice is persisted before the enrollment is merged. Delete reloads the stored
 * record by Id first.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Data;
using Data.VO.Commons;
using Data.VO.Accounts;
using Data.VO.School;
using System.Linq;
using Business.Tools;
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.DAO.Accounts.Representative;
using Data.DAO.School;
using Data.VO.Accounts.Representative;
using Business.Commons;
using Invoice = Data.VO.Store.InvoiceVO;
using Business.Store;
using Business.Accounts;

namespace Business.School
{
    public class EnrollmentManagementBE
    {
        private EnrollmentManagementDAO _dao = new EnrollmentManagementDAO();

        public EnrollmentManagementVO GetNew()
        {
            EnrollmentManagementVO enrollmentManagement = new EnrollmentManagementVO();
            getLastCodeNumber(ref enrollmentManagement);
            return enrollmentManagement;
        }

        private void getLastCodeNumber(ref EnrollmentManagementVO enrollment)
        {
            enrollment.Code = _dao.GetLastCode(enrollment.GetType());
            // The number is taken as returned, and only the code is retried against existing
            // records below.
            enrollment.Number = _dao.GetLastNumber(enrollment.GetType());

            enrollment.Code = StringLib.GetLastDigit(enrollment.Code);

            while (_dao.IsCodeExist(enrollment.GetType(), enrollment.Id, enrollment.Code))
                enrollment.Code = StringLib.GetLastDigit(enrollment.Code);
        }

        public EnrollmentManagementVO getBy(Guid enrollmentId)
        {
            return _dao.getBy(enrollmentId);
        }

        public IList<EnrollmentManagementVO> GetEnrollmentBy(string code,DateTime from,DateTime to)
        {
            EnrollmentManagementBE enrollmentBE = new EnrollmentManagementBE();
            // Hands the work to the private row mapper through a new instance, which has its own
            // DAO.
            return enrollmentBE.GetEnrollmentsBy(code, from, to);
        }

        /// <summary>
        /// Maps each object[] row by position: 0 Id, 1 Code, 2 Number, 3 StudentNumber, 4
        /// BusSubscription, 5–7 the student's code, local name and English name, 8–10 the
        /// guardian's, and 11–13 the bus's. The column order must match the DAO query exactly. Only
        /// these fields are filled on the nested Student, Guardian and Bus objects.
        /// </summary>
        private IList<EnrollmentManagementVO> GetEnrollmentsBy(string code,DateTime from,DateTime to)
        {
            IList<EnrollmentManagementVO> ListEnrollment = new List<EnrollmentManagementVO>();
            System.Collections.IList list = _dao.GetEnrollmentsBy(code, from, to);
            int index = 0;
            foreach (object[] objectItem in list)
            {
                // The index is reset for each row so every row is read from column 0.
                index = 0;
                EnrollmentManagementVO enrollment = new EnrollmentManagementVO();
                enrollment.Id = (Guid)objectItem[index++];
                enrollment.Code = Convert.ToString(objectItem[index++]);
                enrollment.Number = Convert.ToInt32(objectItem[index++]);
                enrollment.StudentNumber = Convert.ToInt32(objectItem[index++]);
                // This is a direct cast, not Convert, so the column value must unbox to the enum's
                // type.
                enrollment.BusSubscription = (EnrollmentManagementVO.BusSubscriptions)objectItem[index++];
                enrollment.Student = new CustomerSupplierVO();
                enrollment.Student.Code = Convert.ToString(objectItem[index++]);
                enrollment.Student.LocalName = Convert.ToString(objectItem[index++]);
                enrollment.Student.EnglishName = Convert.ToString(objectItem[index++]);
                enrollment.Guardian = new RepresentativeVO();
                enrollment.Guardian.Code = Convert.ToString(objectItem[index++]);
                enrollment.Guardian.LocalName = Convert.ToString(objectItem[index++]);
                enrollment.Guardian.EnglishName = Convert.ToString(objectItem[index++]);
                // A Bus object is created for every row, whatever the subscription.
                enrollment.Bus = new BusVO();
                enrollment.Bus.Code = Convert.ToString(objectItem[index++]);
                enrollment.Bus.LocalName = Convert.ToString(objectItem[index++]);
                enrollment.Bus.EnglishName = Convert.ToString(objectItem[index++]);
                ListEnrollment.Add(enrollment);
            }
            return ListEnrollment;
        }

        public string Delete(EnrollmentManagementVO enrollment)
        {
            // A null enrollment returns a message string instead of throwing.
            if (enrollment == null)
                return "No enrollment was found";

            // Reloads the enrollment by Id so the DAO deletes the stored record rather than the
            // caller's copy.
            enrollment = _dao.getBy(enrollment.Id);
            var invoice = enrollment.Invoice;
            return _dao.Delete(enrollment);
        }
        public string Persist(EnrollmentManagementVO enrollment)
        {
            // validate runs first. It throws on a missing student, a clashing code or number, or a
            // missing bus, and it drops invoice items that have no Item, so the count tested next
            // is the filtered one. After filtering, an unsaved invoice (empty Id) left with no
            // items is set to null so no empty invoice is linked. A saved invoice left with no
            // items stays attached and does not go through InvoiceBE.
            validate(ref enrollment);

            // An invoice that has items is saved first as a locked credit invoice. It is billed to
            // the student's account, with the guardian set as the representative.
            if (enrollment.Invoice!=null&&enrollment.Invoice.InvoiceItems.Count > 0)
            {
                enrollment.Invoice.IsLocked = true;
                enrollment.Invoice.Type = Invoice.InvoiceTypes.Credit;
                enrollment.Invoice.CustomerSupplier = enrollment.Student;
                enrollment.Invoice.AccountDebit = new CustomerSupplierBE().GetCustomerSupplierAccoun(enrollment.Student);
                enrollment.Invoice.Representative = enrollment.Guardian;
                new InvoiceBE().Persist(enrollment.Invoice, false);
            }
            else if (enrollment.Invoice!=null&&enrollment.Invoice.Id == Guid.Empty && enrollment.Invoice.InvoiceItems.Count == 0)
                enrollment.Invoice = null;
            

            // Runs before Merge so the student's representative list already holds the guardian
            // when the enrollment is merged.
            bindRepresentative_With_Customer(ref enrollment);
            return _dao.Merge(enrollment);
        }

        private void bindRepresentative_With_Customer(ref EnrollmentManagementVO enrollment) 
        {
            //we made the assumtion that representative will be exist always and the 
            //representative insertion will be in the constructor of enrollment
            if (enrollment.Student != null && enrollment.Guardian != null) 
            {
                Guid guardianId = enrollment.Guardian.Id;
                if (enrollment.Student.Representatives == null)
                {
                    // A representatives list that was not loaded is filled from the stored links.
                    // An existing list is kept as it is.
                    enrollment.Student.Representatives =  new RepresentativeDAO().getCustSuppRepresentative(enrollment.Student);
                }

                // A link is added only when no existing link points at a representative with the
                // guardian's Id, so saving the same enrollment twice adds one link.
                if (enrollment.Student.Representatives.Count == 0 || !enrollment.Student.Representatives.Any(o => o.Representative.Id == guardianId))
                {
                    CustomerSupplierRepresentativeVO newCustomerSupplierRepresentativeVO = new CustomerSupplierRepresentativeVO();
                    newCustomerSupplierRepresentativeVO.Representative = enrollment.Guardian;
                    newCustomerSupplierRepresentativeVO.CustomerSupplier = enrollment.Student;
                    enrollment.Student.Representatives.Add(newCustomerSupplierRepresentativeVO);
                }
                
            }
        }

        private void validate(ref EnrollmentManagementVO enrollment)
        {
            if (enrollment.Student == null)
                throw new BEException("Please select a Student", BEException.MessageNumber.FieldIsNull);

            if (_dao.IsCodeExist(enrollment.GetType(), enrollment.Id, enrollment.Code))
                throw new BEException(enrollment.Code, BEException.MessageNumber.CodeExist);

            if (_dao.IsCodeExist(enrollment.GetType(), enrollment.Id, String.Format("{0}", enrollment.Number), "Number"))
                throw new BEException(String.Format("{0}", enrollment.Number), BEException.MessageNumber.NumerExist);

            // Any subscription other than NoneRiders needs a bus.
            if (enrollment.BusSubscription != EnrollmentManagementVO.BusSubscriptions.NoneRiders && enrollment.Bus == null)
                throw new BEException("Please select a Bus", BEException.MessageNumber.FieldIsNull);

            if (enrollment.Invoice != null && enrollment.Invoice.InvoiceItems.Count > 0)
            {
                // Remove all the empty items.
                enrollment.Invoice.InvoiceItems = enrollment.Invoice.InvoiceItems.Where(o => o.Item != null).ToList();
            }
            if (enrollment.Conditions != null && enrollment.Conditions.Count > 0)
            {
                // A ref parameter cannot be captured inside a lambda, so the reference is copied
                // to a local first. Each condition is then pointed back at this enrollment.
                EnrollmentManagementVO enrollmentTemp = enrollment;
                enrollment.Conditions.ForEach(o => o.EnrollmentManagement = enrollmentTemp);
            }
        }
    }
}
