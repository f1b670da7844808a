/*
 * Edits one maintenance job held in _maintenanceJob, which every handler reads and changes in
 * place. ShowForm settles the job property and may load the job before the form opens. Load then
 * wires the select boxes, builds the grid and calls beginEdit, which creates a new job from the
 * property when none is loaded and copies the job into the controls. Header fields stay in their
 * controls until endEdit copies them back, so it must run before Persist. Select boxes, by
 * contrast, write straight into the job or its focused detail row, and toolbar navigation swaps in
 * another job of the same property and shows it again through beginEdit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Maintenance;
using DevExpress.XtraGrid.Columns;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceJob
{
    /// <summary>
    /// A maintenance job. Choosing its request copies the request's party, element, model and
    /// kinds onto the job (MaintenanceJobFDM.GetMaintenanceJobItems_FromRequest). Each kind of the
    /// job moves through the maintenance stages: choosing a stage puts the focused kind into it
    /// from now on. Opened by ShowForm for a job id, or new (Guid.Empty) under the given job
    /// property.
    /// </summary>
    public partial class frmMaintenanceJob : AppFormBase
    {
        /// <summary>
        /// Single data-access object, reused for loading, creating, saving, deleting and stepping
        /// through jobs.
        /// </summary>
        MaintenanceJobFDM _fdm = new MaintenanceJobFDM();
        /// <summary>
        /// Job on screen, shared by all handlers; null tells beginEdit to create a new one from
        /// _maintenanceJobProperty.
        /// </summary>
        MaintenanceJobVO _maintenanceJob;
        /// <summary>
        /// Set by ShowForm; it decides which property GetNew creates a job for, and its Id scopes
        /// first, last, previous and next navigation.
        /// </summary>
        MaintenanceJobPropertyVO _maintenanceJobProperty;

        public frmMaintenanceJob()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the job maintenanceJobId, or a new one (Guid.Empty) under maintenanceJobProperty,
        /// else the property fkMaintenanceJobPropertyID, else the default job property; isDialog
        /// opens it as a dialog.
        /// </summary>
        public void ShowForm(Guid maintenanceJobId, MaintenanceJobPropertyVO maintenanceJobProperty = null, Guid fkMaintenanceJobPropertyID = new Guid(), bool isDialog = false)
        {
            // The passed property wins; the lookup by fkMaintenanceJobPropertyID and then the
            // default are tried only while the result is still null.
            _maintenanceJobProperty = maintenanceJobProperty;
            if (_maintenanceJobProperty == null && fkMaintenanceJobPropertyID != Guid.Empty)
                _maintenanceJobProperty = new MaintenanceJobPropertyFDM().GetMaintenanceJobPropertyBy(fkMaintenanceJobPropertyID);
            if (_maintenanceJobProperty == null)
                _maintenanceJobProperty = _fdm.GetDefaultProperty();
            // With Guid.Empty no job is loaded here, so beginEdit during Load creates it from the
            // property chosen above.
            if (maintenanceJobId != Guid.Empty)
                _maintenanceJob = _fdm.GetMaintenanceJobById(maintenanceJobId);
            OpenForm(this, isDialog);
        }

        private void frmMaintenanceJob_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo lists the Statuses enum values, so SelectedValue holds a Statuses
                // value that endEdit casts back.
                cbStatus.EnumDataSource = typeof(MaintenanceJobVO.Statuses);
                stbMaintenanceRequest.SelectClick += stbMaintenanceRequest_SelectClick;
                stbCustomer.SelectClick += stbCustomer_SelectClick;
                stbMaintenanceElement.SelectClick += stbMaintenanceElement_SelectClick;
                stbMaintenanceModel.SelectClick += stbMaintenanceModel_SelectClick;
                stbMaintenanceKind.SelectClick += stbMaintenanceKind_SelectClick;
                stbMaintenancePart.SelectClick += stbMaintenancePart_SelectClick;
                stbMaintenanceDefective.SelectClick += stbMaintenanceDefective_SelectClick;
                stbMaintenanceStage.SelectClick += stbMaintenanceStage_SelectClick;
                // createGrid runs before beginEdit binds the details, so the grid uses the columns
                // defined there.
                createGrid();
                beginEdit();
            }
            catch (Exception ex)
            {
                // A failure while wiring or loading is shown through AppHelper instead of
                // propagating out of Load.
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Field names are binding paths into each detail row; the stage columns read through
            // the row's MaintenanceJobStage. Only Quantity and Note are editable, while kind,
            // part, defective and stage are set through the select boxes.
            addColumn("MaintenanceKind.Name", HelperName.MaintenanceKind, false);
            addColumn("MaintenancePart.Name", HelperName.MaintenancePart, false);
            addColumn("MaintenanceDefective.Name", HelperName.MaintenanceDefective, false);
            addColumn("Quantity", HelperName.Quantity, true);
            addColumn("MaintenanceJobStage.MaintenanceStage.Name", HelperName.MaintenanceStage, false);
            addColumn("MaintenanceJobStage.StartDate", HelperName.StartDate, false);
            addColumn("Note", HelperName.Note, true);
        }

        /// <summary>
        /// Name and FieldName are both the binding path. VisibleIndex takes the current column
        /// count, so the call order in createGrid is the display order: the first call gets index
        /// 0, and Quantity gets 3.
        /// </summary>
        private void addColumn(string fieldName, string caption, bool allowEdit)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            col.OptionsColumn.AllowEdit = allowEdit;
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void beginEdit()
        {
            // A null job means a new one, which is how refresh and delete clear the form.
            if (_maintenanceJob == null)
                _maintenanceJob = _fdm.GetNew(_maintenanceJobProperty);
            // The caption is the job property's name, or empty when the job has no property.
            Text = _maintenanceJob.MaintenanceJobProperty?.Name;
            tbCode.Text = _maintenanceJob.Code;
            dtReceivedDate.Value = _maintenanceJob.ReceivedDate;
            stbMaintenanceRequest.Text = _maintenanceJob.MaintenanceRequest?.Code;
            showParties();
            cbStatus.SelectedValue = _maintenanceJob.Status;
            tbNote.Text = _maintenanceJob.Note;
            // The grid is bound to the job's own details list, so cell edits and rows added by the
            // kind select change the job directly.
            gcMain.DataSource = _maintenanceJob.MaintenanceJobDetails;
            gvMain.RefreshData();
        }

        /// <summary>
        /// Redisplays the three party fields from the job; it runs after each party select and
        /// inside beginEdit.
        /// </summary>
        private void showParties()
        {
            stbCustomer.Text = _maintenanceJob.Customer?.Name;
            stbMaintenanceElement.Text = _maintenanceJob.MaintenanceElement?.Name;
            stbMaintenanceModel.Text = _maintenanceJob.MaintenanceModel?.Name;
        }

        /// <summary>
        /// CloseEditor first commits a grid cell still being edited, so a typed Quantity or Note
        /// reaches the row before saving.
        /// </summary>
        private void endEdit()
        {
            gvMain.CloseEditor();
            _maintenanceJob.Code = tbCode.Text;
            _maintenanceJob.ReceivedDate = dtReceivedDate.Value;
            // Status is written only when the combo holds a Statuses value; with no selection the
            // job keeps its previous status.
            if (cbStatus.SelectedValue is MaintenanceJobVO.Statuses)
                _maintenanceJob.Status = (MaintenanceJobVO.Statuses)cbStatus.SelectedValue;
            _maintenanceJob.Note = tbNote.Text;
        }

        /// <summary>
        /// The request's party, element, model, note and kinds replace the job's.
        /// </summary>
        private void stbMaintenanceRequest_SelectClick(object sender, EventArgs e)
        {
            // Cancelling the picker leaves the job untouched, and the last line puts the current
            // request's code back into the box.
            MaintenanceRequestVO maintenanceRequest = stbMaintenanceRequest.ShowEntitySelect<MaintenanceRequestVO>(frmServerSelect.Kinds.MaintenanceRequest);
            if (maintenanceRequest != null)
            {
                _maintenanceJob.MaintenanceRequest = maintenanceRequest;
                // Passed by ref, so the method can replace the job object itself; beginEdit then
                // rebinds every control, grid included, to the result.
                _fdm.GetMaintenanceJobItems_FromRequest(ref _maintenanceJob);
                beginEdit();
            }
            stbMaintenanceRequest.Text = _maintenanceJob.MaintenanceRequest?.Code;
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            // The ?? operator keeps the current customer when the picker returns null, so
            // cancelling never clears a party; the element and model selects work the same way.
            _maintenanceJob.Customer = stbCustomer.ShowEntitySelect<CustomerSupplierVO>(frmServerSelect.Kinds.Customer) ?? _maintenanceJob.Customer;
            showParties();
        }

        private void stbMaintenanceElement_SelectClick(object sender, EventArgs e)
        {
            _maintenanceJob.MaintenanceElement = stbMaintenanceElement.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceElementSub) ?? _maintenanceJob.MaintenanceElement;
            showParties();
        }

        private void stbMaintenanceModel_SelectClick(object sender, EventArgs e)
        {
            _maintenanceJob.MaintenanceModel = stbMaintenanceModel.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceModelSub) ?? _maintenanceJob.MaintenanceModel;
            showParties();
        }

        /// <summary>
        /// The chosen kind goes into the first blank row of the job (one is added when none is
        /// left) with a quantity of one.
        /// </summary>
        private void stbMaintenanceKind_SelectClick(object sender, EventArgs e)
        {
            // The box is emptied right after picking because it only adds kinds and never displays
            // one.
            MaintenanceModuleVO maintenanceKind = stbMaintenanceKind.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceKindSub);
            stbMaintenanceKind.Text = string.Empty;
            if (maintenanceKind == null) return;
            // Reusing a row that has no kind stops empty rows from piling up; a new detail is
            // appended only when no such row exists.
            MaintenanceJobDetailsVO detail = _maintenanceJob.MaintenanceJobDetails.FirstOrDefault(o => o.MaintenanceKind == null);
            if (detail == null)
            {
                detail = new MaintenanceJobDetailsVO();
                _maintenanceJob.MaintenanceJobDetails.Add(detail);
            }
            detail.MaintenanceKind = maintenanceKind;
            detail.MaintenanceJob = _maintenanceJob;
            // A reused row keeps a quantity already entered, so 3 stays 3, while a new row with 0
            // becomes 1.
            if (detail.Quantity == 0) detail.Quantity = 1;
            gvMain.RefreshData();
            // The list index serves as the row handle, which matches while the grid is unsorted.
            // This moves focus to the new kind's row for the part, defective and stage selects.
            gvMain.FocusedRowHandle = _maintenanceJob.MaintenanceJobDetails.IndexOf(detail);
        }

        /// <summary>
        /// A negative handle (no focus, or a group row) or a row without a kind gives null, and the
        /// part, defective and stage handlers then return without change.
        /// </summary>
        private MaintenanceJobDetailsVO focusedDetail()
        {
            if (gvMain.FocusedRowHandle < 0) return null;
            MaintenanceJobDetailsVO detail = gvMain.GetRow(gvMain.FocusedRowHandle) as MaintenanceJobDetailsVO;
            return detail?.MaintenanceKind == null ? null : detail;
        }

        private void stbMaintenancePart_SelectClick(object sender, EventArgs e)
        {
            MaintenanceJobDetailsVO detail = focusedDetail();
            if (detail == null) return;
            // Cancelling keeps the part already set; the box is emptied because the chosen part
            // shows in the grid instead.
            detail.MaintenancePart = stbMaintenancePart.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenancePartSub) ?? detail.MaintenancePart;
            stbMaintenancePart.Text = string.Empty;
            gvMain.RefreshData();
        }

        private void stbMaintenanceDefective_SelectClick(object sender, EventArgs e)
        {
            MaintenanceJobDetailsVO detail = focusedDetail();
            if (detail == null) return;
            // As with the part, a null from the picker keeps the previous defective.
            detail.MaintenanceDefective = stbMaintenanceDefective.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceDefectiveSub) ?? detail.MaintenanceDefective;
            stbMaintenanceDefective.Text = string.Empty;
            gvMain.RefreshData();
        }

        /// <summary>
        /// Moves the focused kind into the chosen stage from now on. A received job is in
        /// progress once a kind has a stage.
        /// </summary>
        private void stbMaintenanceStage_SelectClick(object sender, EventArgs e)
        {
            MaintenanceJobDetailsVO detail = focusedDetail();
            if (detail == null) return;
            MaintenanceStageVO maintenanceStage = stbMaintenanceStage.ShowEntitySelect<MaintenanceStageVO>(frmServerSelect.Kinds.MaintenanceStage);
            stbMaintenanceStage.Text = string.Empty;
            if (maintenanceStage == null) return;
            // Each row holds a single stage record, created on first use and then reused. Picking
            // another stage overwrites it, restarts StartDate at now and clears EndDate, so the
            // earlier stage is not kept on the row.
            if (detail.MaintenanceJobStage == null)
                detail.MaintenanceJobStage = new MaintenanceJobStageVO();
            detail.MaintenanceJobStage.MaintenanceStage = maintenanceStage;
            detail.MaintenanceJobStage.StartDate = DateTime.Now;
            detail.MaintenanceJobStage.EndDate = null;
            // Only Received turns into InProgress. The combo is updated as well, otherwise endEdit
            // would write the old status back on save.
            if (_maintenanceJob.Status == MaintenanceJobVO.Statuses.Received)
            {
                _maintenanceJob.Status = MaintenanceJobVO.Statuses.InProgress;
                cbStatus.SelectedValue = _maintenanceJob.Status;
            }
            gvMain.RefreshData();
        }

        /// <summary>
        /// A null from a navigation call leaves the current job on screen; otherwise the job is
        /// fetched again by Id and redisplayed.
        /// </summary>
        private void show(MaintenanceJobVO maintenanceJob)
        {
            if (maintenanceJob == null) return;
            _maintenanceJob = _fdm.GetMaintenanceJobById(maintenanceJob.Id);
            beginEdit();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Navigation is limited to jobs of the current property, and Guid.Empty is passed
                // when there is none.
                Guid propertyId = _maintenanceJobProperty == null ? Guid.Empty : _maintenanceJobProperty.Id;
                switch (e.ClickedItem.Name)
                {
                    case "btnSave":
                        // endEdit must come first, or changes still in the header controls and the
                        // open grid cell would not be saved.
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(_maintenanceJob));
                        // The save stores a copy: the form goes on with the stored job of this number.
                        show(_fdm.getNext(_maintenanceJob.Number - 1, propertyId));
                        break;
                    case "btnDelete":
                        // A job never stored (Id is Guid.Empty) is not sent to Delete.
                        if (_maintenanceJob.Id == Guid.Empty) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_maintenanceJob));
                        // After deleting, the form starts a new job of the same property.
                        _maintenanceJob = null;
                        beginEdit();
                        break;
                    case "btnRefresh":
                        // Refresh discards unsaved changes and starts a new job rather than
                        // reloading the current one.
                        _maintenanceJob = null;
                        beginEdit();
                        break;
                    case "btnFirst":
                        show(_fdm.getFirst(propertyId));
                        break;
                    case "btnLast":
                        show(_fdm.getLast(propertyId));
                        break;
                    case "btnPrevious":
                        // Both steps count from the job's Number. For Number 7, next asks for the
                        // job after 7, and save's Number - 1 asks for the one after 6, the saved
                        // job 7 itself.
                        show(_fdm.getPrevious(_maintenanceJob.Number, propertyId));
                        break;
                    case "btnNext":
                        show(_fdm.getNext(_maintenanceJob.Number, propertyId));
                        break;
                    case "btnPrint":
                        // Print only sets currentObj to the job on screen; nothing else happens in
                        // this handler.
                        currentObj = _maintenanceJob;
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
