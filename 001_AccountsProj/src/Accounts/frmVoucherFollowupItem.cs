/*
 * Drives a dialog that creates or edits a follow-up note attached to a voucher, order or invoice.
 * FollowupShowDialog stores the follow-up id, target entity, recipient and save mode, then opens
 * the form. Load runs beginEdit, which fetches or builds the follow-up and fills the controls, and
 * then links the follow-up to the entity. Saving through EndEdit copies the fields back and either
 * queues the follow-up in the shared AppHelper.VoucherFollowupList or persists it through the
 * voucher FDM. Recipient and status changes are written into _followup as soon as the user makes
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.DAO;
using Data.VO;
using Data.VO.Store;
using Data;
using FDM.Store;
using Data.VO.Accounts;
using FDM.Accounts;
using Data.VO.Reports;
namespace AccountsProj.Accounts
{
    public class frmVoucherFollowupItem : AppServer.BaseForm.AppFormBase 
    {
        /// <summary>
        /// Replaced by beginEdit during Load, so anything assigned to it before the form loads is
        /// discarded.
        /// </summary>
        public FollowupVO _followup = new FollowupVO();
        VoucherFDM _fdm = new VoucherFDM();
        VoucherVO _currentVoucher = new VoucherVO();
        /// <summary>
        /// Guid.Empty means a new follow-up is built instead of loading an existing one.
        /// </summary>
        Guid _followupId = Guid.Empty;
        private AppBaseEntity _appBaseEntity;
        private UserVO _toUser;
        /// <summary>
        /// True when the target entity has no id yet, so the follow-up is queued in the shared list
        /// rather than persisted now.
        /// </summary>
        private bool _isToBeSavedLater;
        public frmVoucherFollowupItem()
        {
            InitializeComponent();
        }

        private void tsFollowItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's Name string; any name not listed falls to default
            // and does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit": Close(); break;
                case "btnSave": EndEdit(); break;
                case "btnDelete":
                    // The seen date is stamped when the recipient saves the follow-up, so one with
                    // a seen date cannot be deleted. Otherwise a saved follow-up is deleted and the
                    // form closes.
                    if (_followup.SeenDate != null)
                    {
                        if (AppHelper.RightToLeft)
                            AppHelper.ShowMessage(this, ". تم معاينة الحركة من قبل المسنخدم المرسله له .لا يمكن حذف على هذه الحركة");
                        else
                            AppHelper.ShowMessage(this, "The sent user has seen this movement, You can NOT delete it");
                    }
                    else
                    {
                        // A follow-up that was never saved has no id, so nothing is sent to the
                        // DAO and the form simply closes; otherwise the DAO's result text is
                        // shown.
                        if (_followup.Id != Guid.Empty)
                            AppHelper.ShowMessage(this, new Data.DAO.Accounts.FollowupDAO().Delete(_followup));
                        Close();
                    }
                    break;

                case "btnPrint":
                    // Print only hands _currentVoucher to the base form's currentObj.
                    currentObj = _currentVoucher;
                    break;

                default:
                    break;
            }
        }

        private void EndEdit()
        {
            var msg = "";
            try
            {
                _followup.Code = tbCode.Text;
                _followup.Note = tbNote.Text;
                _followup.Reference = tbReference.Text;
                _followup.SendDate = dtSendDate.Value;
                // The fields above are already copied into _followup, so an early return keeps
                // those edits in memory while the form stays open; a recipient is required unless
                // the status is Seen.
                if ((_followup.ToUser == null) && (_followup.Status != FollowupVO.Statuses.Seen))
                {
                    if (AppHelper.RightToLeft)
                        msg = " يرجى إدخال المستخدم المرسل له";
                    else
                        msg = "Please insert To User";

                    AppHelper.ShowMessage(this, msg);
                    return;
                }
                // Only the recipient opening the follow-up stamps the seen date from the picker.
                if ((_followup.ToUser != null) && (AppHelper.CurrentUser.Id == _followup.ToUser.Id))
                    _followup.SeenDate = dtSeenDate.Value;
                if (_isToBeSavedLater)
                {
                    // The Contains check keeps the same instance from being queued twice in the
                    // shared list.
                    if (!AppHelper.VoucherFollowupList.Contains(_followup))
                    {
                        AppHelper.VoucherFollowupList.Add(_followup);
                    }

                    if (AppHelper.RightToLeft)
                        msg = " تم اظافة الحركة بنجاح";
                    else
                        msg = " has been added";
                }
                else
                {
                    // Persist returns the text that is appended to the follow-up's name in the
                    // confirmation message.
                    msg = _fdm.Persist(_followup);
                }
                AppHelper.ShowMessage(this, _followup.Name + msg);
                Close();
            }
            catch (Exception ex)
            {
                // On any exception the error is shown and the form stays open.
                AppHelper.ShowException(this, ex);
            }
        }
        private void frmVoucherFollowupItem_Load(object sender, EventArgs e)
        {
            // Must run first, because beginEdit replaces _followup and a link set before it would
            // be lost.
            beginEdit();
            // Tried in order voucher, order, invoice; the first match links the follow-up and sets
            // the title, and if none matches the follow-up stays unlinked with the default title.
            VoucherVO voucher = _appBaseEntity as VoucherVO;
            if (voucher != null)
            {
                _followup.Voucher = voucher;
                Text = "Voucher Follow up : " + _followup.Voucher.Code;
                return;
            }
            OrderVO order = _appBaseEntity as OrderVO;
            if (order != null)
            {
                _followup.OrderVO = order;
                Text = "Order Follow up : " + _followup.OrderVO.Code;
                return;
            }
            InvoiceVO invoice = _appBaseEntity as InvoiceVO;
            if (invoice != null)
            {
                _followup.Invoice = invoice;
                Text = "Order Follow up : " + _followup.Invoice.Code;
                return;
            }
        }
        private void beginEdit()
        {
            if ((_followupId) != Guid.Empty)
            {
                _followup = _fdm.GetFollowupById(_followupId);
            }
            else
            {
                _followup = _fdm.GetNewVoucherFollowup(_toUser);
            }
            
              tbCode.Text = _followup.Code;
            tbNote.Text = _followup.Note;
            tbReference.Text = _followup.Reference;
            // A new follow-up cannot have a seen date yet, and its sender is the current user.
            if (_followup.Id == Guid.Empty)
            {
                dtSeenDate.Enabled = false;
                _followup.FromUser = AppHelper.CurrentUser;
            }
            dtSendDate.Value = _followup.SendDate;
            if (_followup.FromUser != null)
                stbFromUser.Text = _followup.FromUser.Name;
            if (_followup.ToUser != null)
                stbToUser.Text = _followup.ToUser.Name;
            // The enum source is set before the selected value so the stored status can be matched
            // to an item.
            cbStatus.EnumDataSource = typeof(FollowupVO.Statuses);
            cbStatus.SelectedValue = _followup.Status;
        }




        private void stbToUser_SelectClick(object sender, EventArgs e)
        {
            // If the current user has a user list, the picker shows only those users; otherwise it
            // opens in its default mode seeded with the typed text through AppHelper.Code.
            IList<UserVO> users = new UserDAO().getSeenUser(AppHelper.CurrentUser);
            if (users.Count > 0)
            {
                AppServer.BaseForm.frmServerSelect frm = new AppServer.BaseForm.frmServerSelect(
                AppServer.BaseForm.frmServerSelect.Kinds.FollowupUsers, users);
                frm.ShowDialog();
            }
            else
            {
                AppHelper.Code = stbToUser.Text;
                AppServer.BaseForm.frmServerSelect frm = new AppServer.BaseForm.frmServerSelect(
                 AppServer.BaseForm.frmServerSelect.Kinds.FollowupUsers);
                frm.ShowDialog();
            }
            // The picker returns its choice through the shared AppHelper.Obj; if it is not a
            // UserVO, ToUser becomes null and the displayed name is left unchanged.
            _followup.ToUser = AppHelper.Obj as UserVO;

            if (_followup.ToUser == null)
                return;
            stbToUser.Text = _followup.ToUser.Name;
        }

        private void cbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast expects the combo to hold FollowupVO.Statuses values, as set in beginEdit.
            _followup.Status = (FollowupVO.Statuses)cbStatus.SelectedValue;
        }

        /// <summary>
        /// Entry point: callers pass the follow-up id (empty for a new one), the recipient and the
        /// entity it belongs to before the form loads.
        /// </summary>
        public void FollowupShowDialog(Guid followupId = new Guid(), bool isDialog = false, UserVO toUser = null, AppBaseEntity appBaseEntity = null, bool isToBeSavedLater=true)
        {
            _followupId = followupId;
            _appBaseEntity = appBaseEntity;
            _toUser = toUser;
            // The save mode is decided from the entity: one that is given but unsaved queues the
            // follow-up, while a saved entity or none at all persists it immediately.
            if ((_appBaseEntity!=null)&&(_appBaseEntity.Id == Guid.Empty))
                _isToBeSavedLater = true;
            else
                _isToBeSavedLater = false;
            // Whether the form opens modally depends on isDialog, which is passed to the base
            // form's OpenForm.
            OpenForm(this, isDialog);

        }

        #region inserted
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tbReference = new WinControls.WinTextBox(this.components);
            this.cbStatus = new WinControls.WinComboBox();
            this.tsFollowItem = new WinControls.WinToolStripItm(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ssFollowItem = new System.Windows.Forms.StatusStrip();
            this.dtSendDate = new WinControls.WinDateTime(this.components);
            this.dtSeenDate = new WinControls.WinDateTime(this.components);
            this.stbFromUser = new WinControls.WinButtonEdit();
            this.stbToUser = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFromUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbToUser.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(84, 161);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(419, 61);
            this.tbNote.TabIndex = 42;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(84, 53);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 20);
            this.tbCode.TabIndex = 36;
            // 
            // tbReference
            // 
            this.tbReference.DecmailRound = 2;
            this.tbReference.DelayedTextChangedTimeout = 0;
            this.tbReference.IsDecmailRound = false;
            this.tbReference.Label = "Reference";
            this.tbReference.LabelArabic = "Ref";
            this.tbReference.Location = new System.Drawing.Point(84, 134);
            this.tbReference.Name = "tbReference";
            this.tbReference.Size = new System.Drawing.Size(165, 20);
            this.tbReference.TabIndex = 38;
            // 
            // cbStatus
            // 
            this.cbStatus.ChekForItemExists = false;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.ItemsDataSource = null;
            this.cbStatus.Label = "Status";
            this.cbStatus.LabelArabic = "الحالة";
            this.cbStatus.Location = new System.Drawing.Point(354, 107);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.ShowUnselectedItem = false;
            this.cbStatus.Size = new System.Drawing.Size(165, 21);
            this.cbStatus.TabIndex = 40;
            this.cbStatus.SelectedIndexChanged += new System.EventHandler(this.cbStatus_SelectedIndexChanged);
            // 
            // tsFollowItem
            // 
            this.tsFollowItem.Location = new System.Drawing.Point(0, 0);
            this.tsFollowItem.Name = "tsFollowItem";
            this.tsFollowItem.Size = new System.Drawing.Size(670, 38);
            this.tsFollowItem.TabIndex = 35;
            this.tsFollowItem.tb_KeyDown = null;
            this.tsFollowItem.Text = "winToolStripItm1";
            this.tsFollowItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsFollowItem_ItemClicked);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ssFollowItem
            // 
            this.ssFollowItem.Location = new System.Drawing.Point(0, 229);
            this.ssFollowItem.Name = "ssFollowItem";
            this.ssFollowItem.Size = new System.Drawing.Size(670, 22);
            this.ssFollowItem.TabIndex = 44;
            this.ssFollowItem.Text = "statusStrip1";
            // 
            // dtSendDate
            // 
            this.dtSendDate.CustomFormat = "dd/MM/yyyy";
            this.dtSendDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSendDate.IsNull = false;
            this.dtSendDate.Label = "Send Date";
            this.dtSendDate.LabelArabic = "تاريخ الارسال";
            this.dtSendDate.Location = new System.Drawing.Point(354, 53);
            this.dtSendDate.Name = "dtSendDate";
            this.dtSendDate.Size = new System.Drawing.Size(165, 20);
            this.dtSendDate.TabIndex = 104;
            // 
            // dtSeenDate
            // 
            this.dtSeenDate.CustomFormat = " ";
            this.dtSeenDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSeenDate.IsNull = true;
            this.dtSeenDate.Label = "Seen Date";
            this.dtSeenDate.LabelArabic = "تاريخ القرأه";
            this.dtSeenDate.Location = new System.Drawing.Point(354, 80);
            this.dtSeenDate.Name = "dtSeenDate";
            this.dtSeenDate.Size = new System.Drawing.Size(165, 20);
            this.dtSeenDate.TabIndex = 104;
            // 
            // stbFromUser
            // 
            this.stbFromUser.Label = "From";
            this.stbFromUser.LabelArabic = "من";
            this.stbFromUser.Location = new System.Drawing.Point(84, 80);
            this.stbFromUser.Name = "stbFromUser";
            this.stbFromUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbFromUser.Properties.ReadOnly = true;
            this.stbFromUser.Size = new System.Drawing.Size(165, 20);
            this.stbFromUser.TabIndex = 115;
            // 
            // stbToUser
            // 
            this.stbToUser.Label = "To";
            this.stbToUser.LabelArabic = "الى";
            this.stbToUser.Location = new System.Drawing.Point(84, 107);
            this.stbToUser.Name = "stbToUser";
            this.stbToUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbToUser.Size = new System.Drawing.Size(165, 20);
            this.stbToUser.TabIndex = 116;
            this.stbToUser.SelectClick += new System.EventHandler(this.stbToUser_SelectClick);
            // 
            // frmVoucherFollowupItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 251);
            this.Controls.Add(this.stbToUser);
            this.Controls.Add(this.stbFromUser);
            this.Controls.Add(this.dtSeenDate);
            this.Controls.Add(this.dtSendDate);
            this.Controls.Add(this.ssFollowItem);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tbReference);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.tsFollowItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmVoucherFollowupItem";
            this.Text = "Followup Item";
            this.Load += new System.EventHandler(this.frmVoucherFollowupItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbFromUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbToUser.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbReference;
        private WinControls.WinComboBox cbStatus;
        private WinControls.WinToolStripItm tsFollowItem;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.StatusStrip ssFollowItem;
        private WinControls.WinDateTime dtSendDate;
        /// <summary>
        /// IsNull with a blank custom format lets the picker show no date until one is set.
        /// </summary>
        private WinControls.WinDateTime dtSeenDate;
        private WinControls.WinButtonEdit stbFromUser;
        private WinControls.WinButtonEdit stbToUser;

        #endregion

    }
}
