/*
 * A modal point-of-sale dialog that takes a card payment for an invoice and reports the result
 * through static fields. A caller sets NetTotal, then passes the invoice to showCardPayment, which
 * keeps it and opens the form. On Load, beginEdit resets the results, shows the rounded total,
 * adds an on-screen keypad and tries the card terminal if the invoice enables one. A terminal
 * success, or a Pay click with a card number typed, sets isPaid, CreditCardNumber and ApprovalCode
 * and closes the form; Cancel closes it with isPaid false. Because these results are static, every
 * instance shares them and they outlive the form.
 */
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Store;
using FDM.Store;
using NumericKeyPad;
using System;
using System.Windows.Forms;

namespace AccountsProj.PointOfSale
{
    public class frmCreditCardPayment : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Backing field for NetTotal, read by beginEdit for display and replaced with the
        /// invoice's net total when the terminal reports success.
        /// </summary>
        private static decimal _netTotal;
        public static bool isPaid;
        public static string CreditCardNumber;
        public static string ApprovalCode;
        public static BankVO Bank;
        /// <summary>
        /// Passed by ref to the terminal calls, which may replace it; after a success the card
        /// number, approval code and total are read from whatever object they leave here.
        /// </summary>
        InvoiceVO _invoice;

        private System.ComponentModel.IContainer components;
        private WinControls.WinTextBox tbCreditCardNumber;
        private WinControls.WinTextBox tbCashPayment;
        private WinControls.WinTextBox tbInvoiceNetTotal;
        private WinControls.WinTextBox tbApprovalCode;
        private System.Windows.Forms.Panel panelToucheKeyBoard;
        private DevExpress.XtraEditors.SimpleButton btnPay;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnVisaAccountSwitch;

        public frmCreditCardPayment()
        {
            InitializeComponent();
        }
        public static decimal NetTotal
        {
            get { return _netTotal; }
            set { _netTotal = value; }
        }


        /// <summary>
        /// The box that keypad presses edit; null until one of the two entry boxes loses focus or
        /// the keypad is first pressed.
        /// </summary>
        TextBox tbfocusedLast;
        private void frmCreditCardPayment_Load(object sender, EventArgs e)
        {
            beginEdit();
        }
        private void beginEdit()
        {
            isPaid = false;
            Bank = null;
            // With a Fraction of 2, a total of 12.345 becomes 12.34, since decimal.Round rounds a
            // midpoint to the even digit.
            tbCashPayment.Text = tbInvoiceNetTotal.Text = decimal.Round(_netTotal, AppServer.AppCode.AppHelper.Fraction).ToString();
            ucTouchScreen ucTouchScreen = new ucTouchScreen();
            // Hides the keypad's Enter key, so Pay and Cancel are the only ways to finish.
            ucTouchScreen.btnEnter.Visible = false;
            ucTouchScreen.Dock = DockStyle.Fill;
            ucTouchScreen.OnUserControlButtonClicked += new ucTouchScreen.ButtonClickedEventHandler(touchScreen1_OnUserControlButtonClicked);
            panelToucheKeyBoard.Controls.Add(ucTouchScreen);

            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                // In right-to-left layout, moves the bank-switch button to sit just left of the
                // approval-code box.
                btnVisaAccountSwitch.Left = tbApprovalCode.Left - btnVisaAccountSwitch.Width;
            }

