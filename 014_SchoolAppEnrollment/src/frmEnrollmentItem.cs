/*
 * An editing form for one enrollment: it ties a guardian, a student with grade and division, a bus
 * subscription, a fee invoice, payment vouchers, attachments and conditions to one
 * EnrollmentManagementVO. Load fetches the invoice lookup lists, builds the two payment grids and
 * calls beginEdit, which loads the enrollment by _enrollmentId (Guid.Empty means a new one),
 * prepares the fee grid and binds every tab. Picker dialogs pass their input through
 * AppHelper.Code and return the chosen object through AppHelper.Obj, which the handlers read after
 * ShowDialog. Fee rows are edited in place on the invoice's InvoiceItems list, and
 * FooterCalculation rewrites the totals after each change. endEdit copies the boxes back into the
 * enrollment and persists it through _fdm.
 */
using AccountsProj;
using AccountsProj.Accounts;
using AccountsProj.Common;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Controls;
using AppServer.XtraGrid;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Accounts;
using FDM.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraTab;
using Data.VO.School;
using Data.VO.Store;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.HR;
using FDM.School;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.Settings;
using WinControls;
using System.Windows.Forms;
using WinControls.DevExpressControls;

namespace SchoolApp.Enrollment {
    public partial class frmEnrollmentItem : AppFormBase {
        #region ==== Variables ====  
        /// <summary>
        /// The enrollment being edited; beginEdit replaces it on every load, and every bind method
        /// reads from it.
        /// </summary>
        private EnrollmentManagementVO _enrollment = new EnrollmentManagementVO();
        private EnrollmentManagementFDM _fdm = new EnrollmentManagementFDM();
        /// <summary>
        /// Guid.Empty tells beginEdit to ask _fdm for a new enrollment; any other value loads that
        /// one.
        /// </summary>
        private Guid _enrollmentId = Guid.Empty;       
        /// <summary>
        /// Parent filter passed to the student picker; the grade and division pickers reset it and
        /// the student picker adds _divisionIds to it.
        /// </summary>
        private List<Guid> _customerParentIds = new List<Guid>();
        /// <summary>
        /// Holds the picked grade's Id; the division picker limits itself to it only while it has
        /// exactly one entry.
        /// </summary>
        private List<Guid> _gradeIds = new List<Guid>();
        /// <summary>
        /// After a grade pick it holds that grade's child Ids; after a division pick it holds the
        /// division and its parent.
        /// </summary>
        private List<Guid> _divisionIds = new List<Guid>();
        /// <summary>
        /// The lookups below are filled by CreateInvoiceGrid through ref, and invoiceGridInitiate
        /// then attaches the EditValueChanged handlers that copy a choice into the focused fee row.
        /// </summary>
        private RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
        private bool _isTaxable = true;
        private RepositoryItemLookUpEdit taxLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit unitLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit expiryDateLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemDateEdit repositoryItemDate = new RepositoryItemDateEdit();
        private RepositoryItemDateEdit repositoryItemDateTime = new RepositoryItemDateEdit();
        /// <summary>
        /// School invoice type read in Load; setGridProperty reads its own copy rather than this
        /// field.
        /// </summary>
        private InvoicePropertiesVO _invoiceProperty;
        /// <summary>
        /// Lists indexed by position: this form reads taxes at 1, stores at 2, item colors at 6 and
        /// invoice settings at 9.
        /// </summary>
        private ArrayList _invoiceObjectList;
        private TaxVO _taxDefualt;
        /// <summary>
        /// Created here and never added to the form's controls, so FooterCalculation has a target
        /// for the contracting amount that is not shown.
        /// </summary>
        private WinTextBox tbContractingAmount = new WinTextBox();
        private InvoiceSettingsVO _invoiceSettings;
        private StoreVO _mainStore;
        /// <summary>
        /// Default quantity and price handed to InsertItem for each new fee row.
        /// </summary>
        private decimal _itemQuantity = 1;
        private bool insertItemSerialNumber = false;
        private ItemAttributeVO secondaryUnit = null;
        private decimal _itemPrice = 0;
        /// <summary>
        /// Points at the same object as _enrollment.Invoice once setGridProperty has run, so
        /// helpers that change _invoice change the enrollment's invoice.
        /// </summary>
        InvoiceVO _invoice = new InvoiceVO();
        List<Data.VO.Accounts.VoucherChequeVO> voucherChequeList = new List<Data.VO.Accounts.VoucherChequeVO>();
        /// <summary>
        /// Set by the discount helper through ref; while true, tbInvoiceDiscount_Leave does
        /// nothing, so the Leave and LostFocus paths cannot both apply a discount at once.
        /// </summary>
        bool isStillCalculating = false;
        /// <summary>
        /// The invoice discount kept apart from _invoice until endEdit writes it back as
        /// DiscountedMoney.
        /// </summary>
        decimal totalDiscount = 0;   
        /// <summary>
        /// Which payment grid was clicked last; Edit and Delete use these to decide which grid's
        /// focused row to act on.
        /// </summary>
        bool gcVoucherChequeIsFocused;
        bool gcPaymentsIsFocused;
        /// <summary>
        /// One attachments control reused for every enrollment loaded into this form.
        /// </summary>
        ucLinks _links = new ucLinks();
        #endregion
        /// <summary>
        /// Only builds controls; data loads in frmEnrollmentItem_Load, after the caller has set
        /// _enrollmentId through EnrollmentShow.
        /// </summary>
        public frmEnrollmentItem() {
            InitializeComponent();
        }

