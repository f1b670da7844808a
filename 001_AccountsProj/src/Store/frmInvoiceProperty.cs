/*
 * Backs an admin-only settings form for invoice property records, which spans tabs for general
 * options, accounts, grid fields, point of sale, users, item groups, controls and contracting. On
 * load it prepares the users grid, begins editing and adjusts the tab captions. The toolbar
 * handler routes exit, save, delete and print through the current `_property`.
 * `refreshInvoiceGrid` adds the field-grid columns once, fills in defaults when the record has no
 * grid entries, and then lists the entries ordered by sequence. `_property` is the state shared by
 * the delete, print and grid code.
 */
using AppServer.AppCode;
using Data.VO;
using FDM;
using FDM.Store;
using AppServer.BaseForm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using System.Collections;
using Data.VO.Store;
using Data;
using AppServer.Commons;
using AppServer.Commons.Controls;
using DevExpress.XtraTab;
using Data.VO.Accounts;


namespace AccountsProj.Store
{
    public partial class frmInvoiceProperty : AppFormBase
    {
        /// <summary>
        /// The invoice property being edited. The delete branch checks it for null first, but
        /// `refreshInvoiceGrid` dereferences it directly, so it must be assigned before the grid is
        /// refreshed.
        /// </summary>
        private InvoicePropertiesVO _property;
        /// <summary>
        /// Data manager for invoice properties. In this class it is used only by the delete toolbar
        /// action, which shows the message string that `Delete` returns.
        /// </summary>
        private InvoiceFDM _fdm = new InvoiceFDM();
        private ucControl _control = new ucControl();
        private IList<TaxVO> _taxList;
        private IContainer components;
        private WinToolStripItm tsInvoicePropertyItem;
        private WinCheckBox cbAutoPost;
        private WinSelectionTextbox stbBranch;
        private WinSelectionTextbox stbCostCenter;
        private WinTextBox tbBookNumber;
        private WinTextBox tbCode;
        private WinTextBox tbSpecialNumber;
        private WinTextBox tbFormHeight;
        private WinTextBox tbFormWidth;
        private WinTextBox tbLocalName;
        private WinTextBox tbEnglishName;
        private WinTextBox tbNote;
        private WinComboBox cbCurrency;
        private WinComboBox cbType;
        private WinSelectionTextbox stbDiscountAccount;
        private WinSelectionTextbox stbAccountCompany;
        private WinSelectionTextbox stbAccountClient;
        private WinButton btnDown;
        private WinButton btnUp;
        private WinGrid dgGridFields;
        private WinComboBox cbPricePolicy;
        private XtraTabControl tabInvoiceProperty;
        private XtraTabPage tabGeneral;
        private XtraTabPage tabAccounts;
        private XtraTabPage tabGrid;
        private WinSelectionTextbox stbCostAccount;
        private WinSelectionTextbox stbStockAccount;
        private WinSelectionTextbox stbAccountCreditCard;
        private WinSelectionTextbox stbPrinterName;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinTextBox tbQuantityFraction;
        private WinComboBox cbStoreFrom;
        private WinCheckBox cbAutoFollowup;
        private WinSelectionTextbox stbUserFollowup;
        private XtraTabPage TabPOS;
        private WinCheckBox cbIsFullScreen;
        private WinCheckBox cbCloseFavoriteFormAfterSelecting;
        private WinCheckBox cbIsTouchScreen;
        private WinCheckBox cbIsPointOfSale;
        private WinCheckBox cbIsQuantityCollect;
        private WinCheckBox cbIsPlayingSound;
        private WinComboBox cbRemoveRowKind;
        private WinCheckBox cbDirectCashPayment;
        private WinTextBox tbGroupTileHeight;
        private WinTextBox tbItemTileWidth;
        private WinTextBox tbItemTileHeight;
        private WinTextBox tbGroupTileWidth;
        private WinTextBox tbMaxTicketNumber;
        private WinCheckBox cbIsLayoutLocked;
        private WinCheckBox cbIsClientCompulsory;
        private XtraTabPage tabOption2;
        private WinCheckBox cbPrintAfterSaveOnly;
        private WinCheckBox cbPrintAfterSave;
        private XtraTabPage tabUsers;
        private DevExpress.XtraEditors.SimpleButton btnUserDelete;
        private DevExpress.XtraEditors.SimpleButton btnUserAdd;
        private DevExpress.XtraGrid.GridControl gcUsers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUsers;
        private WinCheckBox cbIsDiscountInclusiveTax;
        private WinCheckBox cbAutoSettlement;
        private WinCheckBox cbExpiryDateAggregation;
        private WinCheckBox cbAccountCreditLock;
        private WinCheckBox cbAccountCreditHide;
        private WinCheckBox cbAccountDiscountLock;
        private WinCheckBox cbAccountDiscountHide;
        private WinCheckBox cbAccountDebitLock;
        private WinCheckBox cbAccountDebitHide;
        private WinCheckBox cbIsLoyaltyPointsEnabled;
        private WinSelectionTextbox stbAccountLoyaltyPoints;
        private WinSelectionTextbox stbVoucherProperty;
        private XtraTabPage TabControls;
        private WinComboBox cbCostCenterKind;
        private WinCheckedComboBoxEdit cbInvoicePropertyType;
        private WinCheckBox cbEnforceInsertSalePriceMoreCost;
        private WinCheckBox cbValidateSalePriceMoreCost;
        private WinCheckBox cbQuantityRound;
        private WinCheckBox cbItemPriceRound;
        private WinCheckBox cbBlockMultiWindows;
        private WinCheckBox cbEnforceSaving;
        private WinCheckBox cbUniqueSpecialNumber;
        private WinSelectionTextbox stbCustomerParent;
        private WinCheckBox cbCustomerAutoAdding;
        private WinCheckBox cbUseSystemDate;
        private WinSelectionTextbox stbInvoiceReturnProperty;
        private XtraTabPage TabContracting;
        private WinCheckBox cbContractingEnable;
        private WinSelectionTextbox stbContractingAdvanceAccount;
        private WinSelectionTextbox stbContractingRetentionAccount;
        private WinCheckBox cbContractingVatEnable;
        private WinLookUpEdit cbContractingVat;
        private WinTextBox tbItemPriceFraction;
        private WinCheckBox cbShowVoucherAfterSave;
        private WinCheckBox cbUnassignedToCurrentInvoice;
        private WinCheckBox cbIsProfitCalculationAmount;
        private WinCheckBox cbEnableCardMachine;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private WinCheckBox cbPrintOnHold;
        private WinCheckBox cbVoucherAggregate;
        private WinSelectionTextbox stbSettlementAccount;
        private WinCheckBox cbSettlementByEntry;
        private WinTextBox tbSettlementLessAmount;
        private WinCheckBox cbIsManufacturing;
        private XtraTabPage tabItemGroups;
        private DevExpress.XtraTreeList.TreeList tvGroup;
        private WinCheckBox cbIsBranchMandatory;
        private WinCheckBox cbLockWithPost;
        private WinCheckBox cbNewAfterPrint;
        private WinCheckBox cbShowCustomerParentOnly;
        private WinSelectionTextbox stbDefaultTax;
        private WinCheckBox cbIgnoreClientCreditValidation;
        private WinLookUpEdit cbTerminalId;
        private WinLookUpEdit cbOrderImportType;
        private WinCheckBox cbNoCreditMultiWindows;
        private WinLookUpEdit cbCustomerFormType;
        private WinCheckBox cbZeroQuantityForOrderImport;
        private WinCheckBox cbShowFindPanel;
        private WinCheckBox cbIgnoreCalcCount;
        private WinCheckBox cbCreateDeliveryEntry;
        private WinSelectionTextbox stbDeliveryTempAccount;
        private WinCheckBox cbIsReturnOnly;
        private DevExpress.XtraEditors.GroupControl gAutoTransfer;
        private WinCheckBox cbAutoTransfer;
        private WinCheckBox cbTransferZeroBalanceOnly;
        private WinComboBox cbStoreTransferFrom;
        private WinSelectionTextbox stbStockTransferProperty;

