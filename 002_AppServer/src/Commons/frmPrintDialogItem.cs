/*
 * Edits one report print setting record in a small dialog. On load, beginEdit either starts a new
 * record (one copy, FormID taken from the opening form's Name) when AppHelper.Id is Guid.Empty, or
 * fetches the stored one by that id, then copies its fields into the controls. Toolbar clicks are
 * routed by item name: save goes through endEdit, which copies the controls back, sets the report
 * file from the record's path, persists and closes, while delete removes the record and shows the
 * result. The printer picker writes the chosen printer into both the text box and the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using FDM.Commons;

namespace AppServer.Commons
{
    public class frmPrintDialogItem : Form
    {
        /// <summary>
        /// Form that opened this dialog; only its Name is read, as the FormID of a new record.
        /// </summary>
        Form _formSender;
        private IContainer components;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbCopiesNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinToolStripItm tsPrintDialogItem;
        private WinControls.WinCheckBox cbIsDefault;
        private WinControls.WinCheckBox cbShowDialog;
        private WinControls.WinButtonEdit stbPrinterName;
        private string msg = "";
        DevExpress.XtraBars.Alerter.AlertControl alert = new DevExpress.XtraBars.Alerter.AlertControl();
        /// <summary>
        /// Record under edit: replaced in beginEdit, filled from the controls in endEdit, and
        /// passed to Persist or Delete.
        /// </summary>
        Data.VO.Commons.ReportVO _report = new Data.VO.Commons.ReportVO();
        ReportFDM _fdm = new ReportFDM();
        public frmPrintDialogItem(Form form)
        {
            this.InitializeComponent();
            _formSender = form;
        }

        private void frmPrintDialogItem_Load(object sender, EventArgs e)
        {

            beginEdit();
        }

        #region Methods

        /// <summary>
        /// AppHelper.Id picks the mode: Guid.Empty means a new record, and any other id loads that
        /// record, so the caller must set it before the form loads.
        /// </summary>
        private void beginEdit()
        {
            if (AppServer.AppCode.AppHelper.Id == Guid.Empty)
            {
                _report = new Data.VO.Commons.ReportVO();
                _report.CopiesNumber = 1;
                _report.FormID = _formSender.Name;
            }
            else
            {
                _report = _fdm.GetReportBy(AppServer.AppCode.AppHelper.Id);
            }
            this.tbCopiesNumber.Text = _report.CopiesNumber.ToString();
            this.tbEnglishName.Text = _report.EnglishName;
            this.tbLocalName.Text = _report.LocalName;
            this.tbNumber.Text = _report.Number.ToString();
            this.cbIsDefault.Checked = _report.IsDefault;
            this.cbShowDialog.Checked = _report.ShowDialog;
            this.stbPrinterName.Text = _report.PrinterName;

        }
        private void endEdit()
        {

            // Empty or non-numeric text and values above 32767 are rejected before Persist, so
            // nothing is saved and the dialog stays open.
            short copiesNumber;
            if (!short.TryParse(tbCopiesNumber.Text, out copiesNumber))
            {
                MessageBox.Show("Copies number must be a whole number.");
                return;
            }
            _report.CopiesNumber = copiesNumber;
            _report.EnglishName = tbEnglishName.Text;
            _report.LocalName = tbLocalName.Text;
            _report.Number = Convert.ToInt32(tbNumber.Text);
            _report.IsDefault = cbIsDefault.Checked;
            _report.ShowDialog = cbShowDialog.Checked;
            _report.PrinterName = stbPrinterName.Text;
            // ReportFile is set again from ReportPath on every save before Persist, so the saved
            // record carries the file found at save time.
            _report.ReportFile = PrintHelper.LoadAndConvertToBinary(_report.ReportPath);
            // Persist's result is kept in msg, and the form closes right after whether or not
            // anything changed.
            msg = _fdm.Persist(_report);
            Close();
        }
        #endregion Methods
        private void tsPrintDialogItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by Name, so toolbar items must use these exact names; any other
            // name does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    this.endEdit();
                    break;
                case "btnDelete":
                    if (_report == null)
                        return;
                    // The text returned by Delete is shown to the user before the form closes.
                    AppServer.AppCode.AppHelper.ShowMessage(this, _fdm.Delete(_report));
                    Close();
                    break;
                case "btnPrint":

                    break;
            }
        }
        private void stbPrinterName_SelectClick(object sender, EventArgs e)
        {
            System.Windows.Forms.PrintDialog printDialog = new System.Windows.Forms.PrintDialog();
            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.stbPrinterName.Text = _report.PrinterName = printDialog.PrinterSettings.PrinterName;
        }
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.cbShowDialog = new WinControls.WinCheckBox();
            this.cbIsDefault = new WinControls.WinCheckBox();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbCopiesNumber = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.tsPrintDialogItem = new WinControls.WinToolStripItm(this.components);
            this.stbPrinterName = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.stbPrinterName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbShowDialog
            // 
            this.cbShowDialog.AutoSize = true;
            this.cbShowDialog.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowDialog.IsLabelTop = false;
            this.cbShowDialog.Label = "Show Dialog";
            this.cbShowDialog.LabelArabic = "أخفاء القائمة";
            this.cbShowDialog.Location = new System.Drawing.Point(373, 105);
            this.cbShowDialog.Name = "cbShowDialog";
            this.cbShowDialog.Size = new System.Drawing.Size(15, 14);
            this.cbShowDialog.TabIndex = 254;
            this.cbShowDialog.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbShowDialog.UseVisualStyleBackColor = true;
            // 
            // cbIsDefault
            // 
            this.cbIsDefault.AutoSize = true;
            this.cbIsDefault.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsDefault.IsLabelTop = false;
            this.cbIsDefault.Label = "IsDefault";
            this.cbIsDefault.LabelArabic = "أفتراضي";
            this.cbIsDefault.Location = new System.Drawing.Point(95, 105);
            this.cbIsDefault.Name = "cbIsDefault";
            this.cbIsDefault.Size = new System.Drawing.Size(15, 14);
            this.cbIsDefault.TabIndex = 254;
            this.cbIsDefault.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIsDefault.UseVisualStyleBackColor = true;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.Enabled = false;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(95, 53);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 249;
            // 
            // tbCopiesNumber
            // 
            this.tbCopiesNumber.DecmailRound = 2;
            this.tbCopiesNumber.DelayedTextChangedTimeout = 0;
            this.tbCopiesNumber.IsDecmailRound = false;
            this.tbCopiesNumber.Label = "Copies No";
            this.tbCopiesNumber.LabelArabic = "تكرار ";
            this.tbCopiesNumber.Location = new System.Drawing.Point(95, 78);
            this.tbCopiesNumber.Name = "tbCopiesNumber";
            this.tbCopiesNumber.Size = new System.Drawing.Size(165, 20);
            this.tbCopiesNumber.TabIndex = 250;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.DelayedTextChangedTimeout = 0;
            this.tbLocalName.IsDecmailRound = false;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(373, 53);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 251;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.DelayedTextChangedTimeout = 0;
            this.tbEnglishName.IsDecmailRound = false;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(373, 79);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 252;
            // 
            // tsPrintDialogItem
            // 
            this.tsPrintDialogItem.Location = new System.Drawing.Point(0, 0);
            this.tsPrintDialogItem.Name = "tsPrintDialogItem";
            this.tsPrintDialogItem.Size = new System.Drawing.Size(588, 38);
            this.tsPrintDialogItem.TabIndex = 253;
            this.tsPrintDialogItem.tb_KeyDown = null;
            this.tsPrintDialogItem.Text = "winToolStripItm1";
            this.tsPrintDialogItem.ItemClicked += new ToolStripItemClickedEventHandler(this.tsPrintDialogItem_ItemClicked);
            // 
            // stbPrinterName
            // 
            this.stbPrinterName.Label = "Printer";
            this.stbPrinterName.LabelArabic = "الطابعة";
            this.stbPrinterName.Location = new System.Drawing.Point(95, 126);
            this.stbPrinterName.Name = "stbPrinterName";
            this.stbPrinterName.Properties.Buttons.AddRange(new EditorButton[] {
                                    new EditorButton()});
            this.stbPrinterName.Size = new System.Drawing.Size(165, 20);
            this.stbPrinterName.TabIndex = 266;
            this.stbPrinterName.SelectClick += new EventHandler(stbPrinterName_SelectClick);
            // 
            // frmPrintDialogItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 188);
            this.Controls.Add(this.stbPrinterName);
            this.Controls.Add(this.cbShowDialog);
            this.Controls.Add(this.cbIsDefault);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCopiesNumber);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Controls.Add(this.tsPrintDialogItem);
            this.Name = "frmPrintDialogItem";
            this.Text = "Print Dialog Item";
            this.Load += new EventHandler(this.frmPrintDialogItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.stbPrinterName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