        private void frmEnrollmentItem_Load(object sender, EventArgs e) {
            try {
                // The school's invoice type builds the new invoice, as setGridProperty takes it.
                _invoiceProperty = _fdm.getSchoolInvoiceProperty();
                // The object list must exist before beginEdit, since invoiceGridInitiate indexes
                // into it.
                _invoiceObjectList = _fdm.GetInvoiceObjectLoadList(InvoiceVO.Kinds.BasicInvoice, false, ItemAttributeVO.Kinds.SECONDARY_UNIT, StoreVO.Kinds.Basic, null, Guid.Empty, _invoiceProperty);
                // LostFocus is wired here as well as the designer's Leave; both reach
                // tbInvoiceDiscount_Leave.
                tbInvoiceDiscount.LostFocus += TbInvoiceDiscount_LostFocus;
                AppServer.XtraGrid.GridHelper.createPaymentGrid(ref gvPayments);
                AppServer.XtraGrid.GridHelper.createVoucherChequeGrid(ref gvVoucherCheque);
                // Runs last, so the grids, lookups and discount hook are ready before data is
                // bound.
                beginEdit();
            }
            catch (Exception ex) {
                // Any failure while loading is shown, and the form stays open with whatever was
                // bound.
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Adds the attachments control to its tab only the first time, then points it at the
        /// current enrollment's Id and refreshes, so a New or reload shows the right owner's links.
        /// </summary>
        private void loadLinks() {
            if (!tabLinks.Controls.Contains(_links)) {
                _links.Dock = DockStyle.Fill;
                tabLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }
            _links.OwnerId = _enrollment.Id;
            _links.refresgLinksGrid();
        }

        /// <summary>
        /// Makes sure the enrollment has an invoice and applies that invoice's properties to the
        /// fee grid.
        /// </summary>
        private void setGridProperty() {
            try {
                // The selection boxes and panel are throwaway arguments the helper needs by ref;
                // this form does not keep them.
                WinSelectionTextbox supplierSelectionTextBox = new WinSelectionTextbox();
                WinSelectionTextbox invoiceSelectionTextBox = new WinSelectionTextbox();
                WinSelectionTextbox invoiceItemsSelectionTextBox = new WinSelectionTextbox();
                PanelControl panel = new PanelControl();
                InvoicePropertiesVO invoiceProperty = null;
                // An existing invoice keeps its own properties; a new enrollment gets a fresh
                // invoice from the school invoice type, stored on both _enrollment.Invoice and
                // _invoice.
                if (_enrollment.Invoice != null) {
                    _invoice = _enrollment.Invoice;
                    invoiceProperty = _enrollment.Invoice.InvoiceProperty;
                }
                else {
                    invoiceProperty = _fdm.getSchoolInvoiceProperty();
                    _enrollment.Invoice = _invoice = new InvoiceFDM().GetNewInvoice(invoiceProperty);
                }
                AppServer.AppCode.AppInvoiceHelper.SetGridProperty(ref gvEnrollmentFee, invoiceProperty, _invoiceObjectList, ref supplierSelectionTextBox, ref invoiceSelectionTextBox, ref invoiceItemsSelectionTextBox, ref panel);
                // Seeds the discount from the invoice so saving without touching it writes the
                // same value back.
                totalDiscount = _invoice.DiscountedMoney;
            }
            catch (Exception ex) {
                // Errors are shown, and the grid keeps its former properties.
                AppServer.AppCode.AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Stores the Id before opening, since Load and beginEdit read _enrollmentId when the form
        /// appears; Guid.Empty opens a new enrollment.
        /// </summary>
        public void EnrollmentShow(Guid enrollmentId, bool isDialog = true) {
            _enrollmentId = enrollmentId;
            this.OpenForm(isDialog: isDialog);
        }

        /// <summary>
        /// Opens the form for a new enrollment (the menu entry frmEnrollmentItem).
        /// </summary>
        public void EnrollmentShow() {
            EnrollmentShow(Guid.Empty);
        }

        /// <summary>
        /// Seeds the picker with the box text, opens the representative picker with the current
        /// student and reads the chosen guardian from AppHelper.Obj.
        /// </summary>
        private void stbGuardian_SelectClick(object sender, EventArgs e) {
            AppHelper.Code = stbGuardian.Text;
            AccountsProj.Common.frmAccountingShow frm = new
                AccountsProj.Common.frmAccountingShow(frmAccountingShow.Kinds.Representative,
                                                       _enrollment.Student, true, true, null);

            frm.ShowDialog();
            var representative = AppHelper.Obj as RepresentativeVO;
            // A cancelled or non-representative result leaves the current guardian as it was.
            if (representative != null) {
                _enrollment.Guardian = representative;
                Guardian_bind();
            }
        }

        /// <summary>
        /// Fills the guardian boxes from _enrollment.Guardian; with no guardian it returns at once
        /// and the boxes keep what they showed.
        /// </summary>
        private void Guardian_bind() {
            if (_enrollment.Guardian == null) return;
            // Shows the guardian as "Code : Name", for example "G12 : Ali" for code G12.
            stbGuardian.Text = _enrollment.Guardian.Code + " : " + _enrollment.Guardian.Name;
            // Contact boxes are set only when a Contact exists; otherwise they keep their former
            // text.
            if (_enrollment.Guardian != null && _enrollment.Guardian.Contact != null) {
                tbLandPhone.Text = _enrollment.Guardian.Contact.LandPhone;
                tbCellPhone.Text = _enrollment.Guardian.Contact.CellPhone;
                tbFax.Text = _enrollment.Guardian.Contact.Fax;
                tbEmail.Text = _enrollment.Guardian.Contact.Email;
                tbWebSite.Text = _enrollment.Guardian.Contact.WebSite;
                tbHomeAdrees.Text = _enrollment.Guardian.Contact.HomeAdrees;
                tbWorkAdrees.Text = _enrollment.Guardian.Contact.WorkAdrees;
                tbPostCode.Text = _enrollment.Guardian.Contact.PostCode;
            }

            // The stored photo bytes are decoded into an image; with no photo the picture box
            // keeps its current image.
            if (_enrollment.Guardian.Photo != null) {
                MemoryStream ms = new MemoryStream(_enrollment.Guardian.Photo);
                pictureEditGurdian.Image = Image.FromStream(ms);
            }
        }

        /// <summary>
        /// Toolbar commands are chosen by item name, so renaming a toolbar item breaks its case
        /// here.
        /// </summary>
        private void tsEnrollmentItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            switch (e.ClickedItem.Name) {
                case "btnExit":
                    this.Close();
                    break;
                // Saves and closes through endEdit's default closeAfterSaving.
                case "btnSave":
                    endEdit();
                    break;
                case "btnNew":
                    // Clearing the Id makes beginEdit fetch a new enrollment instead of reloading
                    // the current one.
                    _enrollmentId = Guid.Empty;
                    beginEdit();
                    break;
                case "btnDelete":
                    try {
                        if (_enrollment == null) return;
                        // Shows the message Delete returns and closes the form; a failure is shown
                        // and the form stays open.
                        this.ShowMessage(_fdm.Delete(_enrollment));
                        this.Close();
                    }
                    catch (Exception ex) {
                        this.ShowException(ex);
                    }
                    break;
                case "btnPrint":
                    // Only sets currentObj to the enrollment; no print call happens in this
                    // handler.
                    currentObj = _enrollment;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Loads the enrollment and binds every tab in a fixed order.
        /// </summary>
        private void beginEdit() {
            if (_enrollmentId == Guid.Empty) {
                _enrollment = _fdm.GetNewEnrollment(); 
            }
            else {
                _enrollment = _fdm.getEnrollmentBy(_enrollmentId);
            }
            // Must come before GvEnrollmentFee_Refresh, which reads _enrollment.Invoice, set here
            // for a new enrollment by setGridProperty.
            invoiceGridInitiate();
            // The enum list must be in place before EditValue is set to the enrollment's
            // subscription as an int.
            cbBusSubscription.DataSourceEnum(typeof(EnrollmentManagementVO.BusSubscriptions));
            cbBusSubscription.EditValue = (int)_enrollment.BusSubscription;
            // Changes fee rows only when the subscription box or bus box has focus; otherwise it
            // returns at once.
            stbBus_Status();
            tbCode.Text = _enrollment.Code;
            tbNumber.Text = _enrollment.Number.ToString();
            Guardian_bind();
            student_bind();
            bus_bind();
            GvEnrollmentFee_Refresh();
            // Totals are recomputed after the fee rows are bound so the footer matches the loaded
            // invoice.
            FooterCalculation();
            gvPaymentsRefresh();
            loadLinks();
            ucCondition.ConditionRefreshData(_enrollment.Conditions);
        }

        /// <summary>
        /// The first call, while the fee view has no columns, builds the invoice grid and its
        /// lookups; later calls only rerun setGridProperty.
        /// </summary>
        private void invoiceGridInitiate() {
            if (gvEnrollmentFee.Columns.Count == 0) {
                AppInvoiceHelper.CreateInvoiceGrid(ref gvEnrollmentFee, InvoiceVO.Kinds.BasicInvoice, _invoiceObjectList,
                            ref taxLookUp, ref storeLookUp, ref colorLookUp, ref _isTaxable, ref expiryDateLookUp, ref repositoryItemDate, ref unitLookUp, ref repositoryItemDateTime);
                setGridProperty();
                // Handlers are attached only in this branch, so each lookup gets one subscription
                // however often beginEdit runs.
                unitLookUp.EditValueChanged += unitLookUp_EditValueChanged;
                taxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;
                storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
                colorLookUp.EditValueChanged += ColorLookUp_EditValueChanged;
                // A blank attribute is put first so the user can clear a color;
                // ColorLookUp_EditValueChanged turns its Guid.Empty Id into a null ItemColor.
                IList<ItemAttributeVO> itemColors = (IList<ItemAttributeVO>)_invoiceObjectList[6];
                itemColors.Insert(0, new ItemAttributeVO());
                colorLookUp.DataSource = itemColors;

                // The date-time editor shows and accepts day/month/year with 24-hour time, for
                // example 05/09/2024 14:30.
                repositoryItemDateTime.CalendarTimeEditing = DefaultBoolean.True;
                repositoryItemDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repositoryItemDateTime.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
                repositoryItemDateTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
                repositoryItemDateTime.Mask.EditMask = "dd/MM/yyyy HH:mm";
                // The first tax in the list becomes the default for new fee rows; with no taxes
                // _taxDefualt stays null.
                if (_invoiceObjectList[1] != null && (_invoiceObjectList[1] as IList).Count > 0)
                    _taxDefualt = ((IList<TaxVO>)_invoiceObjectList[1])[0];

                _invoiceSettings = (InvoiceSettingsVO)_invoiceObjectList[9];

                // The invoice's own store wins; otherwise the store marked IsMain is used, and
                // SingleOrDefault throws if more than one store is marked main.
                if (_enrollment.Invoice != null && _enrollment.Invoice.InvoiceProperty.Store != null) {
                    _mainStore = _enrollment.Invoice.InvoiceProperty.Store;
                }
                else {
                    _mainStore = ((IList<StoreVO>)_invoiceObjectList[2]).SingleOrDefault(o => o.IsMain);
                }
            }
            else {
                setGridProperty();
            }
        }



        /// <summary>
        /// Moves the focused fee row to the picked unit and lets the helper reprice it from the old
        /// unit to the new one.
        /// </summary>
        private void unitLookUp_EditValueChanged(object sender, EventArgs e) {
            if ((sender as LookUpEdit).EditValue == null) return;
            // The edit value is parsed as a Guid and Single needs exactly one matching unit, or it
            // throws.
            ItemAttributeVO unit = ((IList<ItemAttributeVO>)unitLookUp.DataSource).Single(o => o.Id == new Guid(((sender as LookUpEdit).EditValue).ToString()));
            // The former unit is read before it is overwritten, since the price helper needs both
            // units.
            var previousUnit = ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource)[gvEnrollmentFee.FocusedRowHandle].Unit;
            ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource)[gvEnrollmentFee.FocusedRowHandle].Unit = unit;
            AppInvoiceHelper.SetItemPriceForSecondUnit(ref gvEnrollmentFee, new InvoiceFDM(), previousUnit, unit);
        }

        /// <summary>
        /// Sets the focused row's store to the picked one; the focused row handle is used directly
        /// as the list index.
        /// </summary>
        private void storeLookUp_EditValueChanged(object sender, EventArgs e) {
            StoreVO store = ((IList<StoreVO>)storeLookUp.DataSource).Single(o => o.Id == new Guid(((sender as LookUpEdit).EditValue).ToString()));
            ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource)[gvEnrollmentFee.FocusedRowHandle].Store = store;
        }

        /// <summary>
        /// Applies the first tax whose Id matches the pick to the focused row, then recomputes the
        /// footer since tax changes the totals.
        /// </summary>
        private void TaxLookUp_EditValueChanged(object sender, EventArgs e) {
            AppServer.AppCode.AppInvoiceHelper.insertTax(((IList<TaxVO>)taxLookUp.DataSource).Where(o => o.Id == new Guid(((sender as LookUpEdit).EditValue).ToString())).ToList()[0], gvEnrollmentFee.FocusedRowHandle, _isTaxable, ref gvEnrollmentFee);
            FooterCalculation();
        }

        /// <summary>
        /// Picking the blank first entry clears the row's color; any other entry sets it.
        /// </summary>
        private void ColorLookUp_EditValueChanged(object sender, EventArgs e) {
            ItemAttributeVO color = ((IList<ItemAttributeVO>)colorLookUp.DataSource).Single(o => o.Id == new Guid(((sender as LookUpEdit).EditValue).ToString()));
            if (color.Id == Guid.Empty) {
                ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource)[gvEnrollmentFee.FocusedRowHandle].ItemColor = null;
            }
            else {
                ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource)[gvEnrollmentFee.FocusedRowHandle].ItemColor = color;
            }
            // Commits the row so the grid shows the new color at once.
            gvEnrollmentFee.UpdateCurrentRow();
        }

