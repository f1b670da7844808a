/*
 * Manages the per-machine license. A hardware fingerprint identifies the machine, and requests and
 * approvals are stored through CompanyLicenseDAO keyed by that fingerprint. An approved license is
 * cached locally as an encrypted "deviceId,fromDate,toDate" file. LicenseAction is the entry
 * point: it calls licensedCheck, which trusts the local file when one can be read and otherwise
 * consults the database, then maps the status to an action, working out a grace period for expired
 * licenses. The _company field carries the database record between these calls, so the NotApproved
 * branch relies on licensedCheck having just filled it.
 */
using Business;
using System;
using System.Globalization;
using System.Text;
using Data.VO.License;
using DeviceId;
using System.Windows.Forms;
using Data.Validation;
using AppServer.AppCode;
using Data.DAO.License;

namespace AppServer.License
{
    public class LicenseHelper
    {
        private const string _licenseFileName = "License.Ixnono";
        private string _path = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Filled from the database lookup in licensedCheck and getActionForExpiredLicense; stays
        /// null until one of them queries the database.
        /// </summary>
        private Data.VO.License.CompanyLicenseVO _company;

        /// <summary>
        /// Decides what to do once the local license has lapsed, based on the database record for
        /// this device.
        /// </summary>
        private LicenseActions getActionForExpiredLicense()
        {
            LicenseActions action = LicenseActions.Licensed;
            _company = isRequestSubmited();
            if (_company == null)
            {
                return LicenseActions.Suspended;
            }
            // Whole days past the record's end date; this is negative when the stored end date is
            // still ahead, e.g. after a renewal.
            int days = (System.DateTime.Now - _company.ToDate).Days;
            if (days < 0)
            {
                // A renewed record is written back to the local file so later checks find a valid
                // license; the status returned by the following licensedCheck call is not used
                // here.
                createLicenseFile(_company);
                licensedCheck();
            }
            switch (_company.ActivationPeriod)
            {
                #region Evaluation
                case CompanyLicenseVO.ActivationPeriods.Evaluation:
                    // Remaining grace days are the period's allowance minus the days overdue. A
                    // Month license 10 days past its end gives 15 - 10 = 5, so Extension; 20 days
                    // past gives -5, so Suspended. Periods not listed in this switch keep the
                    // initial Licensed.
                    days = 7 - days;
                    if (days > 0)
                    {
                        _company.ToDate.AddDays(days);
                        action = LicenseActions.Extension;
                    }
                    else
                    {
                        action = LicenseActions.Suspended;
                    }
                    break;
                #endregion

                case CompanyLicenseVO.ActivationPeriods.Month:
                    #region Month
                    days = 15 - days;
                    if (days > 0)
                    {
                        _company.ToDate.AddDays(days);
                        action = LicenseActions.Extension;
                    }
                    else
                    {
                        action = LicenseActions.Suspended;
                    }
                    break;
                #endregion

                #region Quarter
                case CompanyLicenseVO.ActivationPeriods.Quarter:
                    days = 30 - days;
                    if (days > 0)
                    {
                        _company.ToDate.AddDays(days);
                        action = LicenseActions.Extension;
                    }
                    else
                    {
                        action = LicenseActions.Suspended;
                    }
                    break;
                #endregion

                #region Annual
                case CompanyLicenseVO.ActivationPeriods.Annual:
                    _company.ToDate.AddYears(1);
                    action = LicenseActions.Licensed;
                    break;
                    #endregion
            }
            return action;
        }

