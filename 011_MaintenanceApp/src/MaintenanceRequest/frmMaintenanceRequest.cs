/*
 * Edits one maintenance request: its header and its list of requested kinds. ShowForm resolves the
 * request property and, for a non-empty id, loads the request before OpenForm; Load then wires the
 * picker buttons, builds the grid and calls beginEdit, which copies the request (or a new one from
 * GetNew) into the controls. The header pickers write straight into _maintenanceRequest, while
 * code, date, priority and note go back only in endEdit, just before Persist. The kind picker
 * fills rows of RequestKinds, and the part and defect pickers change the focused row. The toolbar
 * steps through requests by number within the same property.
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
using Data.VO.RealEstate;
using DevExpress.XtraGrid.Columns;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceRequest
{
    /// <summary>
    /// A maintenance request: the customer, the element and model to maintain, the unit, and the
    /// kinds of maintenance asked for (each with its part and defect). Opened by ShowForm for a
    /// request id, or new (Guid.Empty) under the given request property.
    /// </summary>
    public partial class frmMaintenanceRequest : AppFormBase
    {
        MaintenanceRequestFDM _fdm = new MaintenanceRequestFDM();
        /// <summary>
        /// Null until ShowForm loads a request or beginEdit creates one; the handlers after Load
        /// assume it is set.
        /// </summary>
        MaintenanceRequestVO _maintenanceRequest;
        /// <summary>
        /// The property the request belongs to; it also scopes first, last, previous and next
        /// navigation.
        /// </summary>
        MaintenanceRequestPropertyVO _maintenanceRequestProperty;

        public frmMaintenanceRequest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the request maintenanceRequestId, or a new one (Guid.Empty) under
        /// proMaintenanceRequest, else the property fkMaintenanceRequestPropertyID, else the
        /// default request property.
        /// </summary>
        public void ShowForm(Guid maintenanceRequestId, MaintenanceRequestPropertyVO proMaintenanceRequest = null, Guid fkMaintenanceRequestPropertyID = new Guid())
        {
            _maintenanceRequestProperty = proMaintenanceRequest;
            // Precedence: a passed object wins, then the id lookup, then the default, so
            // ShowForm(Guid.Empty) with no other arguments opens a new request under the default
            // property.
            if (_maintenanceRequestProperty == null && fkMaintenanceRequestPropertyID != Guid.Empty)
                _maintenanceRequestProperty = new MaintenanceRequestPropertyFDM().GetMaintenanceRequestPropertyBy(fkMaintenanceRequestPropertyID);
            if (_maintenanceRequestProperty == null)
                _maintenanceRequestProperty = _fdm.GetDefaultProperty();
            // The request is loaded before OpenForm so that Load's beginEdit shows it; Guid.Empty
            // leaves it null and beginEdit makes a new one.
            if (maintenanceRequestId != Guid.Empty)
                _maintenanceRequest = _fdm.GetMaintenanceRequestById(maintenanceRequestId);
            OpenForm(this);
        }

        private void frmMaintenanceRequest_Load(object sender, EventArgs e)
        {
            try
            {
                // The combo gets its enum values before beginEdit sets SelectedValue.
                cbPriority.EnumDataSource = typeof(MaintenanceRequestVO.Priorities);
                stbCustomer.SelectClick += stbCustomer_SelectClick;
                stbMaintenanceElement.SelectClick += stbMaintenanceElement_SelectClick;
                stbMaintenanceModel.SelectClick += stbMaintenanceModel_SelectClick;
                stbRealEstateUnit.SelectClick += stbRealEstateUnit_SelectClick;
                stbMaintenanceKind.SelectClick += stbMaintenanceKind_SelectClick;
                stbMaintenancePart.SelectClick += stbMaintenancePart_SelectClick;
                stbMaintenanceDefective.SelectClick += stbMaintenanceDefective_SelectClick;
                createGrid();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // The kind, part and defect columns are read-only because those values are set through
            // the pickers; only Quantity and Note are edited in the grid.
            addColumn("MaintenanceKind.Name", HelperName.MaintenanceKind, false);
            addColumn("MaintenancePart.Name", HelperName.MaintenancePart, false);
            addColumn("MaintenanceDefective.Name", HelperName.MaintenanceDefective, false);
            addColumn("Quantity", HelperName.Quantity, true);
            addColumn("Note", HelperName.Note, true);
        }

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
            // A request that wasn't loaded is created by GetNew under the current property, and
            // the form's title shows that property's name.
            if (_maintenanceRequest == null)
                _maintenanceRequest = _fdm.GetNew(_maintenanceRequestProperty);
            Text = _maintenanceRequest.MaintenanceRequestProperty?.Name;
            tbCode.Text = _maintenanceRequest.Code;
            dtRequestDate.Value = _maintenanceRequest.RequestDate;
            stbCustomer.Text = _maintenanceRequest.Customer?.Name;
            stbMaintenanceElement.Text = _maintenanceRequest.MaintenanceElement?.Name;
            stbMaintenanceModel.Text = _maintenanceRequest.MaintenanceModel?.Name;
            stbRealEstateUnit.Text = _maintenanceRequest.RealEstateUnit?.Name;
            cbPriority.SelectedValue = _maintenanceRequest.Priority;
            tbNote.Text = _maintenanceRequest.Note;
            // The grid is bound to the RequestKinds collection itself, so grid edits and picker
            // changes land in the objects that Persist receives.
            gcMain.DataSource = _maintenanceRequest.RequestKinds;
            gvMain.RefreshData();
        }

        private void endEdit()
        {
            // CloseEditor commits the cell being edited, so a typed quantity or note reaches its
            // row before saving.
            gvMain.CloseEditor();
            _maintenanceRequest.Code = tbCode.Text;
            _maintenanceRequest.RequestDate = dtRequestDate.Value;
            // Priority changes only when the combo holds a Priorities value; otherwise the request
            // keeps its previous one.
            if (cbPriority.SelectedValue is MaintenanceRequestVO.Priorities)
                _maintenanceRequest.Priority = (MaintenanceRequestVO.Priorities)cbPriority.SelectedValue;
            _maintenanceRequest.Note = tbNote.Text;
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            // The ?? keeps the current customer when the picker returns null, so cancelling
            // changes nothing.
            _maintenanceRequest.Customer = stbCustomer.ShowEntitySelect<CustomerSupplierVO>(frmServerSelect.Kinds.Customer) ?? _maintenanceRequest.Customer;
            stbCustomer.Text = _maintenanceRequest.Customer?.Name;
        }

        private void stbMaintenanceElement_SelectClick(object sender, EventArgs e)
        {
            _maintenanceRequest.MaintenanceElement = stbMaintenanceElement.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceElementSub) ?? _maintenanceRequest.MaintenanceElement;
            stbMaintenanceElement.Text = _maintenanceRequest.MaintenanceElement?.Name;
        }

        private void stbMaintenanceModel_SelectClick(object sender, EventArgs e)
        {
            _maintenanceRequest.MaintenanceModel = stbMaintenanceModel.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceModelSub) ?? _maintenanceRequest.MaintenanceModel;
            stbMaintenanceModel.Text = _maintenanceRequest.MaintenanceModel?.Name;
        }

        private void stbRealEstateUnit_SelectClick(object sender, EventArgs e)
        {
            _maintenanceRequest.RealEstateUnit = stbRealEstateUnit.ShowEntitySelect<RealEstateUnitVO>(frmServerSelect.Kinds.RealEstateUnitSub) ?? _maintenanceRequest.RealEstateUnit;
            stbRealEstateUnit.Text = _maintenanceRequest.RealEstateUnit?.Name;
        }

        /// <summary>
        /// The chosen kind goes into the first blank row of the request (one is added when none
        /// is left) with a quantity of one.
        /// </summary>
        private void stbMaintenanceKind_SelectClick(object sender, EventArgs e)
        {
            MaintenanceModuleVO maintenanceKind = stbMaintenanceKind.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceKindSub);
            // The box is cleared every time; it triggers adding a kind and does not display a
            // value.
            stbMaintenanceKind.Text = string.Empty;
            if (maintenanceKind == null) return;
            // A row without a kind is reused first: with rows [A, blank] the chosen kind fills the
            // second row, and with [A, B] a third row is appended.
            MaintenanceRequestKindVO requestKind = _maintenanceRequest.RequestKinds.FirstOrDefault(o => o.MaintenanceKind == null);
            if (requestKind == null)
            {
                requestKind = new MaintenanceRequestKindVO();
                _maintenanceRequest.RequestKinds.Add(requestKind);
            }
            requestKind.MaintenanceKind = maintenanceKind;
            requestKind.MaintenanceRequest = _maintenanceRequest;
            // Only a zero quantity becomes 1, so a reused row that already had quantity 3 keeps 3.
            if (requestKind.Quantity == 0) requestKind.Quantity = 1;
            gvMain.RefreshData();
            // Focus moves to the filled row, so the part and defect pickers that follow act on it.
            gvMain.FocusedRowHandle = _maintenanceRequest.RequestKinds.IndexOf(requestKind);
        }

        private MaintenanceRequestKindVO focusedKind()
        {
            if (gvMain.FocusedRowHandle < 0) return null;
            MaintenanceRequestKindVO requestKind = gvMain.GetRow(gvMain.FocusedRowHandle) as MaintenanceRequestKindVO;
            // A row without a kind counts as no selection, so a part or defect can't be set on a
            // blank row.
            return requestKind?.MaintenanceKind == null ? null : requestKind;
        }

        private void stbMaintenancePart_SelectClick(object sender, EventArgs e)
        {
            MaintenanceRequestKindVO requestKind = focusedKind();
            if (requestKind == null) return;
            // The ?? keeps the existing part when the picker returns null.
            requestKind.MaintenancePart = stbMaintenancePart.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenancePartSub) ?? requestKind.MaintenancePart;
            stbMaintenancePart.Text = string.Empty;
            gvMain.RefreshData();
        }

        private void stbMaintenanceDefective_SelectClick(object sender, EventArgs e)
        {
            MaintenanceRequestKindVO requestKind = focusedKind();
            if (requestKind == null) return;
            requestKind.MaintenanceDefective = stbMaintenanceDefective.ShowEntitySelect<MaintenanceModuleVO>(frmServerSelect.Kinds.MaintenanceDefectiveSub) ?? requestKind.MaintenanceDefective;
            stbMaintenanceDefective.Text = string.Empty;
            gvMain.RefreshData();
        }

        private void show(MaintenanceRequestVO maintenanceRequest)
        {
            if (maintenanceRequest == null) return;
            // The request is fetched again by its id, and any unsaved edits on the form are
            // dropped.
            _maintenanceRequest = _fdm.GetMaintenanceRequestById(maintenanceRequest.Id);
            beginEdit();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Empty when there is no property; navigation then passes Guid.Empty.
                Guid propertyId = _maintenanceRequestProperty == null ? Guid.Empty : _maintenanceRequestProperty.Id;
                switch (e.ClickedItem.Name)
                {
                    case "btnSave":
                        // Control values are copied into the request first, otherwise Persist
                        // would save the old code, date, priority and note.
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(_maintenanceRequest));
                        break;
                    case "btnDelete":
                        // A request with an empty id was never saved, so there is nothing to
                        // delete; after a delete a fresh request is started.
                        if (_maintenanceRequest.Id == Guid.Empty) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_maintenanceRequest));
                        _maintenanceRequest = null;
                        beginEdit();
                        break;
                    case "btnRefresh":
                        // Refresh discards the current request and starts a new one through GetNew
                        // rather than reloading it.
                        _maintenanceRequest = null;
                        beginEdit();
                        break;
                    case "btnFirst":
                        show(_fdm.getFirst(propertyId));
                        break;
                    case "btnLast":
                        show(_fdm.getLast(propertyId));
                        break;
                    case "btnPrevious":
                        // Previous and next are found by the current request's Number within the
                        // property; when nothing comes back, show returns and the form stays as it
                        // is.
                        show(_fdm.getPrevious(_maintenanceRequest.Number, propertyId));
                        break;
                    case "btnNext":
                        show(_fdm.getNext(_maintenanceRequest.Number, propertyId));
                        break;
                    case "btnPrint":
                        // Print only puts the current request in currentObj for the base form.
                        currentObj = _maintenanceRequest;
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
