/*
 * Edits one customer or supplier record in a form with two tabs. ShowForm stores the record id,
 * parent and kind, then opens the form. The Load handler calls BeginEdit, which loads that record
 * by id, or asks the data object for a new one when no record is found or given. BeginEdit copies
 * the record into the controls, and endEdit copies the controls back just before Persist saves it.
 * Toolbar clicks go through one handler that saves, deletes, moves through records of the same
 * kind or fills the record from an ID card reader, and each reload passes through BeginEdit again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FDM.Accounts;
using Data.VO.Accounts;
using Data;
using AppServer.Commons;
using Data.VO.Commons;
using FDM.Commons;
using AppServer.AppCode;
using AppServer.BaseForm;
using WinControls;

namespace AccountsProj.Accounts
{
    public class frmCustomerSimple : AppServer.BaseForm.AppFormBase
    {

        /// <summary>
        /// The record being edited. It is null before BeginEdit first runs and briefly after a new
        /// record is saved.
        /// </summary>
        CustomerSupplierVO _custSupp;
        FDM.Accounts.CustomerSupplierFDM _fdm = new FDM.Accounts.CustomerSupplierFDM();
        string msg = string.Empty;
        /// <summary>
        /// BeginEdit sets this when it had to create a record, and Persist reads it to decide
        /// whether to start another blank record after saving.
        /// </summary>
        bool isNew;
        /// <summary>
        /// The id passed to ShowForm; Guid.Empty means no existing record was asked for.
        /// </summary>
        Guid _customerId;
        /// <summary>
        /// The parent and kind from ShowForm, used each time BeginEdit has to create a new record.
        /// </summary>
        CustomerSupplierVO _parent;
        CustomerSupplierVO.Kinds _kind;

        private System.ComponentModel.IContainer components;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinToolStripItm tsCustSupp;
        private WinControls.WinTextBox tbEmail;
        private WinControls.WinTextBox tbCellPhone;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabInfo;
        private DevExpress.XtraTab.XtraTabPage tabDiscount;
        private WinControls.WinButtonEdit stbDiscount;
        private WinControls.WinTextBox tbDiscountCardNumber;
        private WinControls.WinDateTime dtDiscountCardExpiryDate;
        private WinControls.WinTextBox tbTaxNumber;
        private WinControls.WinTextBox tbWorkAdrees;
        private WinControls.DevExpressControls.DevDateEdit dtDateOfBirth;
        private WinControls.WinButtonEdit stbParent;

        public frmCustomerSimple()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowForm must set the id, parent and kind before the form loads, because BeginEdit reads
        /// them here.
        /// </summary>
        private void frmCustomerSimple_Load(object sender, EventArgs e)
        {
            try
            {
                tsItems();
                BeginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
            
        }

        private void tsItems()
        {
            tsCustSupp.AddCardReader();
        }

        /// <summary>
        /// Items are matched by their Name string; a name not listed here does nothing.
        /// </summary>
        private void tsCustSupp_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    {
                        this.Close();
                        break;
                    }
                case "btnCardReader":
                    {
                        importDataFromCard();
                        break;
                    }

                case "btnSave":
                    {
                        Persist();
                        break;
                    }
                case "btnDelete":
                    {
                        // With no loaded record there is nothing to delete, so the click is
                        // ignored.
                        if (_custSupp == null)
                            return;

                        try
                        {

                            // The message from Delete is shown and then the form closes; if Delete
                            // throws, the form stays open and shows the exception.
                            msg = _fdm.Delete(_custSupp);
                            AppHelper.ShowMessage(this, msg);
                            this.Close();
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                    }
                case "btnPrint":
                    {
                        // This only puts the current record in the shared static
                        // AppFormBase.currentObj; no printing happens in this handler.
                        AppFormBase.currentObj = _custSupp;
                        break;
                    }
                case "btnFirst":
                    {
                        if (_custSupp == null)
                            return;
                        // Moving between records stays within the current record's Kind; the
                        // result replaces _custSupp and BeginEdit refreshes the controls.
                        _custSupp = _fdm.GetFirst(_custSupp.Kind);
                        BeginEdit();
                        break;
                    }
                case "btnLast":
                    {
                        if (_custSupp == null)
                            return;
                        _custSupp = _fdm.GetLast(_custSupp.Kind);
                        BeginEdit();
                        break;
                    }
                case "btnNext":
                    {
                        if (_custSupp == null)
                            return;
                        // The neighbouring record is found from the current record's Number within
                        // its Kind.
                        var next = _fdm.GetNext(_custSupp.Number, _custSupp.Kind);
                        // At either end GetNext and GetPrevious can return null; the click then
                        // leaves the controls and the current record unchanged.
                        if (next == null)
                            return;
                        _custSupp = next;
                        BeginEdit();
                        break;
                    }
                case "btnPrevious":
                    {
                        if (_custSupp == null)
                            return;
                        var previous = _fdm.GetPrevious(_custSupp.Number, _custSupp.Kind);
                        if (previous == null)
                            return;
                        _custSupp = previous;
                        BeginEdit();
                        break;
                    }

                case "btnWhatsapp":
                    {
                        new AppServer.Commons.Messages.frmWhatsAppMessage().ShowWhatsAppForm(_custSupp.CellPhone);
                        break;
                    }

            }
        }
        /// <summary>
        /// Picks the record in this order: keep _custSupp if it is set, otherwise load by
        /// _customerId, otherwise create one. An id lookup that returns null also ends in creation.
        /// </summary>
        private void BeginEdit()
        {
            try
            {
                if (_customerId != Guid.Empty && _custSupp == null)
                {
                    _custSupp = _fdm.GetCustomerSupplierBy(_customerId);
                }

                if (_custSupp == null)
                {
                    _custSupp = _fdm.GetNewCustSupp(_parent, _kind);
                    // The new record gets the parent from ShowForm so that the parent box below
                    // can show it.
                    _custSupp.Parent = _parent;
                    isNew = true;
                }
                else
                    isNew = false;

                tbLocalName.Text = _custSupp.LocalName;
                if(_custSupp.Parent!=null)
                    stbParent.Text = _custSupp.Parent.EnglishName;
                tbCellPhone.Text = _custSupp.CellPhone;
                tbEmail.Text = _custSupp.Email;
                tbTaxNumber.Text = _custSupp.TaxNumber;
                dtDateOfBirth.DateTime = _custSupp.DateOfBirth;
                // When there is no discount the name is null, which empties the box.
                stbDiscount.Text = _custSupp.Discount?.Name;
                // A record with no card expiry date keeps the picker's date.
                dtDiscountCardExpiryDate.Value = _custSupp.DiscountCardExpiryDate ?? dtDiscountCardExpiryDate.Value;
                tbDiscountCardNumber.Text = _custSupp.DiscountCardNumber;
                tbWorkAdrees.Text = _custSupp.WorkAdrees;

                // A record with an empty Id is unsaved, so the caption names its kind (Kind
                // Customer gives "New Customer"); otherwise the caption shows the code and the
                // name separated by a tab.
                if (_custSupp.Id == Guid.Empty)
                {
                    this.Text = string.Format("New {0}", _custSupp.Kind);
                }
                else
                {
                    this.Text = _custSupp.Code + "\t:    " + _custSupp.Name;
                }

                tbLocalName.Focus();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Needs a non-null _custSupp. Discount and Parent are never read from their boxes; they
        /// are only cleared when the box is empty, since Discount is set on selection and Parent
        /// comes from BeginEdit.
        /// </summary>
        private void endEdit()
        {
            _custSupp.LocalName = tbLocalName.Text;
            if (stbParent.Text == "")
                _custSupp.Parent = null;

            _custSupp.TaxNumber = tbTaxNumber.Text;
            _custSupp.DateOfBirth = dtDateOfBirth.DateTime;
            _custSupp.CellPhone = tbCellPhone.Text;
            _custSupp.Email = tbEmail.Text;
            _custSupp.WorkAdrees = tbWorkAdrees.Text;
            if(string.IsNullOrEmpty(stbDiscount.Text))
                _custSupp.Discount = null;
            // The expiry date is always written from the picker, so a record loaded without one is
            // saved with the picker's date.
            _custSupp.DiscountCardExpiryDate = dtDiscountCardExpiryDate.Value;
            _custSupp.DiscountCardNumber = tbDiscountCardNumber.Text;
        }

        /// <summary>
        /// endEdit runs first so the saved record holds what is on screen. A failure at any step
        /// shows the exception and leaves the form on the same record.
        /// </summary>
        private void Persist()
        {
            try
            {
                endEdit();
                msg = _fdm.Persist(_custSupp);
                AppHelper.ShowMessage(this, msg);
                // After a new record is saved, its parent goes into AppHelper.Obj and AppHelper.Id
                // is cleared. _custSupp is then emptied so BeginEdit chooses again; with no id
                // from ShowForm it builds a blank record with the same parent and kind, ready for
                // the next entry.
                if (isNew)
                {
                    AppHelper.Obj = _custSupp.Parent;
                    _custSupp = null;
                    AppHelper.Id = Guid.Empty;
                    BeginEdit();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void importDataFromCard()
        {
            try
            {
                // The current record is passed in and whatever comes back becomes the edited
                // record. Edits in the controls that are not yet saved are not copied in first, so
                // BeginEdit overwrites them. A null result makes BeginEdit create a new record.
                _custSupp = _fdm.GetDataFromIdReader(_custSupp);
                BeginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// Only stores the arguments; the record is chosen later, when Load calls BeginEdit.
        /// Passing Guid.Empty as customerId starts a new record of the given kind under parent.
        /// </summary>
        public void ShowForm(Guid customerId, CustomerSupplierVO parent, CustomerSupplierVO.Kinds kind, bool isDialog = true)
        {
            _customerId = customerId;
            _parent = parent;
            _kind = kind;
            this.OpenForm(this, isDialog);
        }

        /// <summary>
        /// The chosen discount is set directly on the record; endEdit only clears it when the box
        /// text is empty.
        /// </summary>
        private void stbDiscount_SelectClick(object sender, EventArgs e)
        {
            _custSupp.Discount = (sender as WinButtonEdit).
                ShowEntitySelect<DiscountVO>(frmServerSelect.Kinds.DiscountDLG);
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the text boxes, tool strip and
        /// expiry picker created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a tool strip on top and a tab control with Info and Discount tabs filling the
        /// rest. It also wires up the toolbar click, discount select and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomerSimple));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.tbEmail = new WinControls.WinTextBox(this.components);
            this.tbCellPhone = new WinControls.WinTextBox(this.components);
            this.tsCustSupp = new WinControls.WinToolStripItm(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabInfo = new DevExpress.XtraTab.XtraTabPage();
            this.dtDateOfBirth = new WinControls.DevExpressControls.DevDateEdit();
            this.tbWorkAdrees = new WinControls.WinTextBox(this.components);
            this.tbTaxNumber = new WinControls.WinTextBox(this.components);
            this.tabDiscount = new DevExpress.XtraTab.XtraTabPage();
            this.stbDiscount = new WinControls.WinButtonEdit();
            this.tbDiscountCardNumber = new WinControls.WinTextBox(this.components);
            this.dtDiscountCardExpiryDate = new WinControls.WinDateTime(this.components);
            this.stbParent = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.CalendarTimeProperties)).BeginInit();
            this.tabDiscount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEmail
            // 
            this.tbEmail.DecmailRound = 2;
            this.tbEmail.DelayedTextChangedTimeout = 0;
            this.tbEmail.IsDecmailRound = false;
            this.tbEmail.Label = "Email";
            this.tbEmail.LabelArabic = "البريد الالكتروني";
            this.tbEmail.Location = new System.Drawing.Point(384, 58);
            this.tbEmail.Multiline = true;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(162, 40);
            this.tbEmail.TabIndex = 3;
            // 
            // tbCellPhone
            // 
            this.tbCellPhone.DecmailRound = 2;
            this.tbCellPhone.DelayedTextChangedTimeout = 0;
            this.tbCellPhone.IsDecmailRound = false;
            this.tbCellPhone.Label = "Cell Phone";
            this.tbCellPhone.LabelArabic = "المحمول";
            this.tbCellPhone.Location = new System.Drawing.Point(384, 12);
            this.tbCellPhone.Multiline = true;
            this.tbCellPhone.Name = "tbCellPhone";
            this.tbCellPhone.Size = new System.Drawing.Size(162, 40);
            this.tbCellPhone.TabIndex = 1;
            // 
            // tsCustSupp
            // 
            this.tsCustSupp.Location = new System.Drawing.Point(0, 0);
            this.tsCustSupp.Name = "tsCustSupp";
            this.tsCustSupp.Size = new System.Drawing.Size(684, 38);
            this.tsCustSupp.TabIndex = 16;
            this.tsCustSupp.tb_KeyDown = null;
            this.tsCustSupp.Text = "winToolStripItm1";
            this.tsCustSupp.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCustSupp_ItemClicked);
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(97, 12);
            this.tbLocalName.Multiline = true;
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 40);
            this.tbLocalName.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 38);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(684, 274);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabInfo,
            this.tabDiscount});
            // 
            // tabInfo
            // 
            this.tabInfo.Appearance.PageClient.BackColor = System.Drawing.Color.Black;
            this.tabInfo.Appearance.PageClient.Options.UseBackColor = true;
            this.tabInfo.Controls.Add(this.stbParent);
            this.tabInfo.Controls.Add(this.dtDateOfBirth);
            this.tabInfo.Controls.Add(this.tbWorkAdrees);
            this.tabInfo.Controls.Add(this.tbTaxNumber);
            this.tabInfo.Controls.Add(this.tbLocalName);
            this.tabInfo.Controls.Add(this.tbCellPhone);
            this.tabInfo.Controls.Add(this.tbEmail);
            this.tabInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabInfo.ImageOptions.SvgImage")));
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Size = new System.Drawing.Size(682, 230);
            this.tabInfo.Text = "Info";
            // 
            // dtDateOfBirth
            // 
            this.dtDateOfBirth.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtDateOfBirth.EditValue = new System.DateTime(2024, 7, 27, 11, 12, 56, 172);
            this.dtDateOfBirth.Label = "Date of Birth";
            this.dtDateOfBirth.LabelArabic = "تاريخ الميلاد";
            this.dtDateOfBirth.Location = new System.Drawing.Point(384, 105);
            this.dtDateOfBirth.Name = "dtDateOfBirth";
            this.dtDateOfBirth.Properties.AutoHeight = false;
            this.dtDateOfBirth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateOfBirth.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtDateOfBirth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtDateOfBirth.Properties.MaskSettings.Set("mask", "d");
            this.dtDateOfBirth.Properties.UseMaskAsDisplayFormat = true;
            this.dtDateOfBirth.Size = new System.Drawing.Size(162, 40);
            this.dtDateOfBirth.TabIndex = 15;
            // 
            // tbWorkAdrees
            // 
            this.tbWorkAdrees.DecmailRound = 2;
            this.tbWorkAdrees.DelayedTextChangedTimeout = 0;
            this.tbWorkAdrees.IsDecmailRound = false;
            this.tbWorkAdrees.Label = "Work Adrees";
            this.tbWorkAdrees.LabelArabic = "عنوان العمل";
            this.tbWorkAdrees.Location = new System.Drawing.Point(97, 151);
            this.tbWorkAdrees.Multiline = true;
            this.tbWorkAdrees.Name = "tbWorkAdrees";
            this.tbWorkAdrees.Size = new System.Drawing.Size(164, 40);
            this.tbWorkAdrees.TabIndex = 6;
            // 
            // tbTaxNumber
            // 
            this.tbTaxNumber.DecmailRound = 2;
            this.tbTaxNumber.DelayedTextChangedTimeout = 0;
            this.tbTaxNumber.IsDecmailRound = false;
            this.tbTaxNumber.Label = "Tax No";
            this.tbTaxNumber.LabelArabic = "الرقم الضريبي";
            this.tbTaxNumber.Location = new System.Drawing.Point(97, 58);
            this.tbTaxNumber.Multiline = true;
            this.tbTaxNumber.Name = "tbTaxNumber";
            this.tbTaxNumber.Size = new System.Drawing.Size(165, 40);
            this.tbTaxNumber.TabIndex = 2;
            // 
            // tabDiscount
            // 
            this.tabDiscount.Controls.Add(this.stbDiscount);
            this.tabDiscount.Controls.Add(this.tbDiscountCardNumber);
            this.tabDiscount.Controls.Add(this.dtDiscountCardExpiryDate);
            this.tabDiscount.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabDiscount.ImageOptions.SvgImage")));
            this.tabDiscount.Name = "tabDiscount";
            this.tabDiscount.Size = new System.Drawing.Size(682, 230);
            this.tabDiscount.Text = "Discount";
            // 
            // stbDiscount
            // 
            this.stbDiscount.Label = "Discount";
            this.stbDiscount.LabelArabic = "خصم";
            this.stbDiscount.Location = new System.Drawing.Point(109, 14);
            this.stbDiscount.MinimumSize = new System.Drawing.Size(0, 40);
            this.stbDiscount.Name = "stbDiscount";
            this.stbDiscount.Properties.AutoHeight = false;
            this.stbDiscount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.stbDiscount.Size = new System.Drawing.Size(165, 40);
            this.stbDiscount.TabIndex = 248;
            this.stbDiscount.SelectClick += new System.EventHandler(this.stbDiscount_SelectClick);
            // 
            // tbDiscountCardNumber
            // 
            this.tbDiscountCardNumber.DecmailRound = 2;
            this.tbDiscountCardNumber.DelayedTextChangedTimeout = 0;
            this.tbDiscountCardNumber.IsDecmailRound = false;
            this.tbDiscountCardNumber.Label = "Card Number";
            this.tbDiscountCardNumber.LabelArabic = "رقم البطاقة";
            this.tbDiscountCardNumber.Location = new System.Drawing.Point(393, 14);
            this.tbDiscountCardNumber.Multiline = true;
            this.tbDiscountCardNumber.Name = "tbDiscountCardNumber";
            this.tbDiscountCardNumber.Size = new System.Drawing.Size(165, 40);
            this.tbDiscountCardNumber.TabIndex = 249;
            // 
            // dtDiscountCardExpiryDate
            // 
            this.dtDiscountCardExpiryDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtDiscountCardExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDiscountCardExpiryDate.IsNull = false;
            this.dtDiscountCardExpiryDate.Label = "Card Expiry Date";
            this.dtDiscountCardExpiryDate.LabelArabic = "تاريخ الإنتهاء";
            this.dtDiscountCardExpiryDate.Location = new System.Drawing.Point(109, 67);
            this.dtDiscountCardExpiryDate.MinimumSize = new System.Drawing.Size(4, 40);
            this.dtDiscountCardExpiryDate.Name = "dtDiscountCardExpiryDate";
            this.dtDiscountCardExpiryDate.Size = new System.Drawing.Size(165, 40);
            this.dtDiscountCardExpiryDate.TabIndex = 250;
            // 
            // stbParent
            // 
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(97, 105);
            this.stbParent.Name = "stbParent";
            this.stbParent.Properties.AutoHeight = false;
            this.stbParent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbParent.Properties.ReadOnly = true;
            this.stbParent.Size = new System.Drawing.Size(165, 40);
            this.stbParent.TabIndex = 24;
            // 
            // frmCustomerSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 312);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsCustSupp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCustomerSimple";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Simple";
            this.Load += new System.EventHandler(this.frmCustomerSimple_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDateOfBirth.Properties)).EndInit();
            this.tabDiscount.ResumeLayout(false);
            this.tabDiscount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbParent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