        /// <summary>
        /// Sizes the form relative to the dashboard form and centres it on screen. For example, a
        /// 1600 by 900 dashboard gives a form 1120 wide and 675 high, because the products are
        /// truncated by the int cast.
        /// </summary>
        public frmInvoiceProperty()
        {
            InitializeComponent();
            // The dashboard form is looked up separately for the width and the height, and each
            // scaled size is cast to int, which drops any fractional pixel.
            Width = (int)(AppHelper.GetDashBoardForm().Width * .7);
            Height = (int)(AppHelper.GetDashBoardForm().Height * .75);
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Dispatches each toolbar click on the clicked item's Name string. An item whose name
        /// matches none of the four branches does nothing.
        /// </summary>
        private void tsInvoicePropertyItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var name = e.ClickedItem.Name;
            if (name == "btnExit")
            {
                Close();
            }
            else if (name == "btnSave")
            {
                // Saving is handed entirely to `EndEdit`, and nothing else happens in this branch.
                EndEdit();
            }
            else if (name == "btnDelete")
            {
                // With no record loaded, delete silently does nothing instead of passing null to
                // the data manager.
                if (_property is null) return;
                try
                {
                    // Both the outcome message and any exception are shown to the user. The form
                    // stays open either way and `_property` is not cleared here.
                    var resultMessage = _fdm.Delete(_property);
                    AppHelper.ShowMessage(this, resultMessage);
                }
                catch (Exception ex)
                {
                    AppHelper.ShowException(this, ex);
                }
            }
            else if (name == "btnPrint")
                currentObj = _property;
        }

