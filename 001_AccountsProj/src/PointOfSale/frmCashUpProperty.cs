/*
 * Edits one cash-up property record in a two-tab dialog. On load, beginEdit either fetches an
 * existing record by the Guid left in the inherited currentObj or asks CashUpPropertyFDM for a new
 * one, then copies its fields into the controls. Lookup handlers write the chosen user, branch or
 * account straight into the shared _cashUpProperty, while text and check-box values go back only
 * when Save runs EndEdit. EndEdit copies the controls back, unlinks references whose box was
 * emptied, persists through the FDM, drops the "frmCashUp" XML entry, shows the returned message
 * and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using AppServer.AppCode;
using Data.VO.Store;
using Data;
using System.Drawing;
using WinControls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using Data.VO.Commons;
using AppServer.BaseForm;
using FDM.Store;
using Data.VO.Accounts.Cashup;
using AppServer.Commons;
using Data.VO.Accounts;
using FDM.Accounts.Cashup;

namespace AccountsProj.PointOfSale
{
    /// <summary>
    /// Dialog for one CashUpPropertyVO, holding the record in _cashUpProperty from load until save.
    /// </summary>
    public class frmCashUpProperty : AppServer.BaseForm.AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinSelectionTextbox stbCashier;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinToolStripItm tsfrmCashUpProperty;
        private WinControls.WinSelectionTextbox stbAccountCash;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinSelectionTextbox stbAccountShortage;
        private WinControls.WinSelectionTextbox stbAccountSurplus;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage TabPageInfo;
        private WinControls.WinCheckBox cbShowPaymentVouchers;
        private WinControls.WinCheckBox cbShowReceiptVouchers;
        private WinControls.WinSelectionTextbox cbAccountPaymentCashBox;
        private WinControls.WinSelectionTextbox cbAccountReceiptCashBox;
        private WinControls.WinCheckBox cbShowInvoices;
        private DevExpress.XtraTab.XtraTabPage TabAfterSaving;
        private WinControls.WinCheckBox cbPrintCashUpAfterSave;
        private WinControls.WinCheckBox cbEmailAfterSave;
        private WinControls.WinCheckBox cbPrintItemsAfterSave;
        private WinControls.WinCheckBox cbIncludePrintItems;
        private WinControls.WinCheckBox cbCashUpToDateTime;
        private WinControls.WinSelectionTextbox stbSaleReturnCashBox;
        private WinControls.WinCheckBox cbShowSaleReturn;
        private WinControls.WinCheckBox cbFullScreen;

        /// <summary>
        /// Record being edited; it starts as an empty VO so lookup handlers have a target before
        /// load, and beginEdit replaces it.
        /// </summary>
        CashUpPropertyVO _cashUpProperty = new CashUpPropertyVO();
        /// <summary>
        /// Data-access object used to fetch, create and persist the record and to turn the picture
        /// into bytes.
        /// </summary>
        CashUpPropertyFDM _fdm = new CashUpPropertyFDM();
        /// <summary>
        /// Holds the text Persist returns, shown to the user after saving.
        /// </summary>
        String msg = "";
        #region "Default"

        public frmCashUpProperty()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception from fetching or filling the controls is shown rather than rethrown, so
        /// the form still opens.
        /// </summary>
        private void frmCashUpProperty_Load(object sender, EventArgs e)
        {
            try
            {
                beginEdit();
                tabsLoading();
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(ex);
            }
        }
        /// <summary>
        /// Tab captions switch to Arabic only in right-to-left mode; otherwise the designer's
        /// English captions stay.
        /// </summary>
        private void tabsLoading()
        {
            if (AppHelper.RightToLeft)
            {
                TabPageInfo.Text = "عام";
                TabAfterSaving.Text = "بعد الحفظ";
            }
        }

        /// <summary>
        /// Dispatches on the toolbar item's Name, so these strings must match the toolbar item
        /// names; any other item is ignored.
        /// </summary>
        private void tsfrmCashUpProperty_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                // Closes the form when a record is present; when _cashUpProperty is null the
                // return leaves the form open.
                case "btnDelete":
                    if (_cashUpProperty == null) return;
                    this.Close();
                    break;
                case "btnPrint":
                    currentObj = _cashUpProperty;
                    break;

            }
        }
        #endregion
        #region "Begin and End Edit"
        /// <summary>
        /// A non-null currentObj must hold a boxed Guid, or the cast throws and the Load handler
        /// shows it. It is cleared after use, so a second call takes the new-record path and sets
        /// _isNew.
        /// </summary>
        void beginEdit()
        {
            if (currentObj != null)
            {
                _cashUpProperty = _fdm.GetBy((Guid)currentObj);
                currentObj = null;
            }
            else
            {
                _cashUpProperty = _fdm.GetNew();
                _isNew = true;
            }

            tbCode.Text = _cashUpProperty.Code;
            tbEnglishName.Text = _cashUpProperty.EnglishName;
            tbLocalName.Text = _cashUpProperty.LocalName;
            tbNote.Text = _cashUpProperty.Note;
            cbPrintCashUpAfterSave.Checked = _cashUpProperty.PrintCashUpAfterSave;
            cbPrintItemsAfterSave.Checked = _cashUpProperty.PrintItemsAfterSave;
            cbEmailAfterSave.Checked = _cashUpProperty.EmailAfterSave;
            cbShowPaymentVouchers.Checked = _cashUpProperty.ShowPaymentVouchers;
            cbShowReceiptVouchers.Checked = _cashUpProperty.ShowReceiptVouchers;
            cbShowInvoices.Checked = _cashUpProperty.ShowInvoices;
            cbIncludePrintItems.Checked = _cashUpProperty.IncludePrintItems;
            cbCashUpToDateTime.Checked = _cashUpProperty.CashUpToDateTime;
            cbShowSaleReturn.Checked = _cashUpProperty.ShowSaleReturn;
            cbFullScreen.Checked = _cashUpProperty.FullScreen;
            stbCashier.Text = _cashUpProperty.Cashier != null ? _cashUpProperty.Cashier.Name : "";
            stbBranch.Text = _cashUpProperty.Branch != null ? _cashUpProperty.Branch.Name : "";
            stbAccountCash.Text = _cashUpProperty.AccountCash != null ? _cashUpProperty.AccountCash.Name : "";
            stbAccountShortage.Text = _cashUpProperty.AccountShortage != null ? _cashUpProperty.AccountShortage.Name : "";
            stbAccountSurplus.Text = _cashUpProperty.AccountSurplus != null ? _cashUpProperty.AccountSurplus.Name : "";
            cbAccountPaymentCashBox.Text = _cashUpProperty.AccountPaymentCashBox?.Name;
            cbAccountReceiptCashBox.Text = _cashUpProperty.AccountReceiptCashBox?.Name;
            stbSaleReturnCashBox.Text = _cashUpProperty.SaleReturnCashBox?.Name;
            // The MemoryStream is not disposed because GDI+ needs the stream open for as long as
            // the image built by Image.FromStream is in use.
            if (_cashUpProperty.ImageIco != null)
            {
                MemoryStream ms = new MemoryStream(_cashUpProperty.ImageIco);
                pictureEdit.Image = Image.FromStream(ms);
            }

        }
        /// <summary>
        /// Any failure in copying or persisting is shown, and the form stays open with the user's
        /// input, so Save can be tried again.
        /// </summary>
        void EndEdit()
        {
            try
            {

                _cashUpProperty.Code = tbCode.Text;
                _cashUpProperty.EnglishName = tbEnglishName.Text;
                _cashUpProperty.LocalName = tbLocalName.Text;
                _cashUpProperty.Note = tbNote.Text;
                _cashUpProperty.PrintCashUpAfterSave = cbPrintCashUpAfterSave.Checked;
                _cashUpProperty.PrintItemsAfterSave = cbPrintItemsAfterSave.Checked;
                _cashUpProperty.EmailAfterSave = cbEmailAfterSave.Checked;
                _cashUpProperty.ShowPaymentVouchers = cbShowPaymentVouchers.Checked;
                _cashUpProperty.ShowReceiptVouchers = cbShowReceiptVouchers.Checked;
                _cashUpProperty.ShowInvoices = cbShowInvoices.Checked;
                _cashUpProperty.IncludePrintItems = cbIncludePrintItems.Checked;
                _cashUpProperty.CashUpToDateTime = cbCashUpToDateTime.Checked;
                _cashUpProperty.ShowSaleReturn = cbShowSaleReturn.Checked;
                _cashUpProperty.FullScreen = cbFullScreen.Checked;
                // The selection boxes hold only display text, and the VO reference changes only
                // through a lookup. Clearing the text is therefore the way to unlink these four.
                // For example, an emptied Branch box saves Branch as null, while an emptied
                // Cashier box keeps the previously chosen cashier.
                if (string.IsNullOrEmpty(cbAccountPaymentCashBox.Text))
                    _cashUpProperty.AccountPaymentCashBox = null;
                if (string.IsNullOrEmpty(cbAccountReceiptCashBox.Text))
                    _cashUpProperty.AccountReceiptCashBox = null;
                if (string.IsNullOrEmpty(stbSaleReturnCashBox.Text))
                    _cashUpProperty.SaleReturnCashBox = null;
                if (string.IsNullOrEmpty(stbBranch.Text))
                    _cashUpProperty.Branch = null;

                // Persist returns the message text that is shown next; the form closes only after
                // it returns without throwing.
                msg = _fdm.Persist(_cashUpProperty);
                AppHelper.DeleteFromXml("frmCashUp");
                AppHelper.ShowMessage(this, msg);
                this.Close();


            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion
        #region "Legder Select"
        /// <summary>
        /// The lookup dialog returns its choice through the static AppHelper.Obj. The type check
        /// leaves the cashier unchanged when nothing or a non-user comes back.
        /// </summary>
        private void stbCashier_SelectClick(object sender, EventArgs e)
        {

            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.User);
            frm.ShowDialog();
            if (!(AppHelper.Obj is UserVO)) return;

            stbCashier.Text = (AppHelper.Obj as UserVO).Name;
            _cashUpProperty.Cashier = AppHelper.Obj as UserVO;

        }
        #endregion
        #region "Acount Select"

        /// <summary>
        /// The current box text goes into AppHelper.Code before the account lookup opens. A
        /// cancelled or non-account result leaves AccountCash untouched.
        /// </summary>
        private void stbAccountCash_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbAccountCash.Text;
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Account);
            frm.ShowDialog();
            if (!(AppHelper.Obj is AccountVO)) return;
            _cashUpProperty.AccountCash = AppHelper.Obj as AccountVO;
            stbAccountCash.Text = _cashUpProperty.AccountCash.Name;
        }
        /// <summary>
        /// Same pattern as the cash account, for the shortage account.
        /// </summary>
        private void stbAccountShortage_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbAccountShortage.Text;
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Account);
            frm.ShowDialog();
            if (!(AppHelper.Obj is AccountVO)) return;
            _cashUpProperty.AccountShortage = AppHelper.Obj as AccountVO;
            stbAccountShortage.Text = _cashUpProperty.AccountShortage.Name;
        }
        /// <summary>
        /// Same pattern as the cash account, for the surplus account.
        /// </summary>
        private void stbAccountSurplus_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbAccountSurplus.Text;
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Account);
            frm.ShowDialog();
            if (!(AppHelper.Obj is AccountVO)) return;
            _cashUpProperty.AccountSurplus = AppHelper.Obj as AccountVO;
            stbAccountSurplus.Text = _cashUpProperty.AccountSurplus.Name;
        }

        /// <summary>
        /// Unlike the account handlers, this checks AppHelper.Obj only for null before casting it
        /// to BranchVO.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbBranch.Text;
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Branch);
            frm.ShowDialog();
            if (AppHelper.Obj == null) return;
            _cashUpProperty.Branch = AppHelper.Obj as BranchVO;
            stbBranch.Text = _cashUpProperty.Branch.Name;
        }
        #endregion

        /// <summary>
        /// Double-click opens the picture editor's load-image dialog; a chosen file reaches the
        /// record through EditValueChanged.
        /// </summary>
        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            pictureEdit.LoadImage();
        }

        /// <summary>
        /// Re-encodes the picture on every change, so ImageIco always holds the bytes of the image
        /// shown when Persist runs.
        /// </summary>
        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            _cashUpProperty.ImageIco = _fdm.ConvertImageIcoToArray(pictureEdit.Image);
        }

        /// <summary>
        /// ShowEntitySelect returns the picked object, or null when nothing is chosen; a
        /// non-account result is ignored, as it is in the two handlers below.
        /// </summary>
        private void cbAccountReceiptCashBox_SelectClick(object sender, EventArgs e)
        {
            var objectSelect = cbAccountReceiptCashBox.ShowEntitySelect(frmServerSelect.Kinds.Account);
            if (objectSelect != null)
            {
                var SelectedAccount = objectSelect as AccountVO;
                if (SelectedAccount != null)
                {
                    cbAccountReceiptCashBox.Text = SelectedAccount.Name;
                    _cashUpProperty.AccountReceiptCashBox = SelectedAccount;
                }
            }
        }
        /// <summary>
        /// Same as the receipt cash box, for the payment cash box.
        /// </summary>
        private void cbAccountPaymentCashBox_SelectClick(object sender, EventArgs e)
        {
            var objectSelect = cbAccountPaymentCashBox.ShowEntitySelect(frmServerSelect.Kinds.Account);
            if (objectSelect != null)
            {
                var SelectedAccount = objectSelect as AccountVO;
                if (SelectedAccount != null)
                {
                    cbAccountPaymentCashBox.Text = SelectedAccount.Name;
                    _cashUpProperty.AccountPaymentCashBox = SelectedAccount;
                }
            }
        }

        /// <summary>
        /// Same as the receipt cash box, for the sale-return cash box.
        /// </summary>
        private void stbSaleReturnCashBox_SelectClick(object sender, EventArgs e)
        {
            var objectSelect = stbSaleReturnCashBox.ShowEntitySelect(frmServerSelect.Kinds.Account);
            if (objectSelect != null)
            {
                var SelectedAccount = objectSelect as AccountVO;
                if (SelectedAccount != null)
                {
                    stbSaleReturnCashBox.Text = SelectedAccount.Name;
                    _cashUpProperty.SaleReturnCashBox = SelectedAccount;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container of components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires the Load, toolbar ItemClicked, SelectClick, picture
        /// DoubleClick and EditValueChanged handlers above; a handler whose wiring line is missing
        /// never runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCashUpProperty));
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.stbCashier = new WinControls.WinSelectionTextbox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tsfrmCashUpProperty = new WinControls.WinToolStripItm(this.components);
            this.stbAccountCash = new WinControls.WinSelectionTextbox();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.stbAccountShortage = new WinControls.WinSelectionTextbox();
            this.stbAccountSurplus = new WinControls.WinSelectionTextbox();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.cbCashUpToDateTime = new WinControls.WinCheckBox();
            this.cbIncludePrintItems = new WinControls.WinCheckBox();
            this.cbShowInvoices = new WinControls.WinCheckBox();
            this.cbShowPaymentVouchers = new WinControls.WinCheckBox();
            this.cbShowReceiptVouchers = new WinControls.WinCheckBox();
            this.cbAccountPaymentCashBox = new WinControls.WinSelectionTextbox();
            this.cbAccountReceiptCashBox = new WinControls.WinSelectionTextbox();
            this.TabAfterSaving = new DevExpress.XtraTab.XtraTabPage();
            this.cbPrintCashUpAfterSave = new WinControls.WinCheckBox();
            this.cbEmailAfterSave = new WinControls.WinCheckBox();
            this.cbPrintItemsAfterSave = new WinControls.WinCheckBox();
            this.stbSaleReturnCashBox = new WinControls.WinSelectionTextbox();
            this.cbShowSaleReturn = new WinControls.WinCheckBox();
            this.cbFullScreen = new WinControls.WinCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.TabPageInfo.SuspendLayout();
            this.TabAfterSaving.SuspendLayout();
            this.SuspendLayout();
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(116, 85);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(165, 21);
            this.stbBranch.TabIndex = 19;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbCashier
            // 
            this.stbCashier.DecmailRound = 2;
            this.stbCashier.DelayedTextChangedTimeout = 0;
            this.stbCashier.IsDecmailRound = false;
            this.stbCashier.Label = "Cashier";
            this.stbCashier.LabelArabic = "البائع";
            this.stbCashier.Location = new System.Drawing.Point(387, 33);
            this.stbCashier.Name = "stbCashier";
            this.stbCashier.Size = new System.Drawing.Size(165, 21);
            this.stbCashier.TabIndex = 20;
            this.stbCashier.SelectClick += new System.EventHandler(this.stbCashier_SelectClick);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(116, 33);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 15;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(116, 59);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 21);
            this.tbLocalName.TabIndex = 17;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(387, 59);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 21);
            this.tbEnglishName.TabIndex = 18;
            // 
            // tsfrmCashUpProperty
            // 
            this.tsfrmCashUpProperty.Location = new System.Drawing.Point(0, 0);
            this.tsfrmCashUpProperty.Name = "tsfrmCashUpProperty";
            this.tsfrmCashUpProperty.Size = new System.Drawing.Size(700, 38);
            this.tsfrmCashUpProperty.TabIndex = 16;
            this.tsfrmCashUpProperty.tb_KeyDown = null;
            this.tsfrmCashUpProperty.Text = "winToolStripItm1";
            this.tsfrmCashUpProperty.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsfrmCashUpProperty_ItemClicked);
            // 
            // stbAccountCash
            // 
            this.stbAccountCash.DecmailRound = 2;
            this.stbAccountCash.DelayedTextChangedTimeout = 0;
            this.stbAccountCash.IsDecmailRound = false;
            this.stbAccountCash.Label = "Account Cash";
            this.stbAccountCash.LabelArabic = "حساب الصندوق";
            this.stbAccountCash.Location = new System.Drawing.Point(387, 85);
            this.stbAccountCash.Name = "stbAccountCash";
            this.stbAccountCash.Size = new System.Drawing.Size(165, 21);
            this.stbAccountCash.TabIndex = 19;
            this.stbAccountCash.SelectClick += new System.EventHandler(this.stbAccountCash_SelectClick);
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(116, 276);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(436, 21);
            this.tbNote.TabIndex = 18;
            // 
            // stbAccountShortage
            // 
            this.stbAccountShortage.DecmailRound = 2;
            this.stbAccountShortage.DelayedTextChangedTimeout = 0;
            this.stbAccountShortage.IsDecmailRound = false;
            this.stbAccountShortage.Label = "Account Shortage";
            this.stbAccountShortage.LabelArabic = "حساب النقص";
            this.stbAccountShortage.Location = new System.Drawing.Point(116, 111);
            this.stbAccountShortage.Name = "stbAccountShortage";
            this.stbAccountShortage.Size = new System.Drawing.Size(165, 21);
            this.stbAccountShortage.TabIndex = 19;
            this.stbAccountShortage.SelectClick += new System.EventHandler(this.stbAccountShortage_SelectClick);
            // 
            // stbAccountSurplus
            // 
            this.stbAccountSurplus.DecmailRound = 2;
            this.stbAccountSurplus.DelayedTextChangedTimeout = 0;
            this.stbAccountSurplus.IsDecmailRound = false;
            this.stbAccountSurplus.Label = "Account Surplus";
            this.stbAccountSurplus.LabelArabic = "حساب الفائض";
            this.stbAccountSurplus.Location = new System.Drawing.Point(387, 111);
            this.stbAccountSurplus.Name = "stbAccountSurplus";
            this.stbAccountSurplus.Size = new System.Drawing.Size(165, 21);
            this.stbAccountSurplus.TabIndex = 19;
            this.stbAccountSurplus.SelectClick += new System.EventHandler(this.stbAccountSurplus_SelectClick);
            // 
            // pictureEdit
            // 
            this.pictureEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureEdit.Location = new System.Drawing.Point(116, 302);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.AllowZoom = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(56, 47);
            this.pictureEdit.TabIndex = 327;
            this.pictureEdit.EditValueChanged += new System.EventHandler(this.pictureEdit_EditValueChanged);
            this.pictureEdit.DoubleClick += new System.EventHandler(this.pictureEdit_DoubleClick);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 38);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.TabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(700, 381);
            this.xtraTabControl1.TabIndex = 349;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.TabPageInfo,
            this.TabAfterSaving});
            // 
            // TabPageInfo
            // 
            this.TabPageInfo.Controls.Add(this.cbShowSaleReturn);
            this.TabPageInfo.Controls.Add(this.cbFullScreen);
            this.TabPageInfo.Controls.Add(this.cbCashUpToDateTime);
            this.TabPageInfo.Controls.Add(this.cbIncludePrintItems);
            this.TabPageInfo.Controls.Add(this.tbNote);
            this.TabPageInfo.Controls.Add(this.cbShowInvoices);
            this.TabPageInfo.Controls.Add(this.cbShowPaymentVouchers);
            this.TabPageInfo.Controls.Add(this.cbShowReceiptVouchers);
            this.TabPageInfo.Controls.Add(this.cbAccountPaymentCashBox);
            this.TabPageInfo.Controls.Add(this.tbEnglishName);
            this.TabPageInfo.Controls.Add(this.stbSaleReturnCashBox);
            this.TabPageInfo.Controls.Add(this.pictureEdit);
            this.TabPageInfo.Controls.Add(this.cbAccountReceiptCashBox);
            this.TabPageInfo.Controls.Add(this.tbLocalName);
            this.TabPageInfo.Controls.Add(this.stbAccountSurplus);
            this.TabPageInfo.Controls.Add(this.stbAccountShortage);
            this.TabPageInfo.Controls.Add(this.tbCode);
            this.TabPageInfo.Controls.Add(this.stbAccountCash);
            this.TabPageInfo.Controls.Add(this.stbBranch);
            this.TabPageInfo.Controls.Add(this.stbCashier);
            this.TabPageInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabPageInfo.ImageOptions.Image")));
            this.TabPageInfo.Name = "TabPageInfo";
            this.TabPageInfo.Size = new System.Drawing.Size(698, 353);
            this.TabPageInfo.Text = "Info";
            // 
            // cbCashUpToDateTime
            // 
            this.cbCashUpToDateTime.AutoSize = true;
            this.cbCashUpToDateTime.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbCashUpToDateTime.IsLabelTop = false;
            this.cbCashUpToDateTime.Label = "CashUp To Date&Time";
            this.cbCashUpToDateTime.LabelArabic = "إغلاق الى تاريخ و وقت";
            this.cbCashUpToDateTime.Location = new System.Drawing.Point(121, 235);
            this.cbCashUpToDateTime.Name = "cbCashUpToDateTime";
            this.cbCashUpToDateTime.Size = new System.Drawing.Size(15, 14);
            this.cbCashUpToDateTime.TabIndex = 362;
            this.cbCashUpToDateTime.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbCashUpToDateTime.UseVisualStyleBackColor = true;
            // 
            // cbIncludePrintItems
            // 
            this.cbIncludePrintItems.AutoSize = true;
            this.cbIncludePrintItems.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIncludePrintItems.IsLabelTop = false;
            this.cbIncludePrintItems.Label = "In.Print Items";
            this.cbIncludePrintItems.LabelArabic = "إدراج طباعة المواد";
            this.cbIncludePrintItems.Location = new System.Drawing.Point(121, 215);
            this.cbIncludePrintItems.Name = "cbIncludePrintItems";
            this.cbIncludePrintItems.Size = new System.Drawing.Size(15, 14);
            this.cbIncludePrintItems.TabIndex = 362;
            this.cbIncludePrintItems.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIncludePrintItems.UseVisualStyleBackColor = true;
            // 
            // cbShowInvoices
            // 
            this.cbShowInvoices.AutoSize = true;
            this.cbShowInvoices.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowInvoices.IsLabelTop = false;
            this.cbShowInvoices.Label = "Show Invoices";
            this.cbShowInvoices.LabelArabic = "إضهار الفواتير";
            this.cbShowInvoices.Location = new System.Drawing.Point(387, 195);
            this.cbShowInvoices.Name = "cbShowInvoices";
            this.cbShowInvoices.Size = new System.Drawing.Size(15, 14);
            this.cbShowInvoices.TabIndex = 337;
            this.cbShowInvoices.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowInvoices.UseVisualStyleBackColor = true;
            // 
            // cbShowPaymentVouchers
            // 
            this.cbShowPaymentVouchers.AutoSize = true;
            this.cbShowPaymentVouchers.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowPaymentVouchers.IsLabelTop = false;
            this.cbShowPaymentVouchers.Label = "Payment Vouchers";
            this.cbShowPaymentVouchers.LabelArabic = "سندات الصرف";
            this.cbShowPaymentVouchers.Location = new System.Drawing.Point(121, 195);
            this.cbShowPaymentVouchers.Name = "cbShowPaymentVouchers";
            this.cbShowPaymentVouchers.Size = new System.Drawing.Size(15, 14);
            this.cbShowPaymentVouchers.TabIndex = 337;
            this.cbShowPaymentVouchers.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowPaymentVouchers.UseVisualStyleBackColor = true;
            // 
            // cbShowReceiptVouchers
            // 
            this.cbShowReceiptVouchers.AutoSize = true;
            this.cbShowReceiptVouchers.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowReceiptVouchers.IsLabelTop = false;
            this.cbShowReceiptVouchers.Label = "Receipt Vouchers";
            this.cbShowReceiptVouchers.LabelArabic = "سندات القبض";
            this.cbShowReceiptVouchers.Location = new System.Drawing.Point(387, 215);
            this.cbShowReceiptVouchers.Name = "cbShowReceiptVouchers";
            this.cbShowReceiptVouchers.Size = new System.Drawing.Size(15, 14);
            this.cbShowReceiptVouchers.TabIndex = 337;
            this.cbShowReceiptVouchers.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowReceiptVouchers.UseVisualStyleBackColor = true;
            // 
            // cbAccountPaymentCashBox
            // 
            this.cbAccountPaymentCashBox.DecmailRound = 2;
            this.cbAccountPaymentCashBox.DelayedTextChangedTimeout = 0;
            this.cbAccountPaymentCashBox.IsDecmailRound = false;
            this.cbAccountPaymentCashBox.Label = "Payment CashBox";
            this.cbAccountPaymentCashBox.LabelArabic = "حساب الدفع";
            this.cbAccountPaymentCashBox.Location = new System.Drawing.Point(387, 138);
            this.cbAccountPaymentCashBox.Name = "cbAccountPaymentCashBox";
            this.cbAccountPaymentCashBox.Size = new System.Drawing.Size(165, 21);
            this.cbAccountPaymentCashBox.TabIndex = 19;
            this.cbAccountPaymentCashBox.SelectClick += new System.EventHandler(this.cbAccountPaymentCashBox_SelectClick);
            // 
            // cbAccountReceiptCashBox
            // 
            this.cbAccountReceiptCashBox.DecmailRound = 2;
            this.cbAccountReceiptCashBox.DelayedTextChangedTimeout = 0;
            this.cbAccountReceiptCashBox.IsDecmailRound = false;
            this.cbAccountReceiptCashBox.Label = "Receipt CashBox";
            this.cbAccountReceiptCashBox.LabelArabic = "حساب الاستلام";
            this.cbAccountReceiptCashBox.Location = new System.Drawing.Point(116, 138);
            this.cbAccountReceiptCashBox.Name = "cbAccountReceiptCashBox";
            this.cbAccountReceiptCashBox.Size = new System.Drawing.Size(165, 21);
            this.cbAccountReceiptCashBox.TabIndex = 19;
            this.cbAccountReceiptCashBox.SelectClick += new System.EventHandler(this.cbAccountReceiptCashBox_SelectClick);
            // 
            // TabAfterSaving
            // 
            this.TabAfterSaving.Controls.Add(this.cbPrintCashUpAfterSave);
            this.TabAfterSaving.Controls.Add(this.cbEmailAfterSave);
            this.TabAfterSaving.Controls.Add(this.cbPrintItemsAfterSave);
            this.TabAfterSaving.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("TabAfterSaving.ImageOptions.Image")));
            this.TabAfterSaving.Name = "TabAfterSaving";
            this.TabAfterSaving.Size = new System.Drawing.Size(698, 330);
            this.TabAfterSaving.Text = "After Saving";
            // 
            // cbPrintCashUpAfterSave
            // 
            this.cbPrintCashUpAfterSave.AutoSize = true;
            this.cbPrintCashUpAfterSave.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPrintCashUpAfterSave.IsLabelTop = false;
            this.cbPrintCashUpAfterSave.Label = "Print CashUp";
            this.cbPrintCashUpAfterSave.LabelArabic = "طباعة اليومية";
            this.cbPrintCashUpAfterSave.Location = new System.Drawing.Point(386, 10);
            this.cbPrintCashUpAfterSave.Name = "cbPrintCashUpAfterSave";
            this.cbPrintCashUpAfterSave.Size = new System.Drawing.Size(15, 14);
            this.cbPrintCashUpAfterSave.TabIndex = 338;
            this.cbPrintCashUpAfterSave.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPrintCashUpAfterSave.UseVisualStyleBackColor = true;
            // 
            // cbEmailAfterSave
            // 
            this.cbEmailAfterSave.AutoSize = true;
            this.cbEmailAfterSave.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbEmailAfterSave.IsLabelTop = false;
            this.cbEmailAfterSave.Label = "Email Users";
            this.cbEmailAfterSave.LabelArabic = "إرسال بريد الكتروني";
            this.cbEmailAfterSave.Location = new System.Drawing.Point(120, 40);
            this.cbEmailAfterSave.Name = "cbEmailAfterSave";
            this.cbEmailAfterSave.Size = new System.Drawing.Size(15, 14);
            this.cbEmailAfterSave.TabIndex = 339;
            this.cbEmailAfterSave.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbEmailAfterSave.UseVisualStyleBackColor = true;
            // 
            // cbPrintItemsAfterSave
            // 
            this.cbPrintItemsAfterSave.AutoSize = true;
            this.cbPrintItemsAfterSave.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPrintItemsAfterSave.IsLabelTop = false;
            this.cbPrintItemsAfterSave.Label = "Print Items";
            this.cbPrintItemsAfterSave.LabelArabic = "طباعة المواد";
            this.cbPrintItemsAfterSave.Location = new System.Drawing.Point(120, 17);
            this.cbPrintItemsAfterSave.Name = "cbPrintItemsAfterSave";
            this.cbPrintItemsAfterSave.Size = new System.Drawing.Size(15, 14);
            this.cbPrintItemsAfterSave.TabIndex = 340;
            this.cbPrintItemsAfterSave.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbPrintItemsAfterSave.UseVisualStyleBackColor = true;
            // 
            // stbSaleReturnCashBox
            // 
            this.stbSaleReturnCashBox.DecmailRound = 2;
            this.stbSaleReturnCashBox.DelayedTextChangedTimeout = 0;
            this.stbSaleReturnCashBox.IsDecmailRound = false;
            this.stbSaleReturnCashBox.Label = "SaleReturn CashBox";
            this.stbSaleReturnCashBox.LabelArabic = "حساب المرتجع";
            this.stbSaleReturnCashBox.Location = new System.Drawing.Point(116, 165);
            this.stbSaleReturnCashBox.Name = "stbSaleReturnCashBox";
            this.stbSaleReturnCashBox.Size = new System.Drawing.Size(165, 21);
            this.stbSaleReturnCashBox.TabIndex = 19;
            this.stbSaleReturnCashBox.SelectClick += new System.EventHandler(this.stbSaleReturnCashBox_SelectClick);
            // 
            // cbShowSaleReturn
            // 
            this.cbShowSaleReturn.AutoSize = true;
            this.cbShowSaleReturn.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowSaleReturn.IsLabelTop = false;
            this.cbShowSaleReturn.Label = "Show SaleReturn";
            this.cbShowSaleReturn.LabelArabic = "إضهار المرتجع";
            this.cbShowSaleReturn.Location = new System.Drawing.Point(387, 235);
            this.cbShowSaleReturn.Name = "cbShowSaleReturn";
            this.cbShowSaleReturn.Size = new System.Drawing.Size(15, 14);
            this.cbShowSaleReturn.TabIndex = 362;
            this.cbShowSaleReturn.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowSaleReturn.UseVisualStyleBackColor = true;
            // 
            // cbFullScreen
            // 
            this.cbFullScreen.AutoSize = true;
            this.cbFullScreen.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbFullScreen.IsLabelTop = false;
            this.cbFullScreen.Label = "Full Screen";
            this.cbFullScreen.LabelArabic = "شاشة كاملة";
            this.cbFullScreen.Location = new System.Drawing.Point(121, 255);
            this.cbFullScreen.Name = "cbFullScreen";
            this.cbFullScreen.Size = new System.Drawing.Size(15, 14);
            this.cbFullScreen.TabIndex = 362;
            this.cbFullScreen.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbFullScreen.UseVisualStyleBackColor = true;
            // 
            // frmCashUpProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 419);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsfrmCashUpProperty);
            this.Name = "frmCashUpProperty";
            this.Text = "CashUp Property";
            this.Load += new System.EventHandler(this.frmCashUpProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.TabPageInfo.ResumeLayout(false);
            this.TabPageInfo.PerformLayout();
            this.TabAfterSaving.ResumeLayout(false);
            this.TabAfterSaving.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
