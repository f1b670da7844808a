/*
 * Runs a touch-oriented point-of-sale screen that builds its invoice-line grid in code, binds the
 * grid to the current invoice's item list and keeps a blank row at the end for the next item.
 * Items come in from the search box, the on-screen keypad, the favorites dialog or the item lookup
 * dialog. Each of these paths ends in itemInsert, which hands the work to
 * AppInvoiceHelper.InsertItem and then refreshes the footer totals. The cash, card, credit and
 * multi-payment buttons, and keys F1 to F4, copy the header fields into the invoice and run a
 * payment helper; on success the invoice is persisted, printed and replaced by a fresh one.
 * Handlers share state through _invoice, _invoiceProperty, _itemCode and isSearchControlLastFocus,
 * and pass search codes and picked objects through the static AppHelper.Code, AppHelper.Obj and
 * AppHelper.ObjectList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AccountsProj.Common;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using FDM.Store;

namespace AccountsProj.PointOfSale
{
    public partial class frmPointOfSale : AppServer.BaseForm.AppFormBase
    {
        #region //Define Variables

        /// <summary>
        /// Data-access object behind every lookup, settings fetch and Persist call on this form.
        /// </summary>
        private readonly InvoiceFDM _fdm = new InvoiceFDM();
        /// <summary>
        /// The invoice being edited. setNewInvoice sets it to null just before beginEdit, so that
        /// invoiceProperty builds a new one; most handlers use it without a null check.
        /// </summary>
        private InvoiceVO _invoice;
        /// <summary>
        /// Default store handed to InsertItem for new lines. It is the invoice property's store
        /// when one is set, otherwise the main store from _fdm.
        /// </summary>
        private StoreVO _mainStore;
        /// <summary>
        /// Wholesale toggle state. It is flipped by the wholesale button and reset to false by
        /// setNewInvoice.
        /// </summary>
        private bool _isWholesalePrice;
        /// <summary>
        /// Last message returned by Persist or by fraction settlement;
        /// InvoiceFractionSettlementSave reads it to decide whether to show it.
        /// </summary>
        string msg = "";
        /// <summary>
        /// Repository lookup editors that are created once here and set up in CraeteInvoiceGrid.
        /// ShownEditor may swap the data source of the active editor instance, but these repository
        /// items keep their full lists.
        /// </summary>
        readonly RepositoryItemLookUpEdit unitLookUp = new RepositoryItemLookUpEdit();
        readonly RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
        readonly RepositoryItemLookUpEdit CostCenterLookUp = new RepositoryItemLookUpEdit();
        readonly RepositoryItemLookUpEdit TaxLookUp = new RepositoryItemLookUpEdit();
        readonly RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();
        /// <summary>
        /// Picture editor for the photo column; its caption shows the item name over the image.
        /// </summary>
        readonly RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();
        /// <summary>
        /// Passed by ref to CreateItemExpiryDateOut, and later assigned as the editor of the expiry
        /// column in ShownEditor.
        /// </summary>
        RepositoryItemLookUpEdit expiryDateLookUp = new RepositoryItemLookUpEdit();
        /// <summary>
        /// Starts true. CraeteInvoiceGrid sets it to false when the company is not taxable, and it
        /// is then passed to the tax and insert helpers.
        /// </summary>
        private bool _isTaxable = true;

        /// <summary>
        /// Customer display settings. itemInsert passes them, with vfd, so that the price of each
        /// inserted line is shown on the display.
        /// </summary>
        private AppServer.DisplayScreen.ConfigDisplayScreen configDisplayScreen = AppServer.DisplayScreen.ConfigDisplayScreen.GetConfigDisplayScreen();
        private AppServer.DisplayScreen.Vfd vfd = new AppServer.DisplayScreen.Vfd();
        /// <summary>
        /// Stays null until controlsLayout fetches it; the cell-change and insert helpers receive
        /// it.
        /// </summary>
        private InvoiceSettingsVO _invoiceSettings;
        /// <summary>
        /// Set to the first tax of the invoice kind when the company is taxable, otherwise left
        /// null.
        /// </summary>
        private TaxVO _taxDefualt;
        /// <summary>
        /// Invoice type settings. They are set by ShowForm, carried over by setNewInvoice so the
        /// next invoice uses the same type, and cleared when the form closes.
        /// </summary>
        private InvoicePropertiesVO _invoiceProperty;
        /// <summary>
        /// Invoice kind used to fetch the default invoice property and the tax list.
        /// </summary>
        private InvoiceVO.Kinds Kind;

        /// <summary>
        /// On-screen keypad, docked into panelToucheKeyBoard by controlsLayout.
        /// </summary>
        private NumericKeyPad.ucTouchScreen touchScreen = new NumericKeyPad.ucTouchScreen();
        /// <summary>
        /// Passed by ref to InsertItem, so the helper's change to it carries over to later inserts.
        /// </summary>
        private bool insertItemSerialNumber = false;

        /// <summary>
        /// Set by ShowForm. When it is not empty and no invoice is loaded, invoiceProperty loads
        /// this invoice instead of creating one.
        /// </summary>
        private Guid _invoiceId;
        /// <summary>
        /// Set by ShowForm. When it has a value, loadOrder turns that order into this invoice after
        /// the form loads.
        /// </summary>
        private OrderVO.OrderTypes? _orderType;
        /// <summary>
        /// Digits typed on the keypad while the Code column has focus.
        /// gvInvoice_FocusedColumnChanged uses them to insert the item when focus leaves that
        /// column.
        /// </summary>
        string _itemCode;
        ItemAttributeVO secondaryUnit;
        /// <summary>
        /// Price and quantity passed to InsertItem. The favorites handler sets the quantity to a
        /// group count for a moment and resets it to 1 in its finally block.
        /// </summary>
        decimal _itemPrice;
        decimal _itemQuantity = 1;
        /// <summary>
        /// True only while ApplayDiscount runs from the discount button.
        /// </summary>
        bool discountIsAuthorised;
        /// <summary>
        /// Tells the keypad handler where to write: true sends keypad text to the search box, false
        /// sends it to the focused grid cell. searchControl_Leave, moveToPrice and moveToQuantity
        /// set it; gvInvoice_LostFocus and the price button clear it.
        /// </summary>
        bool isSearchControlLastFocus;
        /// <summary>
        /// True right after the "." key, so the next digit can replace the ".0" that key added.
        /// </summary>
        bool _isPointPending;

        #endregion
        #region // LayoutController

        public frmPointOfSale()
        {
            // Creates the designer controls; invoice data is loaded only in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. The columns must exist before beginEdit binds the item list,
        /// beginEdit creates _invoice, and controlsLayout then reads _invoice.InvoiceProperty.
        /// loadOrder runs last because it converts an order into the invoice that already exists.
        /// </summary>
        private void frmPointOfSale_Load(object sender, EventArgs e)
        {
            try
            {
                CraeteInvoiceGrid();
                beginEdit();
                controlsLayout();

                setAppearance();

                searchControl.Focus();
                loadOrder();

                searchControl.RefreshEditValue();
            }
            catch (Exception ex)
            {
                // Any failure during setup is shown to the user instead of closing the form.
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Gives the card, credit, multi-payment and print tiles the same fonts, border and
        /// hover/selected styles as the cash tile. The normal BackColor is not copied, so each tile
        /// keeps the color set in the designer.
        /// </summary>
        void setAppearance()
        {
            // This is a global DevExpress setting, so touch-style scrolling applies to every
            // DevExpress editor in the process, not only to this form.
            WindowsFormsSettings.ScrollUIMode = DevExpress.XtraEditors.ScrollUIMode.Touch;

            btnCash.Appearance.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            btnCash.Appearance.Options.UseBorderColor = true;
            btnCash.Appearance.BorderColor = Color.Black;
            btnCash.Appearance.Options.UseBackColor = true;
            btnCash.Appearance.Options.UseFont = true;
            btnCash.AppearanceHovered.BackColor = Color.Lime;
            btnCash.AppearanceHovered.Font = new Font("Tahoma", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            btnCash.AppearanceHovered.Options.UseBackColor = true;
            btnCash.AppearanceHovered.Options.UseFont = true;
            btnCash.AppearanceSelected.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            btnCash.AppearanceSelected.Font = new Font("Tahoma", 15.75F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            btnCash.AppearanceSelected.Options.UseBackColor = true;
            btnCash.AppearanceSelected.Options.UseFont = true;

            btnCard.Appearance.Font = btnCash.Appearance.Font;
            btnCard.Appearance.Options.UseBorderColor = btnCash.Appearance.Options.UseBorderColor;
            btnCard.Appearance.BorderColor = btnCash.Appearance.BorderColor;
            btnCard.Appearance.Options.UseBackColor = btnCash.Appearance.Options.UseBackColor;
            btnCard.Appearance.Options.UseFont = btnCash.Appearance.Options.UseFont;
            btnCard.AppearanceHovered.BackColor = btnCash.AppearanceHovered.BackColor;
            btnCard.AppearanceHovered.Font = btnCash.AppearanceHovered.Font;
            btnCard.AppearanceHovered.Options.UseBackColor = btnCash.AppearanceHovered.Options.UseBackColor;
            btnCard.AppearanceHovered.Options.UseFont = btnCash.AppearanceHovered.Options.UseFont;
            btnCard.AppearanceSelected.BackColor = btnCash.AppearanceSelected.BackColor;
            btnCard.AppearanceSelected.Font = btnCash.AppearanceSelected.Font;
            btnCard.AppearanceSelected.Options.UseBackColor = btnCash.AppearanceSelected.Options.UseBackColor;
            btnCard.AppearanceSelected.Options.UseFont = btnCash.AppearanceSelected.Options.UseFont;

            btnCredit.Appearance.Font = btnCash.Appearance.Font;
            btnCredit.Appearance.Options.UseBorderColor = btnCash.Appearance.Options.UseBorderColor;
            btnCredit.Appearance.BorderColor = btnCash.Appearance.BorderColor;
            btnCredit.Appearance.Options.UseBackColor = btnCash.Appearance.Options.UseBackColor;
            btnCredit.Appearance.Options.UseFont = btnCash.Appearance.Options.UseFont;
            btnCredit.AppearanceHovered.BackColor = btnCash.AppearanceHovered.BackColor;
            btnCredit.AppearanceHovered.Font = btnCash.AppearanceHovered.Font;
            btnCredit.AppearanceHovered.Options.UseBackColor = btnCash.AppearanceHovered.Options.UseBackColor;
            btnCredit.AppearanceHovered.Options.UseFont = btnCash.AppearanceHovered.Options.UseFont;
            btnCredit.AppearanceSelected.BackColor = btnCash.AppearanceSelected.BackColor;
            btnCredit.AppearanceSelected.Font = btnCash.AppearanceSelected.Font;
            btnCredit.AppearanceSelected.Options.UseBackColor = btnCash.AppearanceSelected.Options.UseBackColor;
            btnCredit.AppearanceSelected.Options.UseFont = btnCash.AppearanceSelected.Options.UseFont;

            btnMultiPayment.Appearance.Font = btnCash.Appearance.Font;
            btnMultiPayment.Appearance.Options.UseBorderColor = btnCash.Appearance.Options.UseBorderColor;
            btnMultiPayment.Appearance.BorderColor = btnCash.Appearance.BorderColor;
            btnMultiPayment.Appearance.Options.UseBackColor = btnCash.Appearance.Options.UseBackColor;
            btnMultiPayment.Appearance.Options.UseFont = btnCash.Appearance.Options.UseFont;
            btnMultiPayment.AppearanceHovered.BackColor = btnCash.AppearanceHovered.BackColor;
            btnMultiPayment.AppearanceHovered.Font = btnCash.AppearanceHovered.Font;
            btnMultiPayment.AppearanceHovered.Options.UseBackColor = btnCash.AppearanceHovered.Options.UseBackColor;
            btnMultiPayment.AppearanceHovered.Options.UseFont = btnCash.AppearanceHovered.Options.UseFont;
            btnMultiPayment.AppearanceSelected.BackColor = btnCash.AppearanceSelected.BackColor;
            btnMultiPayment.AppearanceSelected.Font = btnCash.AppearanceSelected.Font;
            btnMultiPayment.AppearanceSelected.Options.UseBackColor = btnCash.AppearanceSelected.Options.UseBackColor;
            btnMultiPayment.AppearanceSelected.Options.UseFont = btnCash.AppearanceSelected.Options.UseFont;

            btnPrintLastSale.Appearance.Font = btnCash.Appearance.Font;
            btnPrintLastSale.Appearance.Options.UseBorderColor = btnCash.Appearance.Options.UseBorderColor;
            btnPrintLastSale.Appearance.BorderColor = btnCash.Appearance.BorderColor;
            btnPrintLastSale.Appearance.Options.UseBackColor = btnCash.Appearance.Options.UseBackColor;
            btnPrintLastSale.Appearance.Options.UseFont = btnCash.Appearance.Options.UseFont;
            btnPrintLastSale.AppearanceHovered.BackColor = btnCash.AppearanceHovered.BackColor;
            btnPrintLastSale.AppearanceHovered.Font = btnCash.AppearanceHovered.Font;
            btnPrintLastSale.AppearanceHovered.Options.UseBackColor = btnCash.AppearanceHovered.Options.UseBackColor;
            btnPrintLastSale.AppearanceHovered.Options.UseFont = btnCash.AppearanceHovered.Options.UseFont;
            btnPrintLastSale.AppearanceSelected.BackColor = btnCash.AppearanceSelected.BackColor;
            btnPrintLastSale.AppearanceSelected.Font = btnCash.AppearanceSelected.Font;
            btnPrintLastSale.AppearanceSelected.Options.UseBackColor = btnCash.AppearanceSelected.Options.UseBackColor;
            btnPrintLastSale.AppearanceSelected.Options.UseFont = btnCash.AppearanceSelected.Options.UseFont;

            navBarControl.OptionsNavPane.NavPaneState = NavPaneState.Expanded;
        }

        /// <summary>
        /// Applies the column settings of the invoice property to the grid. Every column is hidden
        /// first and shown again only when a shown entry matches its Name; columns whose Name
        /// contains "ExpiryDate" fall back to the entry with FieldId "ExpiryDate". Example: an
        /// entry with FieldId "Quantity", width 80 and SequenceOrder 3 makes Quantity visible at
        /// index 2 with width 80. With no entries, the visibility set at creation stays.
        /// </summary>
        void setGridProperty()
        {
            try
            {
            
                if (_invoice.InvoiceProperty != null && _invoice.InvoiceProperty.InvoicePropertyGrid.Count > 0)
                {
                    // Only entries marked IsShow are kept, so a column with an IsShow false entry
                    // stays hidden by the reset below. Two shown entries with the same FieldId
                    // make SingleOrDefault throw, which the catch reports.
                    var invoicePropertyGrids = _invoice.InvoiceProperty.InvoicePropertyGrid.Where(o => o.IsShow).OrderBy(o => o.FieldWidth).ToList();
                    for (int i = 0; i < gvInvoice.Columns.Count; i++)
                    {
                        gvInvoice.Columns[i].Visible = false;
                        if (gvInvoice.Columns[i].Name.Contains("ExpiryDate")||invoicePropertyGrids.Any(o => o.FieldId.Equals(gvInvoice.Columns[i].Name)))
                        {
                            var grdPropetyGrid = invoicePropertyGrids.SingleOrDefault(o => o.FieldId == gvInvoice.Columns[i].Name) ;
     
                            if (grdPropetyGrid == null && gvInvoice.Columns[i].Name.Contains("ExpiryDate")) grdPropetyGrid = invoicePropertyGrids.FirstOrDefault(o => o.FieldId.Equals("ExpiryDate"));
                            if (grdPropetyGrid == null) continue;
                            gvInvoice.Columns[i].Width = grdPropetyGrid.FieldWidth;
                            gvInvoice.Columns[i].Visible = grdPropetyGrid.IsShow;
                            if (gvInvoice.Columns[i].Visible)
                            {
                                gvInvoice.Columns[i].VisibleIndex = grdPropetyGrid.SequenceOrder - 1;
                            }
                            gvInvoice.Columns[i].OptionsColumn.AllowEdit = !grdPropetyGrid.IsReadOnly;
                            gvInvoice.Columns[i].Caption = grdPropetyGrid.Name;
                        }
                    }
                }
                AppServer.XtraGrid.GridHelper.ShowRowNumber(gvInvoice);
                gvInvoice.OptionsView.ColumnAutoWidth = false;

                // The user's lock flags are applied after the property settings, so the user's
                // price and quantity locks decide whether those cells can be edited.
                gvInvoice.Columns["ItemPrice"].OptionsColumn.AllowEdit = !AppBaseEntity.UserCurrentStatic.ItemPriceLock;
                gvInvoice.Columns["Quantity"].OptionsColumn.AllowEdit = !AppBaseEntity.UserCurrentStatic.QuantityLock;

                
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Finishes the screen setup after beginEdit. It applies the grid settings, docks the
        /// keypad, moves the header fields for right-to-left users, fetches the invoice settings,
        /// restores the saved layout, and sets splitter visibility and full screen from the invoice
        /// property.
        /// </summary>
        void controlsLayout()
        {
            try
            {
                setGridProperty();
                touchScreen.Dock = DockStyle.Fill;
                // Every keypad press goes to touchScreen1_OnUserControlButtonClicked.
                touchScreen.OnUserControlButtonClicked += new NumericKeyPad.ucTouchScreen.ButtonClickedEventHandler(touchScreen1_OnUserControlButtonClicked);
                panelToucheKeyBoard.Controls.Add(touchScreen);

                if (AppHelper.RightToLeft)
                {
                    // In right-to-left mode the header fields are placed from the customer button
                    // to the right. The offsets scale with the length of the Arabic label text: 8
                    // pixels per character after tbCode and 20 per character after the date field.
                    // For example, a 10-character label puts the date field 80 pixels to the right
                    // of tbCode.
                    stbCustomer.Left = btnCustomer.Right + 3;

                    tbClientPhone.Left = tbCode.Left = stbCustomer.Left;
                    tbInvoiceTaxTotal.Left = dtInvoiceDate.Left = tbCode.Right + (tbCode.LabelArabic.Length) * 8;


                    dtInvoiceTime.Left = dtInvoiceDate.Left = tbCode.Right + (tbCode.LabelArabic.Length) * 8;
                    tbInvoiceTotalGross.Left = dtInvoiceDate.Right + (dtInvoiceDate.LabelArabic.Length) * 20;
                    tbDiscount.Left = tbInvoiceTotalNet.Left = tbInvoiceTotalGross.Left;
                }

                // Saved invoices cannot have lines voided from this screen.
                if (_invoice.Id != Guid.Empty)
                {
                    btnVoidSelectedItem.Enabled = false;
                }
                _invoiceSettings = _fdm.GetInvoiceSettings();
                // Restores the splitter layout that FormClosing saved under the form's Name.
                AppHelper.RestoreLayoutFromXml(layoutControl1, Name);
                // A locked layout hides all six splitters, so the cashier cannot resize the
                // panels.
                if (_invoice.InvoiceProperty.IsLayoutLocked)
                {
                    splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    splitterItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    splitterItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    splitterItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    splitterItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    splitterItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    splitterItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }

                if (_invoice.InvoiceProperty.IsFullScreen)
                {
                    var formState = new FormState();
                    formState.Maximize(this);
                }
            }
            catch (Exception)
            {

            }


        }

        /// <summary>
        /// Turns keypad presses into edits, choosing the action from the pressed button's Text.
        /// Name, Unit, color, size and Total cells ignore the keypad. The resulting text goes to
        /// the search box or to the focused cell's editor, depending on isSearchControlLastFocus.
        /// </summary>
        protected void touchScreen1_OnUserControlButtonClicked(object sender, EventArgs e)
        {
            Button btnDym = (Button)sender;
            var focusedColumnName = gvInvoice.FocusedColumn.Name;
            if (focusedColumnName == "Name" || focusedColumnName == "Unit" || focusedColumnName == "ItemColor" || focusedColumnName == "ItemSize" || focusedColumnName == "Total")
            {
                return;
            }

            // A focused grid with no active editor value sends the input to the search box instead
            // of a cell.
            if (gcInvoice.Focused)
            {
                if (gvInvoice.EditingValue == null)
                {
                    isSearchControlLastFocus = true;

                }
            }
           
            // The starting text is the search box text or the current cell value. It stays empty
            // when neither source applies.
            string txt ="";

            if(isSearchControlLastFocus)
            {
                txt = searchControl.Text;
              
            }
            else if( gvInvoice.FocusedValue != null)
            {
                txt = gvInvoice.FocusedValue.ToString();
            }

            if (btnDym.Text == "Enter")
            {
                // Enter behaves like pressing Return in the search box, which inserts the searched
                // item.
                searchControl_KeyDown(sender, new KeyEventArgs(Keys.Return));
                return;
            }
            else if (btnDym.Text == "Back")
            {

                // Back drops the last character, so "12" becomes "1". A single character is left
                // alone while _itemCode is shortened instead, and only when both are empty does
                // the text become "0".
                if (txt.Length > 1)
                {
                    txt = txt.Substring(0, txt.Length - 1);
                }
                else if (_itemCode?.Length>0)
                {
                    _itemCode = _itemCode.Substring(0, _itemCode.Length - 1);

                }
                else
                {
                    txt = "0";
                }
            }
            else if (btnDym.Text == "C")
            {
                // In a price or quantity cell, C resets the value to "0" rather than clearing it;
                // anywhere else it clears both the text and the pending item code.
                if ((focusedColumnName == "ItemPrice" || focusedColumnName == "Quantity") && !isSearchControlLastFocus)
                {
                    txt = "0";
                }
                else
                {
                    _itemCode = txt = "";
                }

            }
            else if (btnDym.Text == ".")
            {
                // A bare "." is stored as ".0" so the value still parses as a number: "12" becomes
                // "12.0".
                txt += ".0";
            }
            else
            {
                // Digit after a decimal point: "12" plus "." becomes "12.0", and pressing 5 then
                // turns it into "12." + "5" = "12.5". Only the ".0" that the "." key has just
                // added is turned back, so a zero typed after the point stays.
                if (_isPointPending && txt.EndsWith(".0"))
                {
                    txt = txt.Substring(0, txt.Length - 1);
                }
                txt += btnDym.Text;
            }
            // Remembers whether this key was "." for the next digit press.
            _isPointPending = btnDym.Text == ".";

            if (isSearchControlLastFocus)
            {
                searchControl.Text = txt.ToString();
            }
            else
            {
                // The in-place editor must be open before EditingValue can be set.
                gvInvoice.ShowEditor();

                if (focusedColumnName == "Code")
                {
                    // Code digits build up in _itemCode. The item is only inserted once focus
                    // leaves the Code column.
                    gvInvoice.EditingValue = _itemCode = _itemCode + txt;
                }
                else
                {
                    gvInvoice.EditingValue = txt.ToString();
                }
            }
       
        }

        /// <summary>
        /// Prepares a new or loaded invoice for editing. invoiceProperty creates or loads _invoice,
        /// the header fields are filled, the grid is bound to the invoice's item list, a blank row
        /// is added, and the totals and status bar are refreshed.
        /// </summary>
        void beginEdit()
        {
            try
            {
                ReportMode = "PointOfSale";

                invoiceProperty();

                headerBeginEdit();

                // The grid edits the invoice's own item list, so changes made in grid cells are
                // changes to _invoice.InvoiceItems.
                gcInvoice.DataSource = _invoice.InvoiceItems;

                gridViewInvoiceAddNewRow();

                FooterCalculation();
                setStatusBar();


            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Same as beginEdit but without invoiceProperty, so the held invoice that GetInvoiceOnHold
        /// just put into _invoice is not replaced by a new one.
        /// </summary>
        private void beginEdit_OnHold()
        {
            try
            {
                headerBeginEdit();

                gcInvoice.DataSource = _invoice.InvoiceItems;

                gridViewInvoiceAddNewRow();

                FooterCalculation();
                setStatusBar();


            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The status bar is cleared every time, and is filled only for a saved invoice that has a
        /// saved voucher.
        /// </summary>
        void setStatusBar()
        {
            labelStatus.Text = "";

            if (_invoice.Id == Guid.Empty || _invoice.Voucher == null || _invoice.Voucher.Id == Guid.Empty)
                return;
            
            // The Tag holds the movement number of the first voucher line that has a
            // TeacherCredit, or null when there is none; that number is shown as the GV / journal
            // number.
            labelStatus.Tag = _invoice.Voucher.VoucherItems.FirstOrDefault(o => o.TeacherCredit != null)?.TeacherCredit.MovementNumber;
            // The language follows this form's RightToLeft property, not AppHelper.RightToLeft,
            // which the grid and header code use.
            if (RightToLeft == RightToLeft.No)
            {
                labelStatus.Text += " | Created Date : " + _invoice.Voucher.CreatedDate.ToShortDateString();
                labelStatus.Text += " | Voucher Rows : " + _invoice.Voucher.VoucherItems.Count.ToString();

                if (_invoice.Voucher.IsPost)
                {
                    labelStatus.Text += " | Status :  Posted";
                }
                else
                {
                    labelStatus.Text += " | Status :  Unposted";
                }

                labelStatus.Text += " | User Edited : " + _invoice.UserEdited.Name;
                labelStatus.Text += " | GV Number : " + labelStatus.Tag?.ToString();
                if (_invoice.DiscountAuthorisedUser != null) labelStatus.Text += " | Discount Authorised: " + _invoice.DiscountAuthorisedUser.Name;

                if (_invoice.WholesaleAuthorisedUser != null) labelStatus.Text += " | Wholesale Authorised: " + _invoice.WholesaleAuthorisedUser.Name;
            }
            else if (RightToLeft == RightToLeft.Yes)
            {
                labelStatus.Text += " | انشاء السند : " + _invoice.Voucher.CreatedDate.ToShortDateString();
                labelStatus.Text += " | عدد الاسطر : " + _invoice.Voucher.VoucherItems.Count.ToString();
                labelStatus.Text += " | الحالة : " + (_invoice.Voucher.IsPost ? "مرحل" : "غير مرحل");
                labelStatus.Text += " | اخر تعديل : " + _invoice.UserEdited.Name;
                labelStatus.Text += " | رقم اليومية : " + labelStatus.Tag?.ToString();
                if (_invoice.DiscountAuthorisedUser != null) labelStatus.Text += " |صرح الخصم : " + _invoice.DiscountAuthorisedUser.Name;

                if (_invoice.WholesaleAuthorisedUser != null) labelStatus.Text += " | صرح المبيع بالجملة: " + _invoice.WholesaleAuthorisedUser.Name;

            }

        }

        /// <summary>
        /// Decides which invoice the form edits. If an id was given and nothing is loaded yet, that
        /// invoice is loaded and the user's menu permissions are applied to the payment tiles.
        /// Otherwise, when there is no saved invoice with a property, a new invoice is created from
        /// _invoiceProperty.
        /// </summary>
        void invoiceProperty()
        {
            
            if (_invoice == null && _invoiceId != Guid.Empty)
            {
                _invoice = _fdm.GetInvoiceById(_invoiceId);
                POSHelper.ApplyUserMenuPermission(Name, _fdm, ref btnCash, ref btnCredit, ref btnMultiPayment, ref btnCard, ref btnPrintLastSale);
            }
            else if (_invoice == null || _invoice.Id == Guid.Empty || _invoice.InvoiceProperty == null)
            {
                // A default property is fetched only when none was passed in or carried over, so
                // consecutive new invoices keep the same type.
                if(_invoiceProperty == null)    _invoiceProperty = _fdm.GetDefaultInvoiceProperty(Kind, true);
                _invoice = _fdm.GetNewInvoice(_invoiceProperty);
                // New invoices get a clock: timer1 ticks every 50 seconds and sets the time field
                // to now.
                timer1.Interval = 50000;
                timer1.Enabled = true;
            }
            // With BlockMultiWindows, the form closes itself when EnforceSingleForm returns true.
            if (_invoiceProperty != null && _invoiceProperty.BlockMultiWindows)
            {
                if (AppHelper.EnforceSingleForm(Name))
                {
                    Close();
                }
            }
            // As frmInvoice (ShowBranch): the user's branch first, else the invoice type's.
            _invoice.Branch = AppHelper.CurrentUser.Branch ?? _invoice.InvoiceProperty.Branch;
            Text = _invoice.InvoiceProperty.Name + " // " + AppHelper.CurrentUser.Name;
            // Lines with no store of their own use the property's store, or the main store when
            // the property has none.
            if (_invoice.InvoiceProperty.Store != null)
            {
                _mainStore = _invoice.InvoiceProperty.Store;
            }
            else
            {
                _mainStore = _fdm.GetmainStore();
            }


        }

        /// <summary>
        /// Runs only when ShowForm passed an order type. The invoice type is forced to Sale before
        /// conversion.
        /// </summary>
        void loadOrder()
        {
            if (_orderType!=null)
            {
                _invoice.Type = InvoiceVO.InvoiceTypes.Sale;
                importOrders();
            }
        } 

        void importOrders()
        {
            // The helper fills both the invoice and the grid from the order, so the totals and
            // customer name are refreshed afterwards.
            AppInvoiceHelper.ConvertOrderToInvoice(ref _invoice, ref gvInvoice, _fdm);
            FooterCalculation();
            stbCustomer.Text = _invoice.CustomerSupplier?.Name;
        }

        void headerBeginEdit()
        {
            tbCode.Text = _invoice.Code;
            dtInvoiceDate.Text = _invoice.InvoiceDate.ToString();
            // The date can be edited only when the invoice property does not force the system
            // date.
            dtInvoiceDate.Enabled = !_invoice.InvoiceProperty.UseSystemDate;

            // Shows a chosen customer as "Code : Name", otherwise the free-text client name.
            stbCustomer.Text = _invoice.CustomerSupplier != null ? (_invoice.CustomerSupplier.Code + " : " + _invoice.CustomerSupplier.Name) : _invoice.ClientName;
            tbClientPhone.Text = _invoice.ClientPhone;
            dtInvoiceTime.Value = _invoice.InvoiceTime;
        }

        /// <summary>
        /// Needs the grid's DataSource to be an IList&lt;InvoiceItemVO&gt;. RefreshData makes the
        /// grid read the list again so the new blank row shows.
        /// </summary>
        void gridViewInvoiceAddNewRow()
        {
            ((IList<InvoiceItemVO>)gvInvoice.DataSource).Add(new InvoiceItemVO());
            gvInvoice.RefreshData();
        }

        /// <summary>
        /// Builds every grid column in code. Name is the key that handlers check, while FieldName
        /// binds nested properties such as "Item.Name". visibleIndex goes up by one for each
        /// column, so the order here is the default column order until setGridProperty applies the
        /// property's SequenceOrder.
        /// </summary>
        void CraeteInvoiceGrid()
        {
            int visibleIndex = 0;

            // Header texts for the Code and Name columns inside each lookup dropdown.
            string Arab_Code = "Code";
            string Arab_Name = "Name";

            if (AppHelper.RightToLeft)
            {
                Arab_Code = "كود";
                Arab_Name = "الاسم";
                TranslateToArabicNavBarControl();
            }

            GridColumn grdCol = new GridColumn();

            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Photo";
            grdCol.FieldName = "Item.Photo";
            photoEditor.Caption.Appearance.BackColor = Color.FromArgb(200, Color.White);
            photoEditor.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);

            photoEditor.Caption.Text = "{Name}";

            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            gcInvoice.RepositoryItems.Add(photoEditor);
            grdCol.BestFit();
            grdCol.ColumnEdit = photoEditor;
            // Set after BestFit, so the photo column is always 120 pixels wide at creation.
            grdCol.Width = 120; // image size
            gvInvoice.Columns.Add(grdCol);

            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Code";
            grdCol.FieldName = "Item.CodeDisplay";
            gvInvoice.Columns.Add(grdCol);


            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Name";
            grdCol.FieldName = "Item.Name";
            gvInvoice.Columns.Add(grdCol);

            //Quantity
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Quantity";
            grdCol.FieldName = "Quantity";
            gvInvoice.Columns.Add(grdCol);

            //ItemPrice
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "ItemPrice";
            grdCol.FieldName = "ItemPrice";
            gvInvoice.Columns.Add(grdCol);

            // The expiry column is created by the helper, which is given position 5 among the
            // columns.
            AppInvoiceHelper.CreateItemExpiryDateOut(ref gvInvoice, ref expiryDateLookUp, 5);

            //Unit
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Unit";
            grdCol.FieldName = "Unit.Id";


            // The repository list holds every unit. ShownEditor gives the active editor only the
            // current item's units.
            unitLookUp.DataSource = _fdm.GetAttributeBy(ItemAttributeVO.Kinds.Unit);
            unitLookUp.Name = "unitLookUp";
            unitLookUp.DisplayMember = "Name";
            unitLookUp.ValueMember = "Id";
            unitLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, Arab_Code));
            unitLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, Arab_Name));
            unitLookUp.NullText = "";
            grdCol.ColumnEdit = unitLookUp;
            // Finds the chosen unit in the full repository list and keeps the row's previous unit.
            // It then sets the new unit and lets the helper reprice the line from the old unit to
            // the new one. An id that is not in the full list makes the indexer throw.
            unitLookUp.EditValueChanged += (sender, e) =>
            {
                var unit = ((IList<ItemAttributeVO>)unitLookUp.DataSource).Where(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString())).ToList()[0];
                var secondUnit = ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Unit;
                ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Unit = unit;
                AppInvoiceHelper.SetItemPriceForSecondUnit(ref gvInvoice, _fdm, secondUnit, unit);
            };
            unitLookUp.AutoSearchColumnIndex = 1;
            gvInvoice.Columns.Add(grdCol);

            //ItemColor
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "ItemColor";
            grdCol.FieldName = "ItemColor.Id";


            colorLookUp.Name = "colorLookUp";
            colorLookUp.DisplayMember = "Name";
            colorLookUp.ValueMember = "Id";
            colorLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, Arab_Code));
            colorLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, Arab_Name));
            colorLookUp.NullText = "";
            grdCol.ColumnEdit = colorLookUp;
            colorLookUp.EditValueChanged += ColorLookUp_EditValueChanged;
            colorLookUp.AutoSearchColumnIndex = 1;
            gvInvoice.Columns.Add(grdCol);

            //ItemSize
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "ItemSize";
            grdCol.FieldName = "ItemSize.Name";
            gvInvoice.Columns.Add(grdCol);

            //Store
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Store";
            grdCol.FieldName = "Store.Id";


            storeLookUp.DataSource = _fdm.GetStoreAll(StoreVO.Kinds.Store);
            storeLookUp.Name = "storeLookUp";
            storeLookUp.DisplayMember = "Name";
            storeLookUp.ValueMember = "Id";
            storeLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, Arab_Code));
            storeLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, Arab_Name));
            storeLookUp.NullText = "";
            grdCol.ColumnEdit = storeLookUp;
            storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
            gvInvoice.Columns.Add(grdCol);

            // Tax
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Tax";
            grdCol.Visible = false;
            grdCol.FieldName = "Tax.Id";
            // Non-taxable companies get no tax list and no default tax. For taxable ones, the
            // first tax of the invoice kind becomes the default, and an empty tax list makes the
            // [0] indexer throw.
            if (_fdm.isCompanyTaxable())
            {
                TaxLookUp.DataSource = _fdm.GetTaxByInvoiceKind(Kind);
                _taxDefualt = ((IList<TaxVO>)TaxLookUp.DataSource)[0];
            }
            else
            {
                _isTaxable = false;
            }

            grdCol.Visible = _isTaxable;

            TaxLookUp.Name = "TaxLookUpLookUp";
            TaxLookUp.DisplayMember = "Name";
            TaxLookUp.ValueMember = "Id";
            TaxLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, Arab_Code));
            TaxLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, Arab_Name));
            TaxLookUp.NullText = "";
            grdCol.ColumnEdit = TaxLookUp;
            TaxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;
            // The tax column ends up hidden here, like PercentageTax and TaxAmount below;
            // setGridProperty can show it again from the invoice property.
            grdCol.Visible = false;
            gvInvoice.Columns.Add(grdCol);


            //PercentageTax
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "PercentageTax";
            grdCol.FieldName = "PercentageTax";
            grdCol.Visible = _isTaxable;
            grdCol.Visible = false;
            gvInvoice.Columns.Add(grdCol);


            //TaxAmount
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "TaxAmount";
            grdCol.FieldName = "TaxAmount";
            grdCol.Visible = _isTaxable;
            grdCol.Visible = false;
            gvInvoice.Columns.Add(grdCol);

            //Discount
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Discount";
            grdCol.FieldName = "Discount";
            gvInvoice.Columns.Add(grdCol);

            //Total
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Total";
            grdCol.FieldName = "Total";
            // Total cannot be edited; it comes from the line calculation.
            grdCol.OptionsColumn.AllowEdit = false;
            gvInvoice.Columns.Add(grdCol);


            //TotalGross
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "TotalGross";
            grdCol.FieldName = "TotalGross";
            grdCol.Caption = HelperName.TotalGross;
            gvInvoice.Columns.Add(grdCol);

            //Net
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "TotalNet";
            grdCol.FieldName = "TotalNet";
            grdCol.OptionsColumn.AllowEdit = false;
            grdCol.Caption = HelperName.TotalNetCaption;
            gvInvoice.Columns.Add(grdCol);

            //Note
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "Note";
            grdCol.FieldName = "Note";
            gvInvoice.Columns.Add(grdCol);


            //DiscountedMoney
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "DiscountedMoney";
            grdCol.FieldName = "DiscountedMoney";
            grdCol.Visible = false;
            gvInvoice.Columns.Add(grdCol);

            //DiscountPercentage
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "DiscountPercentage";
            grdCol.FieldName = "DiscountPercentage";
            grdCol.Caption = HelperName.DiscountPercentage;
            grdCol.AddDisplayFormat_HideZeroShowNegative();
            gvInvoice.Columns.Add(grdCol);

            //CostCenter
            grdCol = new GridColumn();
            grdCol.VisibleIndex = visibleIndex++;
            grdCol.Name = "CostCenter";
            grdCol.FieldName = "CostCenter.Id";


            // Only profit-type cost centers can be chosen.
            CostCenterLookUp.DataSource = _fdm.GetCostCenterAll(CostCenterVO.ObjectKinds.Profit);
            CostCenterLookUp.Name = "CostCenterLookUp";
            CostCenterLookUp.DisplayMember = "Name";
            CostCenterLookUp.ValueMember = "Id";
            CostCenterLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, Arab_Code));
            CostCenterLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, Arab_Name));
            CostCenterLookUp.NullText = "";
            grdCol.ColumnEdit = CostCenterLookUp;
            CostCenterLookUp.EditValueChanged += CostCenterLookUp_EditValueChanged;
            gvInvoice.Columns.Add(grdCol);

            if (!AppHelper.RightToLeft)
            {
                // The string indexer of the Columns collection looks columns up by FieldName,
                // which is why these keys are dotted paths and not column Names.
                gvInvoice.Columns["Item.CodeDisplay"].Caption = "Code";
                gvInvoice.Columns["Item.Name"].Caption = "Description";
                gvInvoice.Columns["Quantity"].Caption = "Quantity";
                gvInvoice.Columns["ItemPrice"].Caption = "Price";
                gvInvoice.Columns["Unit.Id"].Caption = "Unit";
                gvInvoice.Columns["Discount"].Caption = "Discount";
                gvInvoice.Columns["Total"].Caption = "Total";
                gvInvoice.Columns["Tax.Id"].Caption = "Tax";
                gvInvoice.Columns["PercentageTax"].Caption = "Tax %";
                gvInvoice.Columns["TaxAmount"].Caption = "Tax Amount";
                gvInvoice.Columns["ItemColor.Id"].Caption = "Color";
                gvInvoice.Columns["ItemSize.Name"].Caption = "Size";
                gvInvoice.Columns["Store.Id"].Caption = "Store";
            }
            else
            {
                gvInvoice.Columns["Item.CodeDisplay"].Caption = "كود";
                gvInvoice.Columns["Item.Name"].Caption = "اسم الماده";
                gvInvoice.Columns["Quantity"].Caption = "الكمية";
                gvInvoice.Columns["ItemPrice"].Caption = "السعر";
                gvInvoice.Columns["Unit.Id"].Caption = "الوحده";
                gvInvoice.Columns["Discount"].Caption = "الخصم";
                gvInvoice.Columns["Total"].Caption = "الاجمالي";
                gvInvoice.Columns["Tax.Id"].Caption = "الضريبة";
                gvInvoice.Columns["PercentageTax"].Caption = "ضريبة %";
                gvInvoice.Columns["TaxAmount"].Caption = "قيمة الضريبة";
                gvInvoice.Columns["ItemColor.Id"].Caption = "اللون";
                gvInvoice.Columns["ItemSize.Name"].Caption = "الحجم";
                gvInvoice.Columns["Item.Photo"].Caption = "الصورة";
                gvInvoice.Columns["Note"].Caption = "البيان";
                gvInvoice.Columns["Store.Id"].Caption = "المخزن";
            }

            gvInvoice.Columns["ItemPrice"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoice.Columns["ItemPrice"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;


            gvInvoice.Columns["Discount"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoice.Columns["Discount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvInvoice.Columns["Total"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoice.Columns["Total"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvInvoice.Columns["PercentageTax"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoice.Columns["PercentageTax"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvInvoice.Columns["TaxAmount"].DisplayFormat.FormatType = FormatType.Numeric;
            gvInvoice.Columns["TaxAmount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvInvoice.Columns["Quantity"].DisplayFormat.FormatType = FormatType.Numeric;


            // Sets the full color list. For sale invoices, ShownEditor narrows the active editor
            // to the colors purchased for the row's item.
            colorLookUp.DataSource = _fdm.GetItemAttribute(ItemAttributeVO.Kinds.Color);

            gvInvoice.OptionsView.ShowGroupPanel = false;

            gvInvoice.OptionsView.EnableAppearanceEvenRow = true;
            gvInvoice.OptionsView.EnableAppearanceOddRow = true;
            gvInvoice.Appearance.OddRow.BackColor = Color.MintCream;
            gvInvoice.Appearance.EvenRow.BackColor = Color.LightSteelBlue;
            // A single click opens the cell editor, which suits touch use. gcInvoice_MouseDown
            // switches the mode to Default when a lookup or date column is clicked.
            gvInvoice.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
            gvInvoice.OptionsView.ShowAutoFilterRow = false;

            // Sorting and filtering are off, so row handles stay equal to list indices. The
            // handlers index DataSource by FocusedRowHandle and depend on that.
            foreach (GridColumn column in gvInvoice.Columns)
            {
                column.OptionsColumn.AllowSort = DefaultBoolean.False;
                column.OptionsFilter.AllowFilter = false;
            }
            AppServer.XtraGrid.GridHelper.ShowRowNumber(gvInvoice);
        }

        private void TranslateToArabicNavBarControl()
        {
            dtInvoiceTime.RightToLeft = RightToLeft.Yes;
            dtInvoiceDate.RightToLeft = RightToLeft.Yes;
            navBarControl.Groups[0].Caption = "الخيارات";
            btnFavorite.Caption = "المفضلة";
            btnDiscount.Caption = "خصم";
            btnWholeSale.Caption = "سعر الجملة";
            btnItemlookUp.Caption = "المواد";
            btnVoidSelectedItem.Caption = "تجاهل السطر المحدد";
        }

        /// <summary>
        /// Single throws when the chosen id matches no color or more than one. UpdateCurrentRow
        /// posts the change to the row.
        /// </summary>
        private void ColorLookUp_EditValueChanged(object sender, EventArgs e)
        {
            var Color = ((IList<ItemAttributeVO>)colorLookUp.DataSource).Single(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].ItemColor = Color;
            gvInvoice.UpdateCurrentRow();
        }

        /// <summary>
        /// The helper recalculates the focused line's tax for the chosen tax.
        /// </summary>
        private void TaxLookUp_EditValueChanged(object sender, EventArgs e)
        {
            TaxVO tax = ((IList<TaxVO>)TaxLookUp.DataSource).Where(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString())).ToList()[0];
            AppInvoiceHelper.insertTax(tax, gvInvoice.FocusedRowHandle, _isTaxable, ref gvInvoice);
        }

        /// <summary>
        /// A cleared store selection is ignored; otherwise the store with the chosen id is set on
        /// the focused line.
        /// </summary>
        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if ((sender as LookUpEdit).EditValue == null) return;
            StoreVO store = ((IList<StoreVO>)storeLookUp.DataSource).Where(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString())).ToList()[0];
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Store = store;

        }
        private void CostCenterLookUp_EditValueChanged(object sender, EventArgs e)
        {
            CostCenterVO costCenter = ((IList<CostCenterVO>)CostCenterLookUp.DataSource).Where(o => o.Id == new Guid((sender as LookUpEdit).EditValue.ToString())).ToList()[0];
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].CostCenter = costCenter;

        }

        /// <summary>
        /// The helper does the line calculation for each edited cell, and the footer is refreshed
        /// afterwards. If the helper fails, that row's discount is reset to "0" and no discounted
        /// money, so a bad discount entry is not kept.
        /// </summary>
        private void gvInvoice_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                InvoiceHelper.gridViewInvoice_CellValueChanged(e, ref _invoice, ref gvInvoice, _fdm, _invoiceSettings, _taxDefualt, _isTaxable, _mainStore, null);
                FooterCalculation();
            }
            catch (Exception exp)
            {
                ((IList<InvoiceItemVO>)gvInvoice.DataSource)[e.RowHandle].Discount = "0";
                ((IList<InvoiceItemVO>)gvInvoice.DataSource)[e.RowHandle].DiscountedMoney = 0;
                AppHelper.ShowException(this, exp);
            }
        }

        /// <summary>
        /// Opens the size picker, seeded with the text being typed in the cell. Whatever
        /// AppHelper.Obj holds after the dialog, cast to a size, becomes the focused row's size;
        /// anything that is not a size gives null.
        /// </summary>
        void insertSize()
        {
            if (gvInvoice.EditingValue != null)
            {
                AppHelper.Code = gvInvoice.EditingValue.ToString();
            }
            else
            {
                AppHelper.Code = "";
            }
            var frm = new frmServerSelect(frmServerSelect.Kinds.ItemAttribute, filter: ItemVO.Filters.Size);
            frm.ShowDialog();
            ItemAttributeVO size = AppHelper.Obj as ItemAttributeVO;
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].ItemSize = size;
        }

        /// <summary>
        /// Inserts the item for the code the caller placed in AppHelper.Code into row RowHandle,
        /// usually the count of lines that already have an item. Example: with three filled lines
        /// and a trailing blank one, RowHandle is 3, the blank row. The line is then shown on the
        /// customer display and the footer is refreshed.
        /// </summary>
        void itemInsert(int RowHandle)
        {
            AppInvoiceHelper.InsertItem(ref gvInvoice, ref _invoice, ref insertItemSerialNumber, RowHandle, _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm);
            vfd.DisplayPrice_VFD(((IList<InvoiceItemVO>)gvInvoice.DataSource)[RowHandle], configDisplayScreen, vfd);
            FooterCalculation();
        }

        /// <summary>
        /// Recomputes the header totals from the line totals and discounts. Gross, net, tax and
        /// change come from the invoice object's own properties. The big total box and the net box
        /// show the same net amount.
        /// </summary>
        void FooterCalculation()
        {
            if (_invoice == null) return;
            _invoice.InvoiceTotal = _invoice.InvoiceItems.Sum(o => o.Total);
            // Discount is summed from the grid's DataSource, which is the same list as
            // _invoice.InvoiceItems once beginEdit has bound it.
            _invoice.DiscountedMoney = ((IList<InvoiceItemVO>)gvInvoice.DataSource).Sum(o => o.DiscountedMoney);

            tbDiscount.Text = _invoice.DiscountedMoney.ConvertToString();
            tbInvoiceTotalGross.Text = _invoice.TotalGross.ConvertToString();
            tbTotal.Text = tbInvoiceTotalNet.Text = _invoice.InvoiceTotalNet.ConvertToString();
            tbInvoiceTaxTotal.Text = _invoice.InvoiceTaxTotal.ConvertToString();
            tbLastChange.Text = _invoice.CustomerCashChange.ConvertToString();
        }

        /// <summary>
        /// Shared key handler for the search box, the grid view and each active cell editor.
        /// Because &amp;&amp; binds tighter than ||, the first branch runs on Return when the Name
        /// or Code column has focus, or on Return with text in the search box. The code is taken
        /// from the cell editor first, then from the search box, and the item is inserted after the
        /// last filled line.
        /// </summary>
        private void searchControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && gvInvoice.DataSource != null && gvInvoice.FocusedColumn != null && (gvInvoice.FocusedColumn.Name == "Name" || gvInvoice.FocusedColumn.Name == "Code") || e.KeyCode == Keys.Return && !string.IsNullOrEmpty(searchControl.Text))
            {
                if (gvInvoice.EditingValue != null)
                {
                    AppHelper.Code = gvInvoice.EditingValue?.ToString();
                }
                else if (!string.IsNullOrEmpty(searchControl.Text))
                {
                    AppHelper.Code = searchControl.Text;
                }
                var count = ((IList<InvoiceItemVO>)gvInvoice.DataSource).Where(o => o.Item != null).ToList().Count;
                itemInsert(count);
                searchControl.ClearFilter();
                e.Handled = true;

            }
            else if (e.Control && e.KeyCode == Keys.O && sender is GridView)
            {
                e.Handled = true;
                ShowFormDialog<Store.frmInvoiceProperty>(_invoice.InvoiceProperty.Id);
            }
            else if (e.KeyCode == Keys.Return && gvInvoice.FocusedColumn != null)
            {

                // Return on a size cell opens the size picker; on a quantity or price cell it
                // moves to the next column.
                if (gvInvoice.FocusedColumn.Name == "ItemSize")
                {
                    insertSize();
                    e.Handled = true;
                }
                else if (gvInvoice.FocusedColumn.Name.Equals("Quantity") || gvInvoice.FocusedColumn.Name.Equals("ItemPrice"))
                {
                    AppInvoiceHelper.movetoNextColumn(ref gvInvoice);
                    e.Handled = true;
                }

            }
            else if(e.Control && e.KeyCode == Keys.P)
            {
                // Ctrl+P prints the current invoice and forces the print dialog to show.
                AppFormBase.showPrintDialogAnyway = true;
                PointOfSalePrint();
            }
        }

        void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            SelectCustomer();
        }

        /// <summary>
        /// Searches customers by the customer box text, or by the phone box text when the customer
        /// box is empty. The dialog result replaces the invoice's customer, so a dialog that
        /// returns nothing clears it.
        /// </summary>
        void SelectCustomer()
        {
            AppHelper.Code = stbCustomer.Text;
            if (string.IsNullOrEmpty(AppHelper.Code))
            {
                AppHelper.Code = tbClientPhone.Text;
            }

            var frm = new frmAccountingShow(frmAccountingShow.Kinds.Customer);
            frm.ShowDialog();

            _invoice.CustomerSupplier = AppHelper.Obj as CustomerSupplierVO;
            if (_invoice.CustomerSupplier != null)
            {
                stbCustomer.Text = _invoice.CustomerSupplier.Code + " : " + _invoice.CustomerSupplier.Name;
                tbClientPhone.Text = _invoice.CustomerSupplier.CellPhone;
                // For credit invoices, the debit account follows the newly chosen customer.
                setCreditCustomerAccount();
            }

        }

        /// <summary>
        /// Applies only to credit invoices. The debit account is the customer's own account when it
        /// is set and not empty, otherwise the account of the customer's parent.
        /// </summary>
        void setCreditCustomerAccount()
        {
            if (_invoice.Type == InvoiceVO.InvoiceTypes.Credit)
            {
                if (_invoice.CustomerSupplier.Account != null && _invoice.CustomerSupplier.Account.Id != Guid.Empty)
                {
                    _invoice.AccountDebit = _invoice.CustomerSupplier.Account;
                }
                else
                {
                    _invoice.AccountDebit = _invoice.CustomerSupplier.Parent.Account;
                }
            }
        }

        private void btnCash_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            endEditCashPayment();
        }

        private void btnCard_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            endEditCreditCard();
        }

        private void btnCredit_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            endEditCreditCustomer();
        }

        private void btnMultiPayment_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            endEditMultiPayment();
        }

        /// <summary>
        /// Copies the header fields and grid list into _invoice and recomputes the totals before
        /// any payment helper runs. Note, special number, book number and document are always blank
        /// on this screen.
        /// </summary>
        void endEditInvoice()
        {
            _invoice.ClientName = stbCustomer.Text;
            _invoice.InvoiceDate = dtInvoiceDate.Value;
            _invoice.InvoiceTime = dtInvoiceTime.Value;
            _invoice.InvoiceItems = (IList<InvoiceItemVO>)gvInvoice.DataSource;
            _invoice.Note = "";
            _invoice.SpecialNumber = "";
            _invoice.BookNumber = "";
            _invoice.Document = "";

            _invoice.InvoiceTotal = _invoice.InvoiceItems.Sum(o => o.Total);

            _invoice.DiscountedMoney = _invoice.InvoiceItems.Sum(o => o.DiscountedMoney);
        }

        /// <summary>
        /// Saves the invoice, then prints it, shows the save message and the receipt, and starts a
        /// new invoice. Printing and the receipt must come before setNewInvoice, which replaces
        /// _invoice. Any failure goes to InvoiceFractionSettlementSave.
        /// </summary>
        void endEdit()
        {
            try
            {
                _invoice.ClientPhone = tbClientPhone.Text;
                // A chosen customer's name wins over whatever text is in the customer box.
                _invoice.ClientName = _invoice.CustomerSupplier != null ? _invoice.CustomerSupplier.Name : stbCustomer.Text;

                msg = _fdm.Persist(_invoice);

                PointOfSalePrint();
                AppHelper.ShowMessage(this, msg);

                VoucherHelper.ShowReceipt(_invoice, _fdm);
                setNewInvoice();
            }
            catch (Exception ex)
            {
                InvoiceFractionSettlementSave(ex);
                
            }
        }

        /// <summary>
        /// Keeps the current invoice property and sets _invoice to null, so beginEdit creates a new
        /// invoice of the same type. The change box is then set from the cash payment form: a
        /// change of 3.456 with AppHelper.Fraction 2 shows 3.46. This overwrites the zero that
        /// beginEdit's footer refresh just wrote, and wholesale pricing is switched off.
        /// </summary>
        void setNewInvoice()
        {
            _invoiceProperty = _invoice.InvoiceProperty;
            _invoice = null;
            beginEdit();
            tbLastChange.Text = decimal.Round(frmCashPayment.CustomerCashChange, AppHelper.Fraction).ToString();

            _isWholesalePrice = false;
            switchWholesaleButton();
        }

        /// <summary>
        /// An exception with HResult 28 is passed to FractionSettlement, which may adjust the
        /// invoice. A non-empty result runs endEdit again, so a second failure comes back here. Any
        /// other error is shown, followed by whatever message msg still holds.
        /// </summary>
        private void InvoiceFractionSettlementSave(Exception ex)
        {
            try
            {

                if (ex.HResult != 28)
                {
                    AppHelper.ShowException(this, ex);
                }
                if (ex.HResult == 28)
                {
                    msg = AppInvoiceHelper.FractionSettlement(ref _invoice, ex);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        endEdit();
                    }
                }
                else if (msg.Length > 0)
                {
                    AppHelper.ShowMessage(this, msg);
                }
            }
            catch (Exception exp)
            {
                AppHelper.ShowException(this, exp);
            }
        }

        /// <summary>
        /// Handles function keys before the focused control sees them. F1 to F4 act only when the
        /// matching payment tile is enabled. Every key is still passed to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    if (btnCash.Enabled)
                    {
                        endEditCashPayment();
                    }
                    break;

                case Keys.F2:
                    if (btnCard.Enabled)
                    {
                        endEditCreditCard();
                    }
                    break;

                case Keys.F3:
                    if (btnCredit.Enabled)
                    {
                        endEditCreditCustomer();
                    }
                    break;

                case Keys.F4:
                    if (btnMultiPayment.Enabled)
                    {
                        endEditMultiPayment();
                    }
                    break;

                case Keys.F6:
                    moveToQuantity();
                    break;

                case Keys.F7:
                    moveToPrice();
                    break;

                default:
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// If the focused row is blank, focus moves to the last filled line: three filled lines
        /// give row 2, and none gives row 0. The price is set to 0 so a new value can be typed.
        /// isSearchControlLastFocus is left true, so the keypad writes to the search box until
        /// gvInvoice_LostFocus or the price button clears it.
        /// </summary>
        void moveToPrice()
        {
            if (((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Item == null)
            {
                int focusRowHandler= ((IList<InvoiceItemVO>)gvInvoice.DataSource).Count(o => o.Item != null);
                if (focusRowHandler > 0)
                    focusRowHandler--;
                gvInvoice.FocusedRowHandle = focusRowHandler;
            }
            gvInvoice.FocusedColumn = gvInvoice.Columns["ItemPrice"];
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].ItemPrice = 0;
            gvInvoice.UpdateCurrentRow();
            gvInvoice.Focus();
            isSearchControlLastFocus = true;
        }

        /// <summary>
        /// Same as moveToPrice, but for the Quantity column, and it sets the line quantity to 0.
        /// </summary>
        void moveToQuantity()
        {
            if (((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Item == null)
            {
                int focusRowHandler =   ((IList<InvoiceItemVO>)gvInvoice.DataSource).Count(o => o.Item != null);
                if (focusRowHandler>0)
                    focusRowHandler--;
                gvInvoice.FocusedRowHandle = focusRowHandler;
            }
            gvInvoice.FocusedColumn = gvInvoice.Columns["Quantity"];
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Quantity = 0;
            gvInvoice.UpdateCurrentRow();
            gvInvoice.Focus();
            isSearchControlLastFocus = true;
        }

        /// <summary>
        /// The multi-payment helper may change the invoice, including its customer, so the customer
        /// fields are refreshed from it. The invoice is saved only when the helper reports success;
        /// errors are shown and nothing is saved.
        /// </summary>
        void endEditMultiPayment()
        {
            try
            {
                endEditInvoice();

                bool result = new POSHelper().endEditMultiPayment(ref _invoice, _fdm);

                stbCustomer.Text = _invoice.CustomerSupplier.Code + " : " + _invoice.CustomerSupplier.Name;
                tbClientPhone.Text = _invoice.CustomerSupplier.CellPhone;
                if (result)
                {
                    endEdit();
                }
            }
            catch (Exception exp)
            {
                AppHelper.ShowException(this, exp);
            }
        }

        /// <summary>
        /// The helper returns the invoice to use. The static isPaid flag of the cash payment form
        /// decides whether it is saved.
        /// </summary>
        void endEditCashPayment()
        {
            endEditInvoice();
            _invoice = new POSHelper().endEditCashPayment(_invoice);
            if (frmCashPayment.isPaid)
            {
                endEdit();
            }
        }

        /// <summary>
        /// Same flow as cash, using the card payment form's static isPaid flag.
        /// </summary>
        void endEditCreditCard()
        {
            endEditInvoice();
            _invoice = new POSHelper().endEditCreditCard(_invoice);

            if (frmCreditCardPayment.isPaid)
            {
                endEdit();
            }
        }

        /// <summary>
        /// Marks the invoice as credit first, so the customer picker also sets the debit account.
        /// If no customer is chosen, nothing is saved, but the invoice type stays Credit.
        /// </summary>
        void endEditCreditCustomer()
        {
            _invoice.Type = InvoiceVO.InvoiceTypes.Credit;
            if (_invoice.CustomerSupplier == null)
            {

                SelectCustomer();
            }

            if (_invoice.CustomerSupplier == null)
            {
                return;
            }

            setCreditCustomerAccount();
            endEditInvoice();
            endEdit();
        }

        /// <summary>
        /// Inserts the item picked in the lookup dialog after the last filled line; closing the
        /// dialog without a pick does nothing.
        /// </summary>
        private void btnItemlookUp_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            var frm = new frmServerSelect(frmServerSelect.Kinds.ItemLookUp);
            frm.ShowDialog();

            ItemVO item = AppHelper.Obj as ItemVO;
            if (item == null)
            {
                return;
            }

            AppHelper.Code = item.Code;

            var count = ((IList<InvoiceItemVO>)gvInvoice.DataSource).Where(o => o.Item != null).ToList().Count;
            itemInsert(count);
        }

        /// <summary>
        /// The discount flag is true only while the helper applies the discount; the grid and
        /// totals are refreshed afterwards.
        /// </summary>
        private void btnDiscount_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            discountIsAuthorised = true;

            new POSHelper().ApplayDiscount(ref _invoice, _fdm, ref gvInvoice);

            discountIsAuthorised = false;
            gvInvoice.RefreshData();
            FooterCalculation();
        }

        private void btnCashUp_LinkClicked(object sender, NavBarLinkEventArgs e)
        {

        }

        /// <summary>
        /// Voids the focused line. With no focused row, it only makes sure the list has a blank
        /// row.
        /// </summary>
        private void btnVoidSelectedItem_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (gvInvoice.FocusedRowHandle < 0)
            {
                if (((IList<InvoiceItemVO>)gvInvoice.DataSource).Count == 0)
                {
                    ((IList<InvoiceItemVO>)gvInvoice.DataSource).Add(new InvoiceItemVO());
                }
                return;
            }
            // Operators need a supervisor login. IsAuthorised is reset after a success so that the
            // next void asks again.
            if (AppHelper.CurrentUser.UserType == UserVO.UserTypes.Operator)
            {
                var supervisorLogin = new AppServer.Store.frmSupervisourLogin();
                supervisorLogin.ShowDialog();
                if (!AppHelper.IsAuthorised)
                {
                    MessageBox.Show("You dont NOT have an admition to void items, Please call a supervisor", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AppHelper.IsAuthorised = false;
            }

            // Marked mode keeps the line with quantity 0 and Canceled status, which RowStyle draws
            // red and struck through. Hard mode removes the line from the list. Any other mode
            // changes nothing.
            if (_invoice.InvoiceProperty.RemoveRowKind == InvoicePropertiesVO.RemoveRowKinds.Marked)
            {
                ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Quantity = 0;
                ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].RowStatus = InvoiceItemVO.RowStatuses.Canceled;
            }
            else if (_invoice.InvoiceProperty.RemoveRowKind == InvoicePropertiesVO.RemoveRowKinds.Hard)
            {
                ((IList<InvoiceItemVO>)gvInvoice.DataSource).RemoveAt(gvInvoice.FocusedRowHandle);
            }
            FooterCalculation();
            gvInvoice.FocusedRowHandle = ++gvInvoice.FocusedRowHandle;
            searchControl.Focus();
            gvInvoice.RefreshData();
        }

        /// <summary>
        /// Draws canceled lines red and struck through. Negative handles belong to no list row and
        /// are skipped.
        /// </summary>
        private void gvInvoice_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            if (((IList<InvoiceItemVO>)gvInvoice.DataSource)[e.RowHandle].RowStatus == InvoiceItemVO.RowStatuses.Canceled)
            {
                e.Appearance.BackColor = Color.Red;
                e.Appearance.BackColor2 = Color.MediumVioletRed;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
            }
        }

        /// <summary>
        /// Inserts items chosen in the favorites dialog. In multi-select mode, repeated picks are
        /// grouped and each group is inserted once, with the group size as quantity. Example: A, A,
        /// B gives A with quantity 2 on the next free row and B with quantity 1 below it. The
        /// finally block clears the picked list and resets the quantity to 1.
        /// </summary>
        private void btnFavorite_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                frmItemFavorite frm = new frmItemFavorite();

                if (_invoiceProperty == null)
                {
                    _invoiceProperty = _invoice.InvoiceProperty;
                }
                // Uses the carried-over property, or the current invoice's property when none is
                // carried.
                frm.CloseFavoriteFormAfterSelecting = _invoiceProperty.CloseFavoriteFormAfterSelecting;
                frm.ShowDialog();

                int count;
                if (!_invoiceProperty.CloseFavoriteFormAfterSelecting)
                {
                    var itemVos = AppHelper.ObjectList.Cast<ItemVO>().ToList();
                    count = ((IList<InvoiceItemVO>)gvInvoice.DataSource).Where(o => o.Item != null).ToList().Count;
                    foreach (var itemGroup in itemVos.GroupBy(o => o).ToList())
                    {
                        AppHelper.Code = itemGroup.Key.Code;
                        _itemQuantity = itemGroup.Count();
                        itemInsert(count);
                        count++;
                    }
                    return;
                }

                ItemVO selectedItem = AppHelper.Obj as ItemVO;
                if (selectedItem == null)
                {
                    return;
                }
                AppHelper.Code = selectedItem.Code;
                count = ((IList<InvoiceItemVO>)gvInvoice.DataSource).Where(o => o.Item != null).ToList().Count;

                itemInsert(count);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
            finally
            {
                AppHelper.ObjectList = null;
                _itemQuantity = 1;
            }
        }

        /// <summary>
        /// Flips the wholesale flag; switchWholesaleButton then asks for authorisation or turns
        /// wholesale off.
        /// </summary>
        private void btnWholeSale_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            if (_isWholesalePrice)
            {
                _isWholesalePrice = false;
            }
            else
            {
                _isWholesalePrice = true;
            }

            switchWholesaleButton();
        }

        /// <summary>
        /// Turning wholesale on asks for a supervisor login. On success the caption and colors
        /// change and the authorising user is recorded on the invoice. IsAuthorised is reset
        /// afterwards either way. Turning it off needs no login and restores the "Off" caption and
        /// colors.
        /// </summary>
        private void switchWholesaleButton()
        {
            if (_isWholesalePrice)
            {
                var supervisorLogin = new AppServer.Store.frmSupervisourLogin();
                supervisorLogin.ShowDialog();
                if (AppHelper.IsAuthorised)
                {
                    _isWholesalePrice = true;
                    btnWholeSale.Caption = "WholeSale / On";
                    btnWholeSale.Appearance.ForeColor = Color.LightPink;
                    btnWholeSale.AppearancePressed.BackColor = Color.LightSalmon;
                    _invoice.WholesaleAuthorisedUser = AppServer.Store.frmSupervisourLogin.AuthorisedUser;
                }

                AppHelper.IsAuthorised = false;
            }
            else
            {
                _isWholesalePrice = false;
                btnWholeSale.Caption = "WholeSale / Off";
                btnWholeSale.Appearance.BackColor = Color.Azure;
                btnWholeSale.Appearance.BorderColor = Color.Purple;
                btnWholeSale.Appearance.ForeColor = Color.Black;
            }

            searchControl.Focus();
        }

        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void navBarControl_ClientSizeChanged(object sender, EventArgs e)
        {

        }

        private void btnPrintLastSale_ElementClick(object sender, DevExpress.XtraBars.Navigation.NavElementEventArgs e)
        {
            PointOfSalePrint();
        }

        /// <summary>
        /// Prints the form's current _invoice with the "PointOfSale" print design.
        /// </summary>
        public void PointOfSalePrint()
        {
            new POSHelper().invoicePrintDesign(_invoice, "PointOfSale", true, this, true);
        }

        /// <summary>
        /// Fixed 32-pixel rows give touch-sized targets.
        /// </summary>
        private void gvInvoice_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            e.RowHeight = 32;
        }

        /// <summary>
        /// Removing the handler before adding it keeps searchControl_KeyDown attached once, even if
        /// the same editor instance is shown again. It then narrows the active lookup to the
        /// focused line's item. For sale invoices, colors are limited to those purchased for the
        /// item in the line's store; units are limited to the item's units. Expiry dates apply only
        /// to items that use them on non-return invoices.
        /// </summary>
        private void gvInvoice_ShownEditor(object sender, EventArgs e)
        {
            gvInvoice.ActiveEditor.KeyDown -= searchControl_KeyDown;
            gvInvoice.ActiveEditor.KeyDown += searchControl_KeyDown;
            GridView view = (GridView)sender;
            LookUpEdit lookUp;
            if (view.FocusedColumn.FieldName == "ItemColor.Id" && _invoice.Kind == InvoiceVO.Kinds.Sale)
            {
                if (gvInvoice.ActiveEditor is LookUpEdit)
                {
                    lookUp = (LookUpEdit)gvInvoice.ActiveEditor;
                    var itemVo = ((IList<InvoiceItemVO>)gvInvoice.DataSource).ToList()[gvInvoice.FocusedRowHandle].Item;
                    if (itemVo == null) return;
                    lookUp.Properties.DataSource = _fdm.GetItemAttributeInnerPurchased(ItemAttributeVO.Kinds.Color, itemVo.Id, ((IList<InvoiceItemVO>)gvInvoice.DataSource).ToList()[gvInvoice.FocusedRowHandle].Store);
                }
            }
            else if (view.FocusedColumn.Name == "Unit")
            {
                var itemVo = ((IList<InvoiceItemVO>)gvInvoice.DataSource).ToList()[gvInvoice.FocusedRowHandle].Item;
                if (gvInvoice.ActiveEditor is LookUpEdit)
                {
                    lookUp = (LookUpEdit)gvInvoice.ActiveEditor;
                    if (itemVo == null) return;
                    lookUp.Properties.DataSource = _fdm.GetItemUnits(itemVo);
                }
            }
            else if (view.FocusedColumn.Name == "ItemExpiryDateOut")
            {
                var itemVo = ((IList<InvoiceItemVO>)gvInvoice.DataSource).ToList()[gvInvoice.FocusedRowHandle].Item;
                if (itemVo==null ||!itemVo.UseExpiryDate || _invoice.Kind == InvoiceVO.Kinds.PurchaseReturn || _invoice.Kind == InvoiceVO.Kinds.SaleReturn) return;
                // The expiry column gets its lookup editor only here, and the editor is shown
                // again so the new editor becomes active.
                view.FocusedColumn.ColumnEdit = expiryDateLookUp;
                gvInvoice.ShowEditor();
                if (gvInvoice.ActiveEditor is LookUpEdit lookUp1)
                {
                    lookUp1.Properties.DataSource = _fdm.GetItemExpiryDate(itemVo.Id, ((IList<InvoiceItemVO>)gvInvoice.DataSource).ToList()[gvInvoice.FocusedRowHandle].ExpiryDateIn);

                }
            }
        }

        /// <summary>
        /// Hides zero quantities, totals and tax values. It also blanks price and tax cells on
        /// lines without an item, so the trailing blank row shows empty cells instead of 0.
        /// </summary>
        private void gvInvoice_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex < 0)
            {
                return;
            }
            if (e.Column.Name == "Quantity" || e.Column.Name == "Total" || e.Column.Name == "PercentageTax" || e.Column.Name == "TaxAmount")
            {
                if (e.Value == null || e.Value.ToString().Equals("0"))
                {
                    e.DisplayText = "";
                }
            }
            if (e.Column.Name == "PercentageTax" || e.Column.Name == "TaxAmount" || e.Column.Name == "Tax" || e.Column.Name == "ItemPrice")
            {
                if (((IList<InvoiceItemVO>)gvInvoice.DataSource)[e.ListSourceRowIndex].Item == null)
                {
                    e.DisplayText = "";
                }
            }
        }

        /// <summary>
        /// Moves focus one row up; nothing happens when no row has focus.
        /// </summary>
        private void btnRowUp_Click(object sender, EventArgs e)
        {
            if (gvInvoice.FocusedRowHandle < 0)
            {
                return;
            }
            gvInvoice.FocusedRowHandle = gvInvoice.FocusedRowHandle - 1;
        }

        /// <summary>
        /// Moves focus one row down; nothing happens when no row has focus.
        /// </summary>
        private void btnRowDown_Click(object sender, EventArgs e)
        {
            if (gvInvoice.FocusedRowHandle < 0)
            {
                return;
            }
            gvInvoice.FocusedRowHandle = gvInvoice.FocusedRowHandle + 1;
        }

        private void btnQuantity_Click(object sender, EventArgs e)
        {
            moveToQuantity();
        }

        /// <summary>
        /// Zeroes the focused line's price and focuses the Price column, sending keypad input to
        /// the grid. Unlike moveToPrice, it uses the focused row as it is, even a blank one.
        /// </summary>
        private void btnPriceSelection_Click(object sender, EventArgs e)
        {
            ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].ItemPrice =0;
            gvInvoice.UpdateCurrentRow();
            gvInvoice.FocusedColumn = gvInvoice.Columns["ItemPrice"];
            isSearchControlLastFocus = false;
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            AppHelper.KeyboardOSK();
        }

        /// <summary>
        /// An unsaved invoice that has items cannot be closed when its property enforces saving.
        /// The layout is saved and the carried property cleared even when closing is cancelled.
        /// </summary>
        private void frmPointOfSale_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_invoice.Id == Guid.Empty)
                {
                    if (_invoice.InvoiceItems.Count(o => o.Item != null) > 0 && _invoice.InvoiceProperty.EnforceSaving)
                    {
                        e.Cancel = true;
                    }
                }
                _invoiceProperty = null;
                AppHelper.SaveLayoutToXml(layoutControl1, Name);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// When focus leaves the Code column after keypad digits, the item is inserted at the
        /// focused row. Example: pressing 1 then 2 in a Code cell gives _itemCode "12", and moving
        /// to Quantity inserts item "12".
        /// </summary>
        private void gvInvoice_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn==null ||  e.FocusedColumn.Name == "Code" )
            {
                return;
            }
            if (string.IsNullOrEmpty(_itemCode))
            {
                return;
            }

            AppHelper.Code = _itemCode;
            _itemCode = "";
            itemInsert(gvInvoice.FocusedRowHandle);
        }

        /// <summary>
        /// When the grid loses focus with a pending cell value, that value becomes the search code
        /// and keypad input goes back to the grid.
        /// </summary>
        private void gvInvoice_LostFocus(object sender, EventArgs e)
        {
            if (gvInvoice.EditingValue != null)
            {
                gvInvoice.ShowEditor();
                AppHelper.Code = gvInvoice.EditingValue?.ToString();
                isSearchControlLastFocus = false;
            }
        }

        /// <summary>
        /// After leaving the search box, keypad input goes to the search box.
        /// </summary>
        private void searchControl_Leave(object sender, EventArgs e)
        {
            isSearchControlLastFocus = true;
        }

        /// <summary>
        /// A Code cell cannot be edited once its line has an item. The single &amp; makes the row
        /// lookup run for every column. The shared helper may also cancel the editor.
        /// </summary>
        private void gvInvoice_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvInvoice.FocusedColumn.Name == "Code" & ((IList<InvoiceItemVO>)gvInvoice.DataSource)[gvInvoice.FocusedRowHandle].Item != null)
            {
                e.Cancel = true;
            }
            InvoiceHelper.gvInvoice_ShowingEditor(ref gvInvoice, e, _invoice, _fdm);
        }

        /// <summary>
        /// Double-clicking the status bar opens the invoice's voucher, when there is one.
        /// </summary>
        private void labelStatus_DoubleClick(object sender, EventArgs e)
        {
            if (_invoice.Voucher != null)
                ShowFormDialog<Common.frmVoucherShow>(_invoice.Voucher.Id);
        }

        /// <summary>
        /// Stores the property, invoice id and order type that the Load handler reads, then opens
        /// the form. The default empty id means a new invoice.
        /// </summary>
        public void ShowForm(InvoicePropertiesVO invoiceProperty = null, Guid invoiceId = new Guid(), bool isDialog = false, OrderVO.OrderTypes? orderType = null)
        {
            _invoiceProperty = invoiceProperty;
            _invoiceId = invoiceId;
            _orderType = orderType;
            OpenForm(this, isDialog);
        }

        /// <summary>
        /// Clicking a lookup or date column closes any open editor and switches the grid from
        /// click-to-edit to the Default editor mode. The new mode then stays for every column.
        /// </summary>
        private void gcInvoice_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gvInvoice.CalcHitInfo(e.Location);
            if (hitInfo.Column == null) return;

            if(hitInfo.Column.Name == "SubscriptionFromDate" || hitInfo.Column.Name == "SubscriptionToDate" || hitInfo.Column.Name == "CostCenter" || hitInfo.Column.Name == "Unit" ||
                hitInfo.Column.Name == "Store" || hitInfo.Column.Name == "ItemExpiryDateOut")
            {
                gvInvoice.CloseEditor();
                gvInvoice.OptionsBehavior.EditorShowMode = EditorShowMode.Default;
            }

        }

        /// <summary>
        /// Keeps the time field of a new invoice at the current time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            dtInvoiceTime.Value = DateTime.Now;
        }

        /// <summary>
        /// Works only on unsaved invoices. With no item lines, it fetches a held invoice and loads
        /// it without replacing its property. With item lines, it saves the current invoice as held
        /// and starts a new one of the same type. Failures go through the same fraction-settlement
        /// handling as a normal save.
        /// </summary>
        private void btnOnHold_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                if (_invoice.Id != Guid.Empty) return;
                if (_invoice.InvoiceItems.Where(o => o.Item != null).ToList().Count==0 || _invoice.InvoiceItems.Count==0)
                {
                    if(InvoiceHelper.GetInvoiceOnHold(ref _invoice))
                        beginEdit_OnHold();
                }
                else if (_invoice.InvoiceItems.Where(o => o.Item != null).ToList().Count > 0)
                {
                    endEditInvoice();
                    _invoice.InvoiceOnHold = true;
                    msg = _fdm.Persist(_invoice);
                    AppHelper.ShowMessage(this, msg);
                    _invoiceProperty = _invoice.InvoiceProperty;
                    setNewInvoice();
                }
            }
            catch (Exception exception)
            {
                InvoiceFractionSettlementSave(exception);
            }
        }
    }
    #endregion
}