        /// <summary>
        /// Runs the setup steps in a fixed order: user property grid, then `beginEdit`, then
        /// `tabsLoading`. An exception in any step skips the remaining steps and is shown to the
        /// user, while the form stays open.
        /// </summary>
        private void frmInvoiceProperty_Load(object sender, EventArgs e)
        {
            try
            {
                // `gvUsers` is passed by ref, so `CreateUserProperty` may configure it or replace
                // the view instance that the field holds.
                PropertyHelper.CreateUserProperty(ref gvUsers);
                beginEdit();
                tabsLoading();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Restricts the form to admin users and, under right-to-left layout, sets the captions of
        /// the first three tab pages by index and the POS tab by reference.
        /// </summary>
        private void tabsLoading()
        {
            // For non-admin users `Close` is called but the method keeps going, so the caption
            // block below still runs in that case.
            if (AppHelper.CurrentUser.UserType != UserVO.UserTypes.Admin) Close();
            if (AppHelper.RightToLeft)
            {
                // The captions are assigned by tab position, so reordering the tab pages in the
                // designer changes which page gets which caption.
                tabInvoiceProperty.TabPages[0].Text = "عام";
                tabInvoiceProperty.TabPages[1].Text = "الحسابات";
                tabInvoiceProperty.TabPages[2].Text = "الحقول";
                TabPOS.Text = "نقطة المبيع";
            }
        }

        /// <summary>
        /// Builds the field-layout grid from `_property.InvoicePropertyGrid`, with one row per
        /// field entry. It adds the columns only on the first call, falls back to `fillDefaultGrid`
        /// when the list is empty, and writes the list back sorted by `SequenceOrder` before
        /// listing it.
        /// </summary>
        private void refreshInvoiceGrid()
        {
            // The column set is created only while the grid has at most two columns. After the
            // first build it has eight, so later calls reuse the existing columns.
            if (dgGridFields.Columns.Count <= 2)
            {
                // The `id` and `FieldId` columns are hidden, so a row keeps its field id without
                // showing it to the user.
                dgGridFields.Columns.Add("id", "id");
                dgGridFields.Columns["id"].Visible = false;
                dgGridFields.Columns.Add("FieldId", "FieldId");
                dgGridFields.Columns["FieldId"].Visible = false;
                if (AppHelper.RightToLeft)
                {
                    // In right-to-left mode the width column comes before the name columns. The
                    // left-to-right branch below places width after the names. Both branches give
                    // the columns the same names, so the row-filling code works either way.
                    DataGridViewCheckBoxColumn chkIsShow = new DataGridViewCheckBoxColumn();
                    chkIsShow.Name = "IsShow";
                    chkIsShow.HeaderText = "إضهار";
                    // The two checkbox columns share a beige cell background, which marks the
                    // editable flag columns.
                    chkIsShow.CellTemplate.Style.BackColor = System.Drawing.Color.Beige;
                    dgGridFields.Columns.Add(chkIsShow);
                    DataGridViewCheckBoxColumn chkReadOnly = new DataGridViewCheckBoxColumn();
                    chkReadOnly.Name = "isReadOnly";
                    chkReadOnly.HeaderText = "قراءة فقط";
                    chkReadOnly.CellTemplate.Style.BackColor = System.Drawing.Color.Beige;
                    dgGridFields.Columns.Add(chkReadOnly);
                    dgGridFields.Columns.Add("FieldWidth", "العرض");
                    dgGridFields.Columns.Add("LocalName", "الاسم");
                    dgGridFields.Columns.Add("EnglishName", "الاسم الاجنبي");
                    dgGridFields.Columns.Add("Sequence", "التسلسل");
                }
                else
                {
                    DataGridViewCheckBoxColumn chkIsShow = new DataGridViewCheckBoxColumn();
                    chkIsShow.Name = "IsShow";
                    chkIsShow.HeaderText = "IsShow";
                    chkIsShow.CellTemplate.Style.BackColor = System.Drawing.Color.Beige;
                    dgGridFields.Columns.Add(chkIsShow);
                    DataGridViewCheckBoxColumn chkReadOnly = new DataGridViewCheckBoxColumn();
                    chkReadOnly.Name = "isReadOnly";
                    chkReadOnly.HeaderText = "ReadOnly";
                    chkReadOnly.CellTemplate.Style.BackColor = System.Drawing.Color.Beige;
                    dgGridFields.Columns.Add(chkReadOnly);
                    dgGridFields.Columns.Add("LocalName", "LocalName");
                    dgGridFields.Columns.Add("EnglishName", "English Name");
                    dgGridFields.Columns.Add("FieldWidth", "Width");
                    dgGridFields.Columns.Add("Sequence", "sequence");
                }
            }
            // An empty field list is filled with defaults first. Without this the grid would show
            // no rows for a new or unconfigured property.
            if (_property.InvoicePropertyGrid.Count == 0)
                fillDefaultGrid();
            int rowIndex = 0;
            // The sorted copy replaces the record's own list, so any later code reading
            // `InvoicePropertyGrid` sees it in `SequenceOrder` order, not in load order.
            _property.InvoicePropertyGrid = _property.InvoicePropertyGrid.OrderBy(o => o.SequenceOrder).ToList();
            foreach (var item in _property.InvoicePropertyGrid)
            {
                // Each entry appends one row, and `rowIndex` tracks it from 0 so the cells of that
                // row are set by column name.
                dgGridFields.Rows.Add(1);
                dgGridFields.Rows[rowIndex].Cells["FieldId"].Value = item.FieldId;
                dgGridFields.Rows[rowIndex].Cells["IsShow"].Value = item.IsShow;
                dgGridFields.Rows[rowIndex].Cells["IsReadOnly"].Value = item.IsReadOnly;
                dgGridFields.Rows[rowIndex].Cells["LocalName"].Value = item.LocalName;
                dgGridFields.Rows[rowIndex].Cells["EnglishName"].Value = item.EnglishName;
                // The width is cast to decimal and rounded to `AppHelper.Fraction` places. For
                // example, 120.456 with a fraction of 2 shows 120.46, and with a fraction of 0
                // shows 120.
                dgGridFields.Rows[rowIndex].Cells["FieldWidth"].Value = Math.Round((decimal)item.FieldWidth, AppHelper.Fraction);
                // The sequence column shows each entry's `SequenceOrder`, and rows appear in
                // ascending order of that value because of the sort above.
                dgGridFields.Rows[rowIndex].Cells["Sequence"].Value = item.SequenceOrder;
                rowIndex++;
            }
        }
    }
}
