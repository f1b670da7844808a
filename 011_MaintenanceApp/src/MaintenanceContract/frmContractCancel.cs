/*
 * Edits one contract cancellation record. On Load, a non-empty Guid in currentObj loads that
 * record, and anything else leaves _contractCancel null so beginEdit asks the FDM for a new one.
 * beginEdit copies the record into the boxes, and endEdit copies the boxes back just before
 * Persist. The contract is the one field not handled by those two: the picker writes it straight
 * onto the record. The navigation buttons swap in another record through show, which ignores a
 * null result.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Maintenance;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceContract
{
    /// <summary>
    /// Cancels a maintenance contract. Opened through ShowFormDialog: a Guid in currentObj opens
    /// that cancellation, anything else starts a new one. Saving marks the contract Canceled on
    /// the cancellation date (ContractCancelBE).
    /// </summary>
    public partial class frmContractCancel : AppFormBase
    {
        ContractCancelFDM _fdm = new ContractCancelFDM();
        /// <summary>
        /// The record on screen. After the first beginEdit it is never null, because every path
        /// that clears it calls beginEdit again, so the toolbar cases can use it without a check.
        /// </summary>
        ContractCancelVO _contractCancel;

        public frmContractCancel()
        {
            InitializeComponent();
        }

        private void frmContractCancel_Load(object sender, EventArgs e)
        {
            try
            {
                stbMaintenanceContract.SelectClick += stbMaintenanceContract_SelectClick;
                // An empty Guid, null or any non-Guid value skips the lookup and leads to a new
                // record.
                if (currentObj is Guid && (Guid)currentObj != Guid.Empty)
                    _contractCancel = _fdm.GetContractCancelById((Guid)currentObj);
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void beginEdit()
        {
            // A null record here means a new one is needed; GetNew fills a fresh VO before it is
            // shown.
            if (_contractCancel == null)
                _contractCancel = _fdm.GetNew(new ContractCancelVO());
            tbCode.Text = _contractCancel.Code;
            tbSpecialNumber.Text = _contractCancel.SpecialNumber;
            dtCanceledDate.Value = _contractCancel.CanceledDate;
            // A record with no contract yet shows an empty box instead of throwing.
            stbMaintenanceContract.Text = _contractCancel.MaintenanceContract?.Code;
            tbNote.Text = _contractCancel.Note;
        }

        /// <summary>
        /// MaintenanceContract is left out because the picker has already set it on the record.
        /// </summary>
        private void endEdit()
        {
            _contractCancel.Code = tbCode.Text;
            _contractCancel.SpecialNumber = tbSpecialNumber.Text;
            _contractCancel.CanceledDate = dtCanceledDate.Value;
            _contractCancel.Note = tbNote.Text;
        }

        private void stbMaintenanceContract_SelectClick(object sender, EventArgs e)
        {
            MaintenanceContractVO maintenanceContract = stbMaintenanceContract.ShowEntitySelect<MaintenanceContractVO>(frmServerSelect.Kinds.MaintenanceContract);
            // The picker's rows hold a few columns only; the contract is loaded whole, since the
            // cancellation's merge cascades onto it.
            if (maintenanceContract != null)
                _contractCancel.MaintenanceContract = _fdm.GetMaintenanceContractById(maintenanceContract.Id);
            // This runs even when the picker returns null, so the box goes back to the contract
            // the record already holds.
            stbMaintenanceContract.Text = _contractCancel.MaintenanceContract?.Code;
        }

        private void show(ContractCancelVO contractCancel)
        {
            // A null from first, last, previous or next leaves the current record and its boxes
            // untouched.
            if (contractCancel == null) return;
            _contractCancel = contractCancel;
            beginEdit();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnSave":
                        // The boxes must be copied into the record first, or Persist would store
                        // the values loaded earlier.
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(_contractCancel));
                        break;
                    case "btnDelete":
                        // A record never saved has an empty Id, so there is nothing to delete.
                        if (_contractCancel.Id == Guid.Empty) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_contractCancel));
                        _contractCancel = null;
                        beginEdit();
                        break;
                    case "btnRefresh":
                        // Refresh does not reload the current record; it drops it and starts a new
                        // one, discarding any unsaved edits.
                        _contractCancel = null;
                        beginEdit();
                        break;
                    case "btnFirst":
                        show(_fdm.GetGetContractCancelFirst());
                        break;
                    case "btnLast":
                        show(_fdm.GetGetContractCancelLast());
                        break;
                    case "btnPrevious":
                        // The search starts from the current record object, and edits still in the
                        // boxes are not copied into it.
                        show(_fdm.GetPreviousContractCancel(_contractCancel));
                        break;
                    case "btnNext":
                        show(_fdm.GetNextContractCancel(_contractCancel));
                        break;
                    case "btnPrint":
                        // Print only stores the current record in currentObj; no other step
                        // happens here.
                        currentObj = _contractCancel;
                        break;
                    case "btnExit":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