        /// <summary>
        /// Throws BEException unless the period spans at least one whole day and RequestedBy is
        /// non-empty and appears in RepCodes. Array.Find throws ArgumentNullException if RepCodes
        /// is null.
        /// </summary>
        private void validate(ref CompanyLicenseVO company)
        {
            if ((company.ToDate - company.FromDate).Days < 1)
            {
                throw new BEException("Days must be greater than 1", BEException.MessageNumber.EndDateCanNotBeLess);

            }
            if (string.IsNullOrEmpty(company.RequestedBy))
            {
                throw new BEException("Requested By", BEException.MessageNumber.CanNotBeEmpty);

            }

            string requestedById = company.RequestedBy;
            if (string.IsNullOrEmpty(Array.Find(company.RepCodes, o => o == requestedById)))
            {
                throw new BEException("Requested By", BEException.MessageNumber.CanNotBeEmpty);
            }
        }

        /// <summary>
        /// Writes the encrypted license for the given record to License.Ixnono in the application
        /// base folder, in the layout licensedCheck parses.
        /// </summary>
        public void createLicenseFile(CompanyLicenseVO company)
        {
            StringBuilder str = new StringBuilder();
            str.Append(company.DeviceId);
            str.Append(",");
            // ToShortDateString follows the current culture, and licensedCheck parses with
            // Convert.ToDateTime under the current culture, so the file only reads back under a
            // compatible date format.
            str.Append(company.FromDate.ToShortDateString());
            str.Append(",");
            str.Append(company.ToDate.ToShortDateString());

            if (string.IsNullOrEmpty(str.ToString()))
            {
                return;

            }
            var decryptString = DataEncryptor.EncryptString(str.ToString());
            var fileHelper = new FileHelper();
            fileHelper.createFile(_path, _licenseFileName, decryptString, true);
        }
        /// <summary>
        /// The fingerprint combines the processor ID and the motherboard serial. The same hardware
        /// yields the same string, which keys both the database record and the local file.
        /// </summary>
        public String getDeviceId()
        {
            // Specify a detailed hardware fingerprint
            return new DeviceIdBuilder()
                .OnWindows(windows => windows
                .AddProcessorId()
                .AddMotherboardSerialNumber()
              )
              .ToString();
        }

        public CompanyLicenseVO getLicenseInfo()
        {
            string deviceId = getDeviceId();
            return new CompanyLicenseDAO().getLicenseInfo(deviceId);
        }
        /// <summary>
        /// Produces the same encrypted text that createLicenseFile stores, for this machine and the
        /// given dates.
        /// </summary>
        public string getLicenseKeyEncrypted(DateTime fromDate, DateTime toDate)
        {
            string str = getDeviceId() + "," + fromDate.ToShortDateString() + "," + toDate.ToShortDateString();
            return DataEncryptor.EncryptString(str);
        }
        public CompanyLicenseVO isRequestSubmited()
        {
            string deviceId = getDeviceId();
            return new CompanyLicenseDAO().getLicenseInfo(deviceId);
        }

