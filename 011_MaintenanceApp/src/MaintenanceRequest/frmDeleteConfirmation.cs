using System;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Maintenance;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceRequest
{
    /// <summary>
    /// Deletes a maintenance request after asking for the reason (the dialog of
    /// frmAppDeleteConfirmation). The request is kept, marked deleted with that reason.
    /// </summary>
    public class frmDeleteConfirmation : frmAppDeleteConfirmation
    {
        /// <summary>
        /// Asks for the reason and deletes the request maintenanceRequestId; nothing happens when
        /// the dialog is left without a reason.
        /// </summary>
        public void ShowForm(Guid maintenanceRequestId)
        {
            FormShow();
            if (string.IsNullOrEmpty(deletedReason)) return;
            MaintenanceRequestFDM fdm = new MaintenanceRequestFDM();
            MaintenanceRequestVO maintenanceRequest = fdm.GetMaintenanceRequestById(maintenanceRequestId);
            maintenanceRequest.DeletedReason = deletedReason;
            AppHelper.ShowMessage(this, fdm.Delete(maintenanceRequest));
        }
    }
}