            // Runs inside Load, so the terminal exchange happens before the form is first shown
            // and a success closes it at once.
            sendToPaymentMachine();
        }
        private void sendToPaymentMachine()
        {
            if (_invoice.InvoiceProperty.EnableCardMachine)
            {

                try
                {
                    // Pay stays disabled while the terminal is in use; each failure path below
                    // turns it back on so the cashier can enter the card by hand.
                    btnPay.Enabled = false;

                    System.Collections.ArrayList result = null;
                    // Ngenius and Visa terminals get their own calls; any other type, or no
                    // configured machine, goes to the Verifone call.
                    PaymentMachine paymentMachine = AppServer.AppCode.PaymentMachinesConfig.GetFirstConnections(_invoice.InvoiceProperty.TerminalId);
                    if (paymentMachine != null && paymentMachine.TerminalType == PaymentMachine.TerminalTypes.Ngenius)
                    {
                        result = new InvoiceFDM().CardPayment_NgeniusTerminal(ref _invoice, paymentMachine);
                    }
                    else if (paymentMachine != null && paymentMachine.TerminalType == PaymentMachine.TerminalTypes.Visa)
                    {
                        result = new InvoiceFDM().CardPaymentVerifone(ref _invoice, paymentMachine);
                    }
                    else
                    {
                        //default for old configuration tables
                        result = new FDM.Store.InvoiceFDM().CardPaymentVerifone(ref _invoice, paymentMachine);
                    }

                    // The first element is the success flag and the second a message; if the first
                    // is not a bool, Pay is enabled again with no message shown.
                    if (result[0] is bool)
                    {
                        bool successfull = Convert.ToBoolean(result[0]);
                        if (successfull)
                        {
                            isPaid = true;
                            NetTotal = _invoice.InvoiceTotalNet;
                            CreditCardNumber = _invoice.CreditCardNumber;
                            ApprovalCode = _invoice.ApprovalCode;
                            Close();
                        }
                        else
                        {
                            btnPay.Enabled = true;
                            AppServer.AppCode.AppHelper.ShowMessage(Convert.ToString(result[1]));
                        }
                    }
                    else
                    {
                        btnPay.Enabled = true;
                    }
                }
                catch (Exception exc)
                {
                    btnPay.Enabled = true;
                    AppServer.AppCode.AppHelper.ShowException(exc);
                }
            }
        }
        protected void touchScreen1_OnUserControlButtonClicked(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            // Picks a target box only if none has lost focus yet.
            setfocusedLast();

            // Back removes the last character: a one-character or empty box becomes empty.
            if (button.Text == "Back")
            {
                if (tbfocusedLast.Text.Length > 1)
                    tbfocusedLast.Text = tbfocusedLast.Text.Substring(0, tbfocusedLast.Text.Length - 1);
                else
                    tbfocusedLast.Text = "";
            }
            else if (button.Text == "C")
            {
                tbfocusedLast.Text = "";
            }
            else
            {
                // Digits are appended to the box's current text.
                tbfocusedLast.Text += button.Text;
            }
        }
        private void setfocusedLast()
        {
            if (tbfocusedLast == null)
            {
                // On the first keypad press with no box chosen, an empty card number box gets the
                // input; otherwise it goes to the approval code box.
                if (string.IsNullOrEmpty(tbCreditCardNumber.Text))
                    tbfocusedLast = tbCreditCardNumber;
                else
                    tbfocusedLast = tbApprovalCode;
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // Only the card number is required; an empty approval code is accepted and stored as
            // is.
            if (this.tbCreditCardNumber.Text != "")
            {
                isPaid = true;
                CreditCardNumber = tbCreditCardNumber.Text;
                ApprovalCode = tbApprovalCode.Text;
                Close();
            }
            else
            {
                MessageBox.Show("Please type Credit Card Number ");
                this.tbCreditCardNumber.Focus();
            }

        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            isPaid = false;
            Close();
        }

        private void tbCreditCardNumber_Enter(object sender, EventArgs e)
        {

        }

        private void tbCreditCardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves to the approval code and makes Pay the accept button, so the next
            // Return pays.
            if (e.KeyCode == Keys.Return)
            {
                this.tbApprovalCode.Focus();
                this.AcceptButton = btnPay;
            }
        }

        private void tbApprovalCode_TextChanged(object sender, EventArgs e)
        {
            this.AcceptButton = btnPay;
        }

        private void tbCreditCardNumber_Leave(object sender, EventArgs e)
        {
            // Both entry boxes share this Leave handler, so keypad presses go to whichever of them
            // last lost focus.
            tbfocusedLast = (TextBox)sender;
        }

        private void btnVisaAccountSwitch_Click(object sender, EventArgs e)
        {
            // If a bank is picked, its account name becomes the form title, its account number
            // fills the card box and its photo, if any, replaces the button image; picking none
            // leaves Bank null.
            using (AppServer.BaseForm.frmAppSelectTile frm = new AppServer.BaseForm.frmAppSelectTile())
            {
                frm.Show(AppServer.BaseForm.frmAppSelectTile.EntityKind.AccountsBank, null);
                Bank = frm.bank;
                if (Bank != null)
                {
                    Bank.Account = Bank.Account.Unproxy();
                    Text = Bank.Account.Name;
                    tbCreditCardNumber.Text = Bank.BankAccountNumber;
                    if (Bank.Photo != null)
                    {
                        System.IO.MemoryStream ms = new System.IO.MemoryStream(Bank.Photo);
                        btnVisaAccountSwitch.ImageOptions.Image = System.Drawing.Image.FromStream(ms);
                    }
                }
            }
        }

        private void btnVisaAccountSwitch_MouseHover(object sender, EventArgs e)
        {
            // The tooltip shows the chosen bank's account name, or keeps the old tooltip when no
            // bank was picked.
            if (Bank != null && Bank.Account != null)
            {
                Bank.Account = Bank.Account.Unproxy();
                btnVisaAccountSwitch.ToolTip = Bank?.Account.Name;
            }
        }
        /// <summary>
        /// Copies the reference into a field, so if a terminal call replaces the invoice, the
        /// caller's variable still points to the old object.
        /// </summary>
        public void showCardPayment(ref InvoiceVO invoice)
        {
            this._invoice = invoice;
            OpenForm(this, true, false, false, false, null, true);
        }

        private void frmCreditCardPayment_Shown(object sender, EventArgs e)
        {
            tbCreditCardNumber.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both entry boxes send Leave to tbCreditCardNumber_Leave, and Pay is the accept button
        /// from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditCardPayment));
            this.tbApprovalCode = new WinControls.WinTextBox(this.components);
            this.tbCreditCardNumber = new WinControls.WinTextBox(this.components);
            this.tbCashPayment = new WinControls.WinTextBox(this.components);
            this.tbInvoiceNetTotal = new WinControls.WinTextBox(this.components);
            this.panelToucheKeyBoard = new System.Windows.Forms.Panel();
            this.btnPay = new DevExpress.XtraEditors.SimpleButton();
            this.btnVisaAccountSwitch = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // tbApprovalCode
            // 
            this.tbApprovalCode.DecmailRound = 2;
            this.tbApprovalCode.DelayedTextChangedTimeout = 0;
            this.tbApprovalCode.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbApprovalCode.IsDecmailRound = false;
            this.tbApprovalCode.Label = "Approval Code";
            this.tbApprovalCode.LabelArabic = "رقم الموافقة";
            this.tbApprovalCode.Location = new System.Drawing.Point(110, 186);
            this.tbApprovalCode.Multiline = true;
            this.tbApprovalCode.Name = "tbApprovalCode";
            this.tbApprovalCode.Size = new System.Drawing.Size(225, 52);
            this.tbApprovalCode.TabIndex = 1;
            this.tbApprovalCode.TextChanged += new System.EventHandler(this.tbApprovalCode_TextChanged);
            this.tbApprovalCode.Leave += new System.EventHandler(this.tbCreditCardNumber_Leave);
            // 
            // tbCreditCardNumber
            // 
            this.tbCreditCardNumber.DecmailRound = 2;
            this.tbCreditCardNumber.DelayedTextChangedTimeout = 0;
            this.tbCreditCardNumber.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbCreditCardNumber.IsDecmailRound = false;
            this.tbCreditCardNumber.Label = "Card Number";
            this.tbCreditCardNumber.LabelArabic = "رقم البطاقة";
            this.tbCreditCardNumber.Location = new System.Drawing.Point(110, 128);
            this.tbCreditCardNumber.Multiline = true;
            this.tbCreditCardNumber.Name = "tbCreditCardNumber";
            this.tbCreditCardNumber.Size = new System.Drawing.Size(225, 52);
            this.tbCreditCardNumber.TabIndex = 0;
            this.tbCreditCardNumber.Enter += new System.EventHandler(this.tbCreditCardNumber_Enter);
            this.tbCreditCardNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCreditCardNumber_KeyDown);
            this.tbCreditCardNumber.Leave += new System.EventHandler(this.tbCreditCardNumber_Leave);
            // 
            // tbCashPayment
            // 
            this.tbCashPayment.DecmailRound = 0;
            this.tbCashPayment.DelayedTextChangedTimeout = 0;
            this.tbCashPayment.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold);
            this.tbCashPayment.IsDecmailRound = false;
            this.tbCashPayment.Label = "Payment Amount";
            this.tbCashPayment.LabelArabic = "المبلغ";
            this.tbCashPayment.Location = new System.Drawing.Point(110, 70);
            this.tbCashPayment.Multiline = true;
            this.tbCashPayment.Name = "tbCashPayment";
            this.tbCashPayment.ReadOnly = true;
            this.tbCashPayment.Size = new System.Drawing.Size(225, 52);
            this.tbCashPayment.TabIndex = 5;
            // 
            // tbInvoiceNetTotal
            // 
            this.tbInvoiceNetTotal.DecmailRound = 2;
            this.tbInvoiceNetTotal.DelayedTextChangedTimeout = 0;
            this.tbInvoiceNetTotal.Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInvoiceNetTotal.IsDecmailRound = false;
            this.tbInvoiceNetTotal.Label = "Net Total";
            this.tbInvoiceNetTotal.LabelArabic = "الاجمالي";
            this.tbInvoiceNetTotal.Location = new System.Drawing.Point(110, 12);
            this.tbInvoiceNetTotal.Multiline = true;
            this.tbInvoiceNetTotal.Name = "tbInvoiceNetTotal";
            this.tbInvoiceNetTotal.ReadOnly = true;
            this.tbInvoiceNetTotal.Size = new System.Drawing.Size(225, 52);
            this.tbInvoiceNetTotal.TabIndex = 4;
            // 
            // panelToucheKeyBoard
            // 
            this.panelToucheKeyBoard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelToucheKeyBoard.Location = new System.Drawing.Point(460, 2);
            this.panelToucheKeyBoard.Name = "panelToucheKeyBoard";
            this.panelToucheKeyBoard.Size = new System.Drawing.Size(215, 304);
            this.panelToucheKeyBoard.TabIndex = 10;
            // 
            // btnPay
            // 
            this.btnPay.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPay.Appearance.Options.UseFont = true;
            this.btnPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPay.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPay.ImageOptions.Image")));
            this.btnPay.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPay.Location = new System.Drawing.Point(110, 247);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(112, 58);
            this.btnPay.TabIndex = 15;
            this.btnPay.Text = "Pay";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnVisaAccountSwitch
            // 
            this.btnVisaAccountSwitch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnVisaAccountSwitch.ImageOptions.Image")));
            this.btnVisaAccountSwitch.ImageOptions.SvgImageSize = new System.Drawing.Size(48, 48);
            this.btnVisaAccountSwitch.Location = new System.Drawing.Point(341, 128);
            this.btnVisaAccountSwitch.Name = "btnVisaAccountSwitch";
            this.btnVisaAccountSwitch.Size = new System.Drawing.Size(51, 52);
            this.btnVisaAccountSwitch.TabIndex = 20;
            this.btnVisaAccountSwitch.Click += new System.EventHandler(this.btnVisaAccountSwitch_Click);
            this.btnVisaAccountSwitch.MouseHover += new System.EventHandler(this.btnVisaAccountSwitch_MouseHover);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(223, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 58);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmCreditCardPayment
            // 
            this.AcceptButton = this.btnPay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(677, 309);
            this.Controls.Add(this.btnVisaAccountSwitch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPay);
            this.Controls.Add(this.panelToucheKeyBoard);
            this.Controls.Add(this.tbApprovalCode);
            this.Controls.Add(this.tbCreditCardNumber);
            this.Controls.Add(this.tbCashPayment);
            this.Controls.Add(this.tbInvoiceNetTotal);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreditCardPayment";
            this.Text = "Credit Card Payment";
            this.Load += new System.EventHandler(this.frmCreditCardPayment_Load);
            this.Shown += new System.EventHandler(this.frmCreditCardPayment_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