        /// <summary>
        /// NotRequestedYet opens the license request form modally and then returns RequestSubmit.
        /// </summary>
        public LicenseActions LicenseAction()
        {
            LicenseStatuses licenseStatus = licensedCheck();
            LicenseActions action = LicenseActions.Licensed;
            switch (licenseStatus)
            {
                case LicenseStatuses.NotRequestedYet:
                    action = LicenseActions.RequestSubmit;
                    frmLicense frm = new frmLicense();
                    frm.ShowDialog();
                    break;
                case LicenseStatuses.NotApproved:
                    action = LicenseActions.Pending;
                    _company.ToDate.AddDays(1);
                    break;
                case LicenseStatuses.Approved:
                    action = LicenseActions.Licensed;
                    break;
                case LicenseStatuses.Expired:
                    action = getActionForExpiredLicense();
                    break;
            }
            return action;
        }
        /// <summary>
        /// Returns Approved only when the decrypted file names this machine's fingerprint and the
        /// current time lies between its from and to dates. Both parse as midnight, so the end day
        /// itself already counts as Expired. Any other readable file also gives Expired.
        /// </summary>
        public LicenseStatuses licensedCheck()
        {
            string encrtyptedLicenseStr = readLicenseFromLocalFile();
          
          

            if (!string.IsNullOrEmpty(encrtyptedLicenseStr))
            {
                string[] licenseStr = encrtyptedLicenseStr.Split(',');
                string licenseDeviceId = string.Empty;
                int countr = 0;
                System.DateTime fromDate = System.DateTime.Now;
                System.DateTime toDate = System.DateTime.Now;
                // Fields are taken by position: 0 is the device id, 1 the start date and 2 the end
                // date, and missing fields leave the dates at now. Convert.ToDateTime runs outside
                // the try, so an unparsable date throws to the caller.
                foreach (string str in licenseStr)
                {
                    if (countr == 0)
                    {
                        licenseDeviceId = str;
                    }
                    if (countr == 1)
                    {
                        fromDate = Convert.ToDateTime(str);
                    }
                    else if (countr == 2)
                    {
                        toDate = Convert.ToDateTime(str);
                    }
                    countr = countr + 1;
                }
                  if (System.DateTime.Now >= fromDate && System.DateTime.Now <= toDate && getDeviceId().Equals(licenseDeviceId))
                {
                    return LicenseStatuses.Approved;
                }
                return LicenseStatuses.Expired;
            }

            #region
            try
            {
                // With no usable local file, the database record decides between NotRequestedYet,
                // NotApproved and Approved.
                _company = isRequestSubmited();

                if (_company == null)
                {
                    return LicenseStatuses.NotRequestedYet;
                }

                if (!_company.IsApproved)
                {
                    return LicenseStatuses.NotApproved;
                }

                if (_company.IsApproved)
                {
                    // Caches the approved record in the local file so later checks take the file
                    // path instead of the database.
                    createLicenseFile(_company);
                    licensedCheck();
                    return LicenseStatuses.Approved;
                }

            }
            catch (Exception ex)
            {
                // Any failure on this path is shown to the user and reported as NotRequestedYet.
                MessageBox.Show(ex.ToString());
                return LicenseStatuses.NotRequestedYet;
            }
            #endregion
            return LicenseStatuses.NotRequestedYet;
        }

        #region Local File

        /// <summary>
        /// Returns the decrypted file contents, or an empty string when reading yields nothing or
        /// reading or decrypting throws. An empty result sends licensedCheck to the database path.
        /// </summary>
        public string readLicenseFromLocalFile()
        {
            try
            {
                string licenseStr = string.Empty;
                var fileHelper = new FileHelper();
                licenseStr = fileHelper.readFile(_path, _licenseFileName);

                if (string.IsNullOrEmpty(licenseStr))
                {
                    return string.Empty;
                }
                return DataEncryptor.DecryptString(licenseStr);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion
        /// <summary>
        /// Stamps the request with the OS user, machine name, OS and runtime versions, the country
        /// from the current culture and this device's fingerprint. It then validates the request,
        /// which throws BEException on failure, persists it and returns the DAO's result.
        /// </summary>
        public string submitLicenseRequest(CompanyLicenseVO company)
        {
            company.OSUserName = System.Environment.UserName;
            company.MachineName = System.Environment.MachineName;
            company.OSVersion = System.Environment.OSVersion.VersionString;
            company.UserDomainName = System.Environment.UserDomainName;
            company.Version = System.Environment.Version.ToString();
            company.CountryName = new RegionInfo(CultureInfo.CurrentCulture.Name).EnglishName;
            company.DeviceId = getDeviceId();

            validate(ref company);

            return new CompanyLicenseDAO().Persist(company);
        }
        /// <summary>
        /// Marks the record approved and persists it. On this device's next licensedCheck without a
        /// readable local file, the record is found approved and the file is written.
        /// </summary>
        public string approveLicenseRequest(CompanyLicenseVO company)
        {
            company.IsApproved = true;
            return new CompanyLicenseDAO().Persist(company);
        }
        public string Delete(CompanyLicenseVO company)
        {
            company.IsApproved = true;
            return new CompanyLicenseDAO().Delete(company);
        }
    }
}
