/*
 * Loads a lease into the lease form's controls, reads the user's edits back into it, and routes
 * toolbar commands to save, create, check out, renew, delete, print and move between leases.
 * beginEdit chooses which lease to show from AppHelper.Id and the lease already held, fills the
 * lease, unit, tenant, account and check-out panels, and sets which tabs and buttons apply to the
 * lease's status. Save, Create and Check-out first call endEdit and stop if it set _endEditFailed;
 * the write itself goes through _fdm. The _lease field is the state every method here reads and
 * changes.
 */
using AccountsProj.Common;
using AccountsProj.Orders;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Messages;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RealEstateApp.Leases
{
    public partial class frmLeaseItem : AppFormBase
    {
        /// <summary>
        /// Picks the lease to show, fills the form from it and sets up its grids; called on open,
        /// after Renew, and after each navigation button, which put the lease to show in _lease
        /// first.
        /// </summary>
        private void beginEdit()
        {
            try
            {


                // With no id set, the lease already in _lease is kept, except that an unstored one
                // (empty Id) of any kind but Special is swapped for a fresh lease from
                // GetNewLease. With an id set, the lease is reloaded by that id unless it is
                // Special. If _lease is null on entry, neither branch loads anything.
                if (AppHelper.Id == Guid.Empty && (_lease != null))
                {
                    if (_lease.Id == Guid.Empty)
                    {
                        if (_lease.Kind != LeaseVO.Kinds.Special)
                        {
                            _lease = _fdm.GetNewLease();
                        }
                    }
                }
                else if (_lease != null && _lease.Kind != LeaseVO.Kinds.Special)
                {
                    if (AppHelper.Id != Guid.Empty)
                    {
                        _lease = _fdm.GetLeaseBy(AppHelper.Id);
                    }

                }

                // A null here, from a lookup or from navigating to a number that returns no lease,
                // closes the form before any control is touched.
                if (_lease == null)
                {
                    AppHelper.ShowMessage("Lease not found");
                    base.Close();

                    return;
                }

                // Read on every call; its LockLeaseType flag makes the lease type read-only, and
                // beginEditCheckOut hands it to the lease.
                _realEstateSetting = _fdm.GetRealEstateSetting();

                groupLease.Text = HelperName.Lease + " " + _lease.KindDescription;
                tbLeaseCode.Text = _lease.Code;
                tbLeaseNumber.Text = _lease.Number.ToString();
                tbLeaseDailyRentalFee.Text = AppHelper.ConvertToString(_lease.DailyRentalFee);
                tbLeaseDaysLeft.Text = _lease.DaysLeft.ToString();
                tbLeaseDaysNumber.Text = _lease.DaysNumber.ToString();
                tbLeaseNote.Text = _lease.Note;
                tbLeaseTotalRentalFee.Text = AppHelper.ConvertToString(_lease.RentalValue);

                // A contract date more than 100 years back, such as a default DateTime, counts as
                // unset and takes the start date.
                if (_lease.ContractDate < DateTime.Now.AddYears(-100))
                    _lease.ContractDate = _lease.StartDate;

                dtContractDate.Value = _lease.ContractDate;
                dtLeaseStartDate.Value = _lease.StartDate;
                // Each date picker and its time picker get the same DateTime; endEdit takes the
                // date from one and the time from the other.
                dtLeaseStartTime.Value = _lease.StartDate;
                dtLeaseEndDate.Value = _lease.EndDate;
                dtLeaseEndTime.Value = _lease.EndDate;

                cbLeaseRentalKind.EnumDataSource = typeof(RentPriceVO.RentalKinds);
                cbLeaseRentalKind.SelectedValue = _lease.RentalKind;

                cbLeaseLeaseStatus.EnumDataSource = typeof(LeaseVO.Statuses);
                cbLeaseLeaseStatus.SelectedValue = _lease.Status;

                pcUnits.Enabled = cbIsMultiUnits.Checked = _lease.IsMultiUnits;

                tbInsurance.Text = AppHelper.ConvertToString(_lease.Insurance);
                // A zero insurance return defaults to the full insurance; the value is set on the
                // lease here and shown in the check-out tab by beginEditCheckOut.
                if (_lease.InsuranceReturn == decimal.Zero)
                {
                    _lease.InsuranceReturn = _lease.Insurance;
                }

                tbOtherFee.Text = AppHelper.ConvertToString(_lease.OtherFee);
                tbEntryVoucherNote.Text = _lease.EntryVoucherNote;

                showEntryVoucherInfo();
                // Also copies the building's posting accounts onto the lease and sets the
                // management revenue box and whether it can be edited.
                LoadRealEstateUnit(_lease.RealEstateUnit);
                cbLeaseType.DataSourceEnum(typeof(LeaseVO.LeaseTypes));
                cbLeaseType.EditValue = _lease.LeaseType;
                cbLeaseType.ReadOnly = _realEstateSetting.LockLeaseType;

                loadTenant(_lease.Tenant);
                // Runs after LoadRealEstateUnit, so the lease's own value replaces whatever that
                // method put in this box.
                tbManagementRevenueValue.Text = AppHelper.ConvertToString(_lease.ManagementRevenueValue);
                // Needs the lease's status and type loaded; it also builds the grids of the tabs
                // it leaves visible, which the refresh calls at the end then fill.
                disenableControls();
                // A stored lease keeps its rent: the daily fee is rounded, so fee times days would
                // change it.
                if (_lease.Id == Guid.Empty)
                    leaseRentalCalculation();
                // Sets a default check-out date on the lease if it has none, before the check-out
                // totals and voucher info are shown.
                beginEditCheckOut();
                getRealOnlyValues();
                showEntryVoucherCheckOutInfo();
                readTaxSelectionBoxes();

                setFormTitle();

                loadLinks();
                InsuranceStatus();

                ucCondition.ConditionRefreshData(_lease.Conditions);


                gvRequestRefreshData();
                gvInvoiceRefresh();
                gvAddationalFeesRefresh();
            }
            catch (Exception ex)
            {
                // A failure part way leaves the form open with only the fields filled before it.
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Binds the fees grid to the current lease's collection; it has to be called again
        /// whenever _lease is replaced.
        /// </summary>
        private void gvAddationalFeesRefresh()
        {
            gcAddationalFees.DataSource = _lease.LeaseAdditionalFees;
            gvAddationalFees.RefreshData();
        }

        /// <summary>
        /// Only a stored lease gets a title; a new one keeps the title already there. A missing
        /// tenant, unit or editing user leaves a blank after its comma.
        /// </summary>
        private void setFormTitle()
        {
            if (_lease != null && _lease.Id != Guid.Empty)
            {
                this.Text = HelperName.LeaseContract + " : " + _lease.Code + ", " + _lease.Tenant?.Name +
                             ", " + _lease.RealEstateUnit?.Name + ", User last edited:" + _lease.UserEdited?.Name;
            }
        }

        /// <summary>
        /// Fills the check-out tab from the lease's stored and computed values; with no check-out
        /// date the end date is shown and also stored, so the totals read below have a date to work
        /// from.
        /// </summary>
        private void beginEditCheckOut()
        {
            dtCheckOutDate.Value = _lease.CheckOutDate.HasValue ? _lease.CheckOutDate.Value : _lease.EndDate;
            if (_lease.CheckOutDate == null)
                _lease.CheckOutDate = dtCheckOutDate.Value;

            // Assigned before DaysNumberActual and the totals are read.
            _lease.RealEstateSetting = _realEstateSetting;
            tbDaysNumberActual.Text = _lease.DaysNumberActual.ToString();
            tbDailyFeeCkeckOut.Text = AppHelper.ConvertToString(_lease.DailyRentalFee);
            tbActualTotalRental.Text = AppHelper.ConvertToString(_lease.ActualTotalRental);
            tbDiscount.Text = AppHelper.ConvertToString(_lease.Discount);
            tbOtherCharge.Text = AppHelper.ConvertToString(_lease.CheckOuOtherCharge);
            tbSubTotal.Text = AppHelper.ConvertToString(_lease.SubTotal);
            cbReturnInsurance.Checked = _lease.IsInsuranceReturn;
            // Both branches show the same stored return amount; the checkbox only decides whether
            // the box can be edited.
            if (cbReturnInsurance.Checked == false)
            {
                tbInsuranceReturn.Enabled = false;
                tbInsuranceReturn.Text = AppHelper.ConvertToString(_lease.InsuranceReturn);
            }
            else
            {
                tbInsuranceReturn.Enabled = true;
                tbInsuranceReturn.Text = AppHelper.ConvertToString(_lease.InsuranceReturn);
            }
            tbBalanceCheckOut.Text = AppHelper.ConvertToString(_lease.BalanceCheckOut);
            tbBalanceCheckOutNet.Text = AppHelper.ConvertToString(_lease.BalanceCheckOutNet);
        }

        /// <summary>
        /// Stores the tax-refund checkbox on the lease, then shows each tax's name and percentage
        /// and the refund amounts. A lease with no property or management tax leaves that info box
        /// with its earlier text.
        /// </summary>
        private void taxRefundCalculation()
        {
            _lease.IsTaxRefund = cbTaxRefund.Checked;
            if (_lease.PropertyTax != null)
            {
                tbPropertyTaxInfo.Text = _lease.PropertyTax.Name + ", " + AppHelper.ConvertToString(_lease.PropertyTaxPercentage);
            }
            if (_lease.ManagementTax != null)
            {
                tbManagementTaxInfo.Text = _lease.ManagementTax.Name + ", " + AppHelper.ConvertToString(_lease.ManagementTaxPercentage);
            }
            tbManagementRefundedTax.Text = AppHelper.ConvertToString(_lease.ManagementTaxRefund);
            tbPropertyTaxRefund.Text = AppHelper.ConvertToString(_lease.PropertyTaxRefund);
        }

        /// <summary>
        /// Reads the check-out inputs back into the lease; the check-out date keeps only its day,
        /// so its time is midnight.
        /// </summary>
        private void endEditCheckOut()
        {
            try
            {
                _lease.CheckOutDate = new DateTime(dtCheckOutDate.Value.Year, dtCheckOutDate.Value.Month,
                                                                   dtCheckOutDate.Value.Day);

                // An empty or non-numeric box counts as 0, so it does not stop the later fields
                // from being stored.
                _lease.Discount = tbDiscount.Text.ToDecimal();
                _lease.CheckOuOtherCharge = tbOtherCharge.Text.ToDecimal();
                _lease.IsInsuranceReturn = cbReturnInsurance.Checked;
                _lease.InsuranceReturn = tbInsuranceReturn.Text.ToDecimal();
                _lease.IsTaxRefund = cbTaxRefund.Checked;
                // Sets IsTaxRefund again and refreshes the tax refund boxes from the lease.
                taxRefundCalculation();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The focus test limits recalculation to changes the user makes in the check-out inputs:
        /// it stores those inputs and then redisplays the totals. When beginEditCheckOut sets the
        /// date while focus is elsewhere, nothing recalculates.
        /// </summary>
        private void dtCheckOutDate_ValueChanged(object sender, EventArgs e)
        {
            if (dtCheckOutDate.Focused || tbDiscount.Focused || tbOtherCharge.Focused || cbReturnInsurance.Focused ||
                               tbInsuranceReturn.Focused)
            {
                endEditCheckOut();
                beginEditCheckOut();
            }
        }

        /// <summary>
        /// Sets which tabs, panels and buttons are usable for the lease's status and type, then
        /// builds the grids of the tabs left visible.
        /// </summary>
        private void disenableControls()
        {
            // An open contract returns here, so none of the locking and grid building below
            // applies to it.
            if (_lease.Status == LeaseVO.Statuses.OpenContract)
            {
                tabCkeckOut.PageVisible = false;
                tsLeaseItem.Items["btnCheckOut"].Enabled = false;

                tabItems.PageVisible = false;
                tabOrders.PageVisible = false;
                tabInvoice.PageVisible = false;
                return;
            }
            else if (_lease.Status == LeaseVO.Statuses.Checkouted)
            {
                panelTabCkeckOut.Enabled = false;
                groupRealEstateUnit.Enabled = false;
                groupTenant.Enabled = false;
                groupLease.Enabled = false;
                paneltabAccounts.Enabled = false;

                tabCkeckOut.PageVisible = true;
                tsLeaseItem.Items["btnCheckOut"].Enabled = false;
                tsLeaseItem.Items["btnRenew"].Enabled = true;
            }

            if (_lease.Status != LeaseVO.Statuses.OpenContract)
            {
                cbIsMultiUnits.Enabled = pcUnits.Enabled = false;
                cbLeaseType.Enabled = false;
            }

            // Reached for every status but OpenContract: rental kind, unit, building and tenant
            // can no longer be changed and the lease cannot be created again.
            cbLeaseRentalKind.Enabled = false;
            stbRealEstateUnit.Enabled = false;
            stbRealEstateBuilding.Enabled = false;
            stbLeaseTenant1.Enabled = false;
            tsLeaseItem.Items["btnLeaseCreate"].Enabled = false;

            if (_lease.OrderRequest == null)
            {
                tabItems.PageVisible = false;
            }
            if (_lease.LeaseType == LeaseVO.LeaseTypes.ContractOnly || _lease.Status == LeaseVO.Statuses.OpenContract)
            {
                tabItems.PageVisible = false;
                tabOrders.PageVisible = false;
            }
            // Contract-only leases have no invoices, so the invoice tab is hidden as well.
            if (_lease.LeaseType == LeaseVO.LeaseTypes.ContractOnly)
            {
                tabInvoice.Visible = false;

                tabInvoice.PageVisible = false;
            }

            // Grids are built only for visible tabs; a hidden tab's grid is not set up.
            if (tabItems.PageVisible)
            {
                createRequestGrid();
            }
            if (tabOrders.PageVisible)
            {
                OrderHelper.CreateOrderIndexGrid(ref gvOrderIndex, this.Name);

            }
            if (tabInvoice.PageVisible)
            {
                InvoiceHelper.createInvoiceListGrid(ref gvInvoices, false);

                AppHelper.RestoreLayoutFromXml(gvInvoices, this.Name);
            }

        }

        private void createPaymentGrid()
        {
            GridHelper.createPaymentGrid(ref gvPayments);
        }

        private void createVoucherChequeGrid()
        {
            GridHelper.createVoucherChequeGrid(ref gvVoucherCheque);
        }

        /// <summary>
        /// A null tenant returns at once and leaves the tenant fields as they were.
        /// </summary>
        private void loadTenant(CustomerSupplierVO tenant)
        {
            if (tenant == null)
            {
                return;
            }
            stbLeaseTenant1.Text = tenant.Name;
            // Uses _lease.Tenant, which is the same object as tenant in the call from beginEdit.
            stbTenantAccount.Text = tbTenantAccount.Text = getTenantAccount(_lease.Tenant).Name;

            tbTenantAccountParent.Text = tenant.Parent.Account?.Name;
            tbTenantCellPhone.Text = tenant.CellPhone;
            tbTenantEmail.Text = tenant.Email;
            tbTenantFax.Text = tenant.Fax;
            tbTenantHomeAdrees.Text = tenant.HomeAdrees;
            tbTenantLandPhone.Text = tenant.LandPhone;
            tbTenantPostCode.Text = tenant.PostCode;
            tbTenantWebSite.Text = tenant.WebSite;
            tbTenantWorkAdrees.Text = tenant.WorkAdrees;
            // The photo bytes are read through a stream into the image; with no photo, the earlier
            // image is disposed and cleared.
            if (tenant.Photo != null)
            {
                MemoryStream photo = new MemoryStream(tenant.Photo);
                TenantPictureEdit.Image = Image.FromStream(photo);
            }
            else
            {
                TenantPictureEdit.Image?.Dispose(); TenantPictureEdit.Image = null;
            }
        }
        /// <summary>
        /// A null unit returns at once, so the lease also keeps its current posting accounts.
        /// </summary>
        private void LoadRealEstateUnit(RealEstateUnitVO unit)
        {
            if (unit == null)
            {
                return;
            }
            stbRealEstateUnit.Text = unit.Name;
            stbRealEstateBuilding.Text = unit.RealEstate.Name;
            tbZone.Text = unit.RealEstate.PropertyZone;
            tbSector.Text = unit.RealEstate.PropertySector;
            tbPlotNumber.Text = unit.RealEstate.PlotNumber;
            tbEstateNumber.Text = unit.RealEstate.PropertyNumber.ToString();
            tbStreetName.Text = unit.RealEstate.StreetName;

            // A new lease takes the building's management revenue value, a stored lease its own.
            if (_lease.Id == Guid.Empty)
            {
                tbManagementRevenueValue.Text = AppHelper.ConvertToString(unit.RealEstate.ManagementRevenueValue);
            }
            else
            {
                tbManagementRevenueValue.Text = AppHelper.ConvertToString(_lease.ManagementRevenueValue);
            }

            // A fixed management revenue on the building cannot be edited on the lease.
            if (unit.RealEstate.ManagementRevenueFxied)
            {
                tbManagementRevenueValue.ReadOnly = true;
            }
            else
                tbManagementRevenueValue.ReadOnly = false;
            cbRealEstateKind.EnumDataSource = typeof(RealEstateVO.Kinds);
            cbRealEstateKind.SelectedValue = unit.RealEstate.Kind;
            cbRealEstateKind.Enabled = false;
            if (unit.Photo != null)
            {
                MemoryStream photo = new MemoryStream(unit.Photo);
                RealEstatepictureEdit1.Image = Image.FromStream(photo);

            }
            else
            {
                RealEstatepictureEdit1.Image?.Dispose(); RealEstatepictureEdit1.Image = null;
            }
            // Overwrites the lease's posting accounts with the building's on each call, then shows
            // their names.
            _lease.TenantAccount = getTenantAccount(_lease.Tenant);
            _lease.PropertyOwner = unit.RealEstate.PropertyOwner;
            _lease.PropertyRevenue = unit.RealEstate.PropertyRevenue;
            _lease.UnearnedRevenue = unit.RealEstate.UnearnedRevenue;
            _lease.InsuranceAccount = unit.RealEstate.TenantInsurance;
            _lease.ManagementRevenue = unit.RealEstate.ManagementRevenue;
            _lease.OtherFeeAccount = unit.RealEstate.OtherRevenue;
            setAccountName();
        }
        /// <summary>
        /// Shows the name of each posting account on the lease, blank when unset; the two tax
        /// accounts are only shown here, not set.
        /// </summary>
        private void setAccountName()
        {
            stbTenantAccount.Text = _lease.TenantAccount?.Name;
            stbPropertyOwnerAccount.Text = _lease.PropertyOwner?.Name;
            stbPropertyRevenueAccount.Text = _lease.PropertyRevenue?.Name;
            stbUnearnedRevenueAccount.Text = _lease.UnearnedRevenue?.Name;
            stbTenantInsuranceAccount.Text = _lease.InsuranceAccount?.Name;
            stbManagementRevenueAccount.Text = _lease.ManagementRevenue?.Name;
            stbOtherFeeAccount.Text = _lease.OtherFeeAccount?.Name;
            stbPropertyTaxAccount.Text = _lease.PropertyTaxAccount?.Name;
            stbManagementTaxAccount.Text = _lease.ManagementTaxAccount?.Name;

        }
        /// <summary>
        /// Set by endEdit and read by the toolbar handler to stop Save, Create and Check-out after
        /// a failed read of the form.
        /// </summary>
        private bool _endEditFailed;

        /// <summary>
        /// Copies the form into _lease in a fixed order; a field is only written if everything
        /// before it succeeded.
        /// </summary>
        private void endEdit()
        {
            try
            {
                _endEditFailed = false;
                // An empty box becomes "0" so the decimal.Parse of it below does not throw.
                if (string.IsNullOrEmpty(tbManagementRevenueValue.Text))

                    tbManagementRevenueValue.Text = "0";


                _lease.Code = tbLeaseCode.Text;
                // The parses throw on bad input; the catch shows the error and the lease stays
                // partly updated, so Save, Create and Check-out then stop.
                _lease.Number = int.Parse(tbLeaseNumber.Text);
                _lease.Note = tbLeaseNote.Text;
                _lease.RentalValue = tbLeaseTotalRentalFee.Text.ToDecimal();
                // The date comes from the date picker and the time from the time picker: a picked
                // day with a time of 14:30:00 gives that day at 14:30:00.
                _lease.StartDate = new DateTime(dtLeaseStartDate.Value.Year, dtLeaseStartDate.Value.Month,
                                                                dtLeaseStartDate.Value.Day, dtLeaseStartTime.Value.Hour,
                                                                dtLeaseStartTime.Value.Minute, dtLeaseStartTime.Value.Second);
                _lease.EndDate = new DateTime(dtLeaseEndDate.Value.Year, dtLeaseEndDate.Value.Month,
                                                              dtLeaseEndDate.Value.Day, dtLeaseEndTime.Value.Hour,
                                                              dtLeaseEndTime.Value.Minute, dtLeaseEndTime.Value.Second);
                _lease.ContractDate = dtContractDate.Value;
                _lease.RentalKind = (RentPriceVO.RentalKinds)cbLeaseRentalKind.SelectedValue;
                _lease.Status = (LeaseVO.Statuses)cbLeaseLeaseStatus.SelectedValue;
                _lease.DaysNumber = int.Parse(tbLeaseDaysNumber.Text);
                _lease.IsMultiUnits = cbIsMultiUnits.Checked;
                // An empty insurance box counts as 0; any other text must parse as a decimal.
                if (string.IsNullOrEmpty(tbInsurance.Text))
                {
                    _lease.Insurance = 0.00m;
                }
                else
                {
                    _lease.Insurance = decimal.Parse(tbInsurance.Text);
                }

                _lease.ManagementRevenueValue = decimal.Parse(tbManagementRevenueValue.Text);
                _lease.OtherFee = decimal.Parse(tbOtherFee.Text);
                // Reads the check-out tab into the lease; any exception inside it is caught there,
                // so it never sets _endEditFailed.
                endEditCheckOut();
                _lease.CheckOutNote = tbCheckOutNote.Text;
                _lease.Conditions = ucCondition.Conditions;
                _lease.LeaseType = (LeaseVO.LeaseTypes)cbLeaseType.EditValue;
            }
            catch (Exception ex)
            {
                _endEditFailed = true;
                AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// A new lease takes the attached files list before saving; a stored lease's files are not
        /// replaced here. On success the message from _fdm is shown and the form closes; on an
        /// exception it stays open.
        /// </summary>
        private void Persist()
        {
            string message = "";
            try
            {
                if (_lease.Id == Guid.Empty)
                {
                    _lease.Files = _links._fileList;
                }
                message = _fdm.Persist(_lease);
                AppHelper.ShowMessage(this, message);

                base.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsLeaseItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            // Commands are matched by the toolbar item's Name, so renaming an item in the designer
            // stops its case from running.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    base.Close();
                    return;

                case "btnSave":
                    endEdit();
                    if (_endEditFailed)
                        return;
                    Persist();
                    return;

                case "btnLeaseCreate":
                    endEdit();
                    if (_endEditFailed)
                        return;

                    createLease();
                    return;

                case "btnCheckOut":
                    // The user confirms before anything is read from the form; any answer but Yes
                    // leaves the lease untouched.
                    if (LeaseHelper.IsToBeCheckOut(_lease) == DialogResult.Yes)
                    {
                        endEdit();
                        if (_endEditFailed)
                            return;
                        CheckOutLease();
                        return;
                    }
                    break;

                case "btnRenew":
                    try
                    {
                        // copyPreviousLease clears AppHelper.Id, so beginEdit works from the clone
                        // in _lease instead of reloading the old lease by id.
                        copyPreviousLease();
                        enableControls();

                        beginEdit();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnDelete":
                    if (_lease == null)
                    {
                        return;
                    }
                    try
                    {
                        // Only a Yes deletes; the message from _fdm is then shown and the form
                        // closes.
                        if (LeaseHelper.IsToBeDeleted(_lease) != DialogResult.Yes)
                        {
                            return;
                        }
                        AppHelper.ShowMessage(this, _fdm.Delete(_lease));
                        base.Close();
                        return;
                    }
                    catch (Exception exception)
                    {
                        AppHelper.ShowException(this, exception);
                    }
                    break;

                case "btnPrint":
                    // Only sets currentObj to the lease; this case does nothing else.
                    currentObj = _lease;
                    return;


                case "btnWhatsapp":
                    // Passes null as the number when the lease has no tenant.
                    new frmWhatsAppMessage().ShowWhatsAppForm(_lease.Tenant?.CellPhone);
                    return;
                case "btnFirst":
                    // AppHelper.Id is cleared in each navigation case so beginEdit keeps the lease
                    // just fetched.
                    AppHelper.Id = Guid.Empty;
                    _lease = _fdm.GetFirstLease();

                    beginEdit();
                    return;

                case "btnNext":
                    if (_lease == null)
                    {
                        return;
                    }
                    AppHelper.Id = Guid.Empty;
                    // Moves by lease number: from lease 57, Next asks for 58 and Previous for 56;
                    // a null result makes beginEdit close the form.
                    _lease = _fdm.GetLeaseByNumber(_lease.Number + 1);

                    beginEdit();
                    return;

                case "btnPrevious":
                    if (_lease == null)
                    {
                        return;
                    }
                    AppHelper.Id = Guid.Empty;
                    _lease = _fdm.GetLeaseByNumber(_lease.Number - 1);

                    beginEdit();
                    return;

                case "btnLast":
                    AppHelper.Id = Guid.Empty;
                    _lease = _fdm.GetLastLease();

                    beginEdit();
                    break;

                default:
                    return;
            }
        }

        /// <summary>
        /// Undoes the locking of disenableControls for a renewed lease: it can be edited and
        /// created, while Check-out and Renew are disabled.
        /// </summary>
        private void enableControls()
        {
            panelTabCkeckOut.Enabled = true;
            groupRealEstateUnit.Enabled = true;
            groupTenant.Enabled = true;
            groupLease.Enabled = true;
            paneltabAccounts.Enabled = true;
            pcUnits.Enabled = true;
            tabCkeckOut.PageVisible = false;
            tsLeaseItem.Items["btnCheckOut"].Enabled = false;
            tsLeaseItem.Items["btnRenew"].Enabled = false;
            cbLeaseRentalKind.Enabled = true;
            stbRealEstateUnit.Enabled = true;
            stbRealEstateBuilding.Enabled = true;
            stbLeaseTenant1.Enabled = true;
            tsLeaseItem.Items["btnLeaseCreate"].Enabled = true;
            cbLeaseType.Enabled = true;

            // Hidden because showEntryVoucherInfo only ever shows this label, never hides it.
            lEntryVoucherInfo.Visible = false;
            Refresh();
        }




        /// <summary>
        /// Clears the id before cloning so the next beginEdit does not reload the original lease.
        /// </summary>
        private void copyPreviousLease()
        {
            AppHelper.Id = Guid.Empty;
            _lease = _fdm.LeaseClone(_lease);

        }
        /// <summary>
        /// After _fdm checks the lease out, the check-out voucher is shown, Renew is enabled and
        /// Save and Check-out are disabled; on an exception the buttons stay as they were.
        /// </summary>
        private void CheckOutLease()
        {
            string message = "";
            try
            {
                message = _fdm.CheckOutLease(_lease);
                showEntryVoucherCheckOutInfo();
                tsLeaseItem.Items["btnRenew"].Enabled = true;
                tsLeaseItem.Items["btnSave"].Enabled = false;
                tsLeaseItem.Items["btnCheckOut"].Enabled = false;

                AppHelper.ShowMessage(this, message);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createLease()
        {
            string message = "";
            try
            {


                // Reset to 0 before getRealOnlyValues runs.
                unearnedRevenueAmount = 0;
                getRealOnlyValues();

                // The voucher note is read only here; endEdit does not copy it.
                _lease.EntryVoucherNote = tbEntryVoucherNote.Text;

                message = _fdm.CreateLease(_lease);
                AppHelper.ShowMessage(this, message);

                Close();
            }
            catch (Exception ex)
            {
                // On failure the lease is passed to RepositoryBase.Evict before the error is
                // shown, and the form stays open.
                RepositoryBase.Evict(_lease);

                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The label is filled and shown only when the lease has an entry voucher; otherwise it
        /// keeps its current text and visibility.
        /// </summary>
        private void showEntryVoucherInfo()
        {
            if (_lease.EntryVoucher == null)
            {
                return;
            }
            lEntryVoucherInfo.Text = "EntryVoucher: " + _lease.EntryVoucher.Code.ToString() + ", Date: " + _lease.EntryVoucher.VoucherDate.ToShortDateString();
            lEntryVoucherInfo.Visible = true;

        }
        /// <summary>
        /// Same as showEntryVoucherInfo, but for the check-out voucher and the check-out label.
        /// </summary>
        private void showEntryVoucherCheckOutInfo()
        {
            if (_lease.EntryVoucherCheckOut == null)
            {
                return;
            }
            lCheckOutNote.Text = "EntryVoucher: " + _lease.EntryVoucherCheckOut.Code.ToString() + ", Date: " + _lease.EntryVoucherCheckOut.VoucherDate.ToShortDateString();
            lCheckOutNote.Visible = true;

        }
    }
}