        /// <summary>
        /// Rebinds the fee grid to the invoice's item list and lets the helper add its new-item
        /// row; the parent argument is not used here.
        /// </summary>
        private void GvEnrollmentFee_Refresh(CustomerSupplierVO parent = null) {
            gcEnrollmentFee.DataSource = _enrollment.Invoice.InvoiceItems;
            AppInvoiceHelper.gridViewInvoiceAddNewRow(ref gvEnrollmentFee);
        }

        /// <summary>
        /// Applies the bus subscription to the fee rows: None drops the bus, and every other value
        /// adds a bus fee.
        /// </summary>
        private void stbBus_Status() {
            // Uses the non-short-circuit &, so both Focused properties are read; it returns when
            // neither control has focus.
            if (!cbBusSubscription.Focused & !stbBus.Focused) return;
            EnrollmentManagementVO.BusSubscriptions status = (EnrollmentManagementVO.BusSubscriptions)cbBusSubscription.EditValue;
            if (status != EnrollmentManagementVO.BusSubscriptions.None) {
                stbBus.Enabled = true;
            }
            switch (status) {
                case EnrollmentManagementVO.BusSubscriptions.None:
                    stbBus.Enabled = false;
                    _enrollment.Bus = null;
                    stbBus.Clear();
                    // Bus fee rows are dropped by building a new list without RowRefKind Bus, so
                    // the grid has to be rebound to that new list.
                    _enrollment.Invoice.InvoiceItems = _enrollment.Invoice.InvoiceItems.Where(o => o.RowRefKind != InvoiceItemVO.RowRefKinds.Bus).ToList();
                    GvEnrollmentFee_Refresh();
                    break;
                case EnrollmentManagementVO.BusSubscriptions.Both:
                    // Both, Fetching and Dropping call the same helper and pass the status on to
                    // it.
                    AppServer.AppCode.AppInvoiceHelper.addBusFee(status, ref gcEnrollmentFee, ref gvEnrollmentFee, ref _enrollment, secondaryUnit, _taxDefualt, _isTaxable, _invoiceSettings, new InvoiceFDM(), _mainStore);
                    GvEnrollmentFee_Refresh();
                    break;
                case EnrollmentManagementVO.BusSubscriptions.Fetching:
                    AppServer.AppCode.AppInvoiceHelper.addBusFee(status, ref gcEnrollmentFee, ref gvEnrollmentFee, ref _enrollment, secondaryUnit, _taxDefualt, _isTaxable, _invoiceSettings, new InvoiceFDM(), _mainStore);
                    GvEnrollmentFee_Refresh();
                    break;
                case EnrollmentManagementVO.BusSubscriptions.Dropping:
                    AppServer.AppCode.AppInvoiceHelper.addBusFee(status, ref gcEnrollmentFee, ref gvEnrollmentFee, ref _enrollment, secondaryUnit, _taxDefualt, _isTaxable, _invoiceSettings, new InvoiceFDM(), _mainStore);
                    GvEnrollmentFee_Refresh();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Copies the boxes into the enrollment and persists it; returns false when anything
        /// throws, so btnAddPayment can stop before adding a voucher.
        /// </summary>
        private bool endEdit(bool closeAfterSaving = true) {
            try {
                _enrollment.Code = tbCode.Text;
                // ToInt converts the number box text; what it gives for non-numeric text depends
                // on that extension.
                _enrollment.Number = tbNumber.Text.ToInt();
                _enrollment.BusSubscription = (EnrollmentManagementVO.BusSubscriptions)cbBusSubscription.EditValue;
                // An empty picker box means the user cleared it, so the linked object is dropped
                // before saving.
                if (string.IsNullOrEmpty(stbStudent.Text))
                    _enrollment.Student = null;
                if (string.IsNullOrEmpty(stbGuardian.Text))
                    _enrollment.Guardian = null;
                if (string.IsNullOrEmpty(stbBus.Text))
                    _enrollment.Bus = null;
                // The discount kept in totalDiscount is written onto the invoice only now, just
                // before persisting.
                _invoice.DiscountedMoney = totalDiscount;
                _enrollment.Conditions = ucCondition.Conditions;

                AppHelper.ShowMessage(_fdm.Persist(_enrollment));
                // btnAddPayment passes false so the form stays open after the save it needs.
                if (closeAfterSaving)
                    this.Close();
                return true;
            }
            catch (Exception ex) {
                this.ShowException(ex);
                return false;
            }
        }

        #region =============== Student Functions ===============

        /// <summary>
        /// Fills the read-only student boxes; with no student nothing changes.
        /// </summary>
        private void student_bind() {
            if (_enrollment.Student != null) {
                stbStudent.Text = _enrollment.Student.Name;
                tbStudentCellPhone.Text = _enrollment.Student.CellPhone;
                tbStudentLandPhone.Text = _enrollment.Student.LandPhone;
                tbStudentEmail.Text = _enrollment.Student.Email;
                tbStudentNumber.Text = _enrollment.StudentNumber.ToString();
                tbStudentWebSite.Text = _enrollment.Student.WebSite;
                dtStudentDateOfBirth.DateTime = _enrollment.Student.DateOfBirth;
                // Age is worked out from the date of birth by AppHelper.GetAge.
                tbStudentAge.Text = AppHelper.GetAge(_enrollment.Student.DateOfBirth);
                // The student's Parent is shown as its grade and the Parent's Parent as its
                // division; the null-conditional reads leave a box empty when a level is missing.
                stbStudentGrade.Text = _enrollment.Student?.Parent?.Name;
                stbStudentDivision.Text = _enrollment.Student?.Parent?.Parent?.Name;
                stbStudentNationality.Text = _enrollment.Student?.Nationality?.Name;
                // Gender values come from the employee gender enum, and the source is set before
                // SelectedValue so the value can be matched.
                cbGender.EnumDataSource = typeof(EmployeeVO.Genders);
                cbGender.SelectedValue = _enrollment.Student.Gender;

                // Photo bytes are decoded into the picture box only when the student has a photo.
                if (_enrollment.Student.Photo != null) {
                    MemoryStream ms = new MemoryStream(_enrollment.Student.Photo);
                    pictureEditStudent.Image = Image.FromStream(ms);
                }
            }
        }


        #endregion
        /// <summary>
        /// Asks the shared entity picker for a school bus, binds it and reapplies the subscription
        /// to the fee rows.
        /// </summary>
        private void stbBus_SelectClick(object sender, EventArgs e) {
            // A cancelled pick keeps the current bus and its text.
            var bus = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.SchoolBus) as BusVO;
            if (bus != null) {
                _enrollment.Bus = bus;
            }
            bus_bind();
            stbBus_Status();
        }

        /// <summary>
        /// Shows the bus details and the seats still free each way, which _fdm works out for the
        /// bus.
        /// </summary>
        private void bus_bind() {
            if (_enrollment.Bus == null) return;
            // Note the ": " separator here, unlike the " : " used for the guardian.
            stbBus.Text = _enrollment.Bus.Code + ": " + _enrollment.Bus.Name;
            tbBusDriver.Text = _enrollment.Bus.Driver;
            tbBusDriverPhone.Text = _enrollment.Bus.Contact.CellPhone;
            tbBusDrivingWay.Text = _enrollment.Bus.DrivingWay;
            tbBusPlateNumber.Text = _enrollment.Bus.PlateNumber;
            tbBusSupervisor.Text = _enrollment.Bus.Supervisor;
            tbBusSupervisorPhone.Text = _enrollment.Bus.SupervisorPhone;
            tbCapacityFetching.Text = _enrollment.Bus.CapacityFetching.ToString();
            tbFetchingLeft.Text = _fdm.GetFetchingLeft(_enrollment.Bus).ToString();
            tbCapacityDropping.Text = _enrollment.Bus.CapacityDropping.ToString();
            tbDroppingLeft.Text = Convert.ToString(_fdm.GetDroppingLeft(_enrollment.Bus));
        }

        #region =============== Photo Functions ===============
        /// <summary>
        /// Keeps the guardian's photo bytes in step with the picture box, so a new image is saved
        /// with the enrollment.
        /// </summary>
        private void pictureEditGurdian_ImageChanged(object sender, EventArgs e) {
            if (_enrollment.Guardian == null) return;
            _enrollment.Guardian.Photo = _fdm.ConvertImageToArray(pictureEditGurdian.Image);
        }

        /// <summary>
        /// Does the same for the student's photo; with no student the image change is not stored.
        /// </summary>
        private void pictureEditStudent_ImageChanged(object sender, EventArgs e) {
            if (_enrollment.Student == null) return;
            _enrollment.Student.Photo = _fdm.ConvertImageToArray(pictureEditStudent.Image);
        }

        /// <summary>
        /// A double-click opens the image loader only when a guardian exists and has no photo yet,
        /// so a stored photo is not replaced this way.
        /// </summary>
        private void pictureEditGurdian_DoubleClick(object sender, EventArgs e) {
            if (_enrollment.Guardian != null && _enrollment.Guardian.Photo == null)
                pictureEditGurdian.LoadImage();
        }

        private void pictureEditStudent_DoubleClick(object sender, EventArgs e) {
            if (_enrollment.Student != null && _enrollment.Student.Photo == null)
                pictureEditStudent.LoadImage();
        }
        #endregion

        /// <summary>
        /// Lets the user pick a grade to narrow the division and student pickers; the box is first
        /// reset to the student's own grade so the picker is seeded with it.
        /// </summary>
        private void stbGrade_SelectClick(object sender, EventArgs e) {
            stbStudentGrade.Text = _enrollment.Student?.Parent?.Name;
            AppHelper.Code = stbStudentGrade.Text;
            AccountsProj.Common.frmAccountingShow frm = new
                     AccountsProj.Common.frmAccountingShow(frmAccountingShow.Kinds.Grade, null, true, true, null);

            frm.ShowDialog();
            var customerSupplier = AppHelper.Obj as CustomerSupplierVO;
            if (customerSupplier != null) {
                // A pick makes this grade the only parent and grade filter, and its children
                // become the division filter for the student picker.
                _customerParentIds.Clear();
                _gradeIds.Clear();
                _customerParentIds.Add(customerSupplier.Id);
                _gradeIds.Add(customerSupplier.Id);
                _divisionIds = _fdm.GetAllChildrenIds(customerSupplier.Id);
                stbStudentGrade.Text = customerSupplier.Name;
                // Rebinds the fee grid; the grade passed in is not used by
                // GvEnrollmentFee_Refresh.
                GvEnrollmentFee_Refresh(customerSupplier);
            }
        }

        /// <summary>
        /// Lets the user pick a division, limited to the picked grade when exactly one grade is
        /// held.
        /// </summary>
        private void stbStudentDivision_SelectClick(object sender, EventArgs e) {
            stbStudentDivision.Text = _enrollment.Student?.Parent?.Parent?.Name;
            AppHelper.Code = stbStudentDivision.Text;
            AccountsProj.Common.frmAccountingShow frm = new
                     AccountsProj.Common.frmAccountingShow(frmAccountingShow.Kinds.Division, null, true, true,
                     _gradeIds.Count == 1 ? _gradeIds : null);

            frm.ShowDialog();
            var customerSupplier = AppHelper.Obj as CustomerSupplierVO;
            if (customerSupplier != null) {
                // The division and its parent grade become the filter; for division D1 under grade
                // G, _divisionIds becomes [D1, G] and the student picker later gets [D1, G].
                _customerParentIds.Clear();
                _divisionIds.Clear();
                _divisionIds.Add(customerSupplier.Id);
                if (customerSupplier.Parent != null)
                    _divisionIds.Add(customerSupplier.Parent.Id);
                stbStudentDivision.Text = customerSupplier.Name;
            }
        }

        /// <summary>
        /// Opens the student picker filtered by the chosen grade or division and the current
        /// guardian, and on a pick binds the student and its grade fees.
        /// </summary>
        private void stbStudent_SelectClick(object sender, EventArgs e) {
            AppHelper.Code = stbStudent.Text;
            ParentIdsClear();
            // Adds the division filter to the parent filter; after picking grade G with divisions
            // D1 and D2 the picker gets [G, D1, D2].
            _customerParentIds.AddList(_divisionIds);
            AccountsProj.Common.frmAccountingShow frm = new
                                    AccountsProj.Common.frmAccountingShow(frmAccountingShow.Kinds.Student, null, true, true, _customerParentIds, _enrollment.Guardian?.Id);
            frm.ShowDialog();
            var customerSupplier = AppHelper.Obj as CustomerSupplierVO;
            if (customerSupplier != null) {
                _enrollment.Student = customerSupplier;
                student_bind();
                // Grade fees are added only when the student has both a grade and a division above
                // it.
                if (_enrollment.Student != null && _enrollment.Student.Parent != null && _enrollment.Student.Parent.Parent != null) {
                    AppInvoiceHelper.getGradeFee(ref gvEnrollmentFee, ref _enrollment, secondaryUnit, _taxDefualt, _isTaxable, _invoiceSettings, new InvoiceFDM(), _mainStore);
                    GvEnrollmentFee_Refresh(_enrollment.Student.Parent.Parent);
                }
            }
        }

        /// <summary>
        /// The parent filter is dropped only when both the grade and division boxes are empty, so
        /// an earlier grade or division pick keeps narrowing the student list.
        /// </summary>
        private void ParentIdsClear() {
            if (string.IsNullOrEmpty(this.stbStudentGrade.Text) && string.IsNullOrEmpty(this.stbStudentDivision.Text)) {
                _customerParentIds.Clear();
            }
        }

        /// <summary>
        /// Each subscription change goes through stbBus_Status, which acts only while the box or
        /// bus picker has focus.
        /// </summary>
        private void cbBusSubscription_EditValueChanged(object sender, EventArgs e) {
            stbBus_Status();
        }

        #region ============= Payment Functions =============
        /// <summary>
        /// Runs for the grid and for each editor shown in it; the shared invoice helper sees each
        /// key first, then the cases below.
        /// </summary>
        private void GvEnrollmentFee_KeyDown(object sender, KeyEventArgs e) {
            InvoiceHelper.Invoice_KeyDown(e, ref gvEnrollmentFee, ref _invoice, new InvoiceFDM(), this);
            switch (e.KeyData) {
                case Keys.Control | Keys.Delete:
                    // Rows cannot be deleted from an invoice imported from a delivery note or
                    // goods receipt note.
                    if (AppServer.AppCode.AppInvoiceHelper.IsImportedFrom_DeliveryNote_GoodsReceiptNote(_invoice))
                        return;
                    AppInvoiceHelper.DeleteInvoiceItem(ref gvEnrollmentFee, _invoice);
                    FooterCalculation();
                    break;
                case Keys.Enter:
                    if (gvEnrollmentFee.ActiveEditor == null) return;
                    // Enter on Code or Name passes the typed text, or an empty string, through
                    // AppHelper.Code to the item picker that itemInsert uses.
                    if (gvEnrollmentFee.FocusedColumn.Name == "Code" | gvEnrollmentFee.FocusedColumn.Name == "Name") {
                        if (gvEnrollmentFee.EditingValue != null) {
                            AppHelper.Code = gvEnrollmentFee.EditingValue.ToString();
                        }
                        else {
                            AppHelper.Code = "";
                        }
                        itemInsert(gvEnrollmentFee.FocusedRowHandle);
                    }
                    else if (gvEnrollmentFee.FocusedColumn.Name == "ItemSize") {
                        AppInvoiceHelper.InsertSize(ref gvEnrollmentFee);
                        e.Handled = true;
                    }
                    else if (gvEnrollmentFee.FocusedColumn.Name == "ItemAccount") {
                        // Enter is swallowed on the account column, so no move or insert happens
                        // there.
                        e.Handled = true;
                        return;
                    }
                    else if (gvEnrollmentFee.FocusedColumn.Name == "Subscriber") {
                        InvoiceHelper.CustomerInsert(ref gvEnrollmentFee);
                        e.Handled = true;
                    }
                    else if (gvEnrollmentFee.FocusedColumn.Name.Equals("Quantity") || gvEnrollmentFee.FocusedColumn.Name.Equals("ItemPrice")) {
                        AppInvoiceHelper.movetoNextColumn(ref gvEnrollmentFee);
                        e.Handled = true;
                    }
                    break;
                case Keys.Control | Keys.D:
                    // Copying a row needs an active editor; the footer is recomputed since the
                    // copy adds to the totals.
                    if (gvEnrollmentFee.ActiveEditor == null) return;
                    AppInvoiceHelper.InvoiceItemCopyRow(ref gvEnrollmentFee);
                    FooterCalculation();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The shared helper recomputes the changed row, and the footer is refreshed after every
        /// cell change.
        /// </summary>
        private void gvEnrollmentFee_CellValueChanged_1(object sender, CellValueChangedEventArgs e) {
            InvoiceHelper.gridViewInvoice_CellValueChanged(e, ref _invoice, ref gvEnrollmentFee, new InvoiceFDM(),
                _invoiceSettings, _taxDefualt, _isTaxable, _mainStore, null, null);
            FooterCalculation();
        }

        /// <summary>
        /// Wired in the designer but left empty, so every editor is allowed to open.
        /// </summary>
        private void gvEnrollmentFee_ShowingEditor(object sender, CancelEventArgs e) {
        }

        private void gvEnrollmentFee_ShownEditor(object sender, EventArgs e) {
            // Nothing is done for the new-item row or other negative handles, which cannot index
            // the item list.
            if (gvEnrollmentFee.ActiveEditor == null || gvEnrollmentFee.FocusedRowHandle < 0) return;
            // A KeyDown handler is attached once to each editor shown, so grid keys work while a
            // cell is being edited.
            gvEnrollmentFee.ActiveEditor.KeyDown -= new KeyEventHandler(GvEnrollmentFee_KeyDown);
            gvEnrollmentFee.ActiveEditor.KeyDown += new KeyEventHandler(GvEnrollmentFee_KeyDown);
            GridView view = (GridView)sender;
            LookUpEdit editor;
            // Some lookups get their list when the editor opens, since the choices depend on the
            // focused row's item, store or the invoice branch.
            switch (view.FocusedColumn.FieldName) {
                case "ItemColor.Id":
                    // Colors are narrowed to those purchased for the item in the row's store, and
                    // only on a basic invoice.
                    if (_invoice.Kind != InvoiceVO.Kinds.BasicInvoice || !(view.ActiveEditor is LookUpEdit))
                        break;
                    editor = (LookUpEdit)view.ActiveEditor;
                    // The row handle is used directly as the list index, so this matches the row
                    // only while grid order follows list order.
                    ItemVO item_1 = ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource).ToList()[gvEnrollmentFee.FocusedRowHandle].Item;
                    if (item_1 == null) {
                        return;
                    }
                    editor.Properties.DataSource = _fdm.GetItemAttributeInnerPurchased(ItemAttributeVO.Kinds.Color, item_1.Id,
                                                                                       ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource).ToList()[gvEnrollmentFee.FocusedRowHandle].Store);
                    break;
                case "Unit.Id":
                    {
                        ItemVO item_2 = ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource).ToList()[gvEnrollmentFee.FocusedRowHandle].Item;
                        if (view.ActiveEditor is LookUpEdit) {
                            editor = (LookUpEdit)view.ActiveEditor;
                            // A row with no item keeps the lookup's previous unit list.
                            if (item_2 == null) {
                                return;
                            }
                            editor.Properties.DataSource = _fdm.GetItemUnits(item_2);
                        }
                    }
                    break;
                case "Store.Id":
                    // Without a branch the store lookup keeps its full list; an empty branch list
                    // also leaves it unchanged.
                    if (_invoice.Branch == null) return;
                    if (view.ActiveEditor is LookUpEdit) {
                        editor = (LookUpEdit)view.ActiveEditor;
                        IList<StoreVO> store = _fdm.GetStoreBy(_invoice.Branch.Id);
                        if (store.Count > 0) {
                            editor.Properties.DataSource = store;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Row colors come from the shared invoice helper, which reads the invoice state.
        /// </summary>
        private void gvEnrollmentFee_RowStyle(object sender, RowStyleEventArgs e) {
            InvoiceHelper.Invoice_RowStyle(e, ref gvEnrollmentFee, ref _invoice);
        }
        #endregion
        /// <summary>
        /// Inserts the item picked for the row, using the default price 0 and quantity 1, then
        /// refreshes the totals; errors are shown and the row is left as it was.
        /// </summary>
        public void itemInsert(int RowHandle) {
            try {
                string editValue = Convert.ToString(gvEnrollmentFee.EditingValue);
                AppInvoiceHelper.InsertItem(ref gvEnrollmentFee, ref _invoice, ref insertItemSerialNumber, RowHandle, _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, new InvoiceFDM());
                FooterCalculation();
            }
            catch (Exception ex) {
                AppServer.AppCode.AppHelper.ShowException(ex);
            }
        }
        #region ============= Footer ============
        /// <summary>
        /// LostFocus and Leave share one handler, whose guards stop a second run.
        /// </summary>
        private void TbInvoiceDiscount_LostFocus(object sender, EventArgs e) {
            tbInvoiceDiscount_Leave(null, null);
        }

        /// <summary>
        /// Enter moves focus to the tax total box, which fires Leave and so applies the discount.
        /// </summary>
        private void tbInvoiceDiscount_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                tbInvoiceTaxTotal.Focus();
            }
        }

        private void tbInvoiceDiscount_Leave(object sender, EventArgs e) {
            // Does nothing with an empty box, no fee rows, a calculation already running, or when
            // the form's active control is no longer the discount box.
            if (tbInvoiceDiscount.Text == string.Empty || gvEnrollmentFee.RowCount == 0 || !ActiveControl.Name.Equals(tbInvoiceDiscount.Name) || isStillCalculating) return;
            // The helper spreads the typed discount over the rows, inclusive or exclusive of tax
            // per the check box, and writes the total into totalDiscount.
            AppInvoiceHelper.InvoiceDiscount(cbIsDiscountInclusiveTax.Checked, new InvoiceFDM(), ref gvEnrollmentFee, ref totalDiscount, ref isStillCalculating, tbInvoiceDiscount.Text, _invoice.TotalGross, _invoice.InvoiceTotal);
        }

        /// <summary>
        /// Recomputes the invoice totals from the grid and writes gross, discount, tax and net into
        /// the footer boxes.
        /// </summary>
        private void FooterCalculation() {
            InvoiceHelper.FooterCalculation(ref _invoice, gvEnrollmentFee, ref tbInvoiceDiscount, ref tbInvoiceTotalGross, ref tbInvoiceTotalNet, ref tbInvoiceTaxTotal, ref tbContractingAmount);
        }
        #endregion

        #region =============== Payment Grid Functions ===============        
        /// <summary>
        /// Adds a receipt voucher for the enrollment's invoice, saving a new enrollment first so
        /// the voucher has an owner.
        /// </summary>
        private void btnAddPayment_Click(object sender, EventArgs e) {
            try {
                // Nothing happens without a student and at least one fee row that has an item.
                if (_enrollment.Student == null || _enrollment.Invoice == null) return;
                if (_enrollment.Invoice.InvoiceItems.Count(o => o.Item != null) == 0) {
                    return;
                }
                if (_enrollment.Id == Guid.Empty) {
                    // Saves without closing; on failure no voucher is opened, and the saved copy
                    // is then reloaded by Code so Id and invoice come from storage.
                    if (!endEdit(false)) return;
                    _enrollment = _fdm.getEnrollmentBy(_enrollment.Code);
                    _invoice = _enrollment.Invoice;
                    GvEnrollmentFee_Refresh();
                }
                string titleText = this.Text;
                string noteText = _enrollment.Note;
                AccountVO customerSupplierAccount = _fdm.GetCustomerSupplierAccount(_enrollment.Student);
                bool isFromNew = true;
                // isFromNew stays true only when the enrollment still has no Id after the save
                // step.
                if (_enrollment.Id != Guid.Empty) {
                    isFromNew = false;
                }
                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, Guid.Empty, _enrollment.Invoice.InvoiceProperty.VoucherProperty, true, true, _enrollment.Invoice, _enrollment.Student, isFromNew,
                                               null, null, customerSupplierAccount, titleText, noteText, false, false, null, null, 0, _enrollment);
                // The voucher dialog hands its result back through the static frmVoucher.Voucher,
                // which is cleared after use so a later dialog does not see it.
                if (frmVoucher.Voucher != null) {
                    // Unsaved vouchers, with Id empty, are numbered on from the highest unsaved
                    // code and number; with unsaved codes 5 and 7 the new one gets 8.
                    if (_enrollment.Vouchers.Any(o => o.Id == Guid.Empty)) {
                        frmVoucher.Voucher.Code = _enrollment.Vouchers
                                                                .Where(o => o.Id == Guid.Empty)
                                                                .OrderByDescending(o => o.Code).First().Code + 1;
                        frmVoucher.Voucher.Number = _enrollment.Vouchers
                                                                .Where(o => o.Id == Guid.Empty)
                                                                .OrderByDescending(o => o.Number).First().Number + 1;
                    }
                    _enrollment.Vouchers.Add(frmVoucher.Voucher);
                    frmVoucher.Voucher = null;
                    gvPaymentsRefresh();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Reopens the voucher behind the focused row of the grid clicked last, and swaps in the
        /// edited voucher.
        /// </summary>
        private void btnEditPayment_Click(object sender, EventArgs e) {
            try {
                if (_enrollment.Invoice == null) return;
                Guid selectedPaymentId;
                if (gcVoucherChequeIsFocused) {
                    // A cheque row stands for its VoucherMain, so the whole voucher is edited.
                    selectedPaymentId = ((VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle)).VoucherMain.Id;
                }
                else if (gcPaymentsIsFocused) {
                    selectedPaymentId = ((VoucherVO)gvPayments.GetRow(gvPayments.FocusedRowHandle)).Id;
                }
                else {
                    return;
                }
                // The form is hidden while the voucher dialog is open and shown again afterward.
                this.Hide();
                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, selectedPaymentId, null, true, true, _enrollment.Invoice, null, false, null, null, null, null, null, false, false, null, null, 0, null);
                this.Show();
                if (frmVoucher.Voucher != null) {
                    var paymentToRemove = frmVoucher.Voucher;
                    // Single needs exactly one voucher with the edited Id. Otherwise it throws,
                    // and the catch below ends the edit with the error shown.
                    _enrollment.Vouchers.Remove(_enrollment.Vouchers.Single(o => o.Id == frmVoucher.Voucher.Id));
                    // The edited voucher replaces the old one with the same Id, and the grids and
                    // totals are rebuilt.
                    _enrollment.Vouchers.Add(frmVoucher.Voucher);
                    gvPaymentsRefresh();
                }
            }
            catch (Exception ex) {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Moves the chosen voucher to the recycle store, removes it from the enrollment and
        /// rebuilds the payment grids.
        /// </summary>
        private void btnDeletePayment_Click(object sender, EventArgs e) {
            try {
                bool msg = AppHelper.GetResultDialogResultDelete();
                // A true result from the delete dialog helper ends the handler with nothing
                // removed.
                if (msg) return;
                string resultMessage = "";
                VoucherVO delatedPayment;
                if (gcVoucherChequeIsFocused) {
                    // On the cheque grid the whole voucher behind the cheque is removed, not only
                    // that cheque.
                    delatedPayment = ((VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle)).VoucherMain;
                    resultMessage = _fdm.RemoveToRecycle(delatedPayment);
                    // The voucher is removed from _enrollment.Vouchers as well, since
                    // gvPaymentsRefresh below rebuilds the cheque list from it.
                    voucherChequeList.Remove((VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle));
                    _enrollment.Vouchers.Remove(delatedPayment);
                }
                else if ((gvPayments.FocusedRowHandle) >= 0) {
                    delatedPayment = (VoucherVO)gvPayments.GetRow(gvPayments.FocusedRowHandle);
                    resultMessage = _fdm.RemoveToRecycle(delatedPayment);
                    _enrollment.Vouchers.Remove(delatedPayment);
                }
                else {
                    return;
                }
                gvPaymentsRefresh();
                this.ShowMessage(resultMessage);
            }
            catch (Exception ex) {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Both grid clicks record which grid has focus, for Edit and Delete.
        /// </summary>
        private void gvPayments_Click(object sender, EventArgs e) {
            getFocusedGrid();
        }

        private void gvVoucherCheque_Click(object sender, EventArgs e) {
            getFocusedGrid();
        }

        /// <summary>
        /// Sets one flag and clears the other; when neither grid reports focus, both flags keep
        /// their earlier values.
        /// </summary>
        private void getFocusedGrid() {
            if (gcVoucherCheque.IsFocused) {
                gcVoucherChequeIsFocused = gcVoucherCheque.IsFocused;
                gcPaymentsIsFocused = false;
            }
            else if (gcPayments.IsFocused) {
                gcPaymentsIsFocused = gcPayments.IsFocused;
                gcVoucherChequeIsFocused = false;
            }
        }
        /// <summary>
        /// Rebinds both payment grids from _enrollment.Vouchers and rewrites the count and total
        /// boxes.
        /// </summary>
        private void gvPaymentsRefresh() {
            if (_enrollment.Vouchers == null) return;

            // Normal vouchers go to the payments grid; cheque vouchers are shown by their cheque
            // lines below.
            gcPayments.DataSource = _enrollment.Vouchers.Where(o => o.VoucherType == VoucherVO.VoucherTypes.Normal);

            voucherChequeList = new List<VoucherChequeVO>();
            // Cheque-type vouchers count only with a positive LocalTotal, while Check-type
            // vouchers count whatever their total.
            foreach (var payment in _enrollment.Vouchers.Where(o => (o.LocalTotal > 0 && o.VoucherType == VoucherVO.VoucherTypes.Cheque) || o.VoucherType == VoucherVO.VoucherTypes.Check)) {
                voucherChequeList.AddRange(payment.VoucherCheques);
            }
            gcVoucherCheque.DataSource = voucherChequeList;
            gcVoucherCheque.RefreshDataSource();

            // The cheque count is set from the number of cheque lines before the counts and totals
            // are read back from the enrollment.
            _enrollment.PaymentChequeCount = voucherChequeList.Count;

            tbPaymentCount.Text = _enrollment.PaymentTotalCount;
            btPaymentCashCount.Text = Convert.ToString(_enrollment.PaymentCashCount);
            btPaymentChequeCount.Text = Convert.ToString(_enrollment.PaymentChequeCount);
            tbCashTotal.Text = _enrollment.CashTotal.ConvertToString();
            tbChequeTotal.Text = _enrollment.ChequeTotal.ConvertToString();
            tbPaymentTotal.Text = _enrollment.PaymentTotal.ConvertToString();
            // This second write to the cheque count box replaces the one above with the count
            // formatted as a decimal.
            btPaymentChequeCount.Text = ((decimal)_enrollment.PaymentChequeCount).ConvertToString();
        }
        #endregion        
    }
}
