/*
 * Shows one vacation record so it can be created or edited. On load, the form either fetches an
 * existing record by the Guid in currentObj or asks the data layer for a new one, then fills the
 * editors from it. The record object _vacation is the shared state. The once-off pickers write
 * into it directly, while Save copies every other editor back into it before handing it to the
 * data layer's Persist. Existing records get several fields locked, and the toolbar routes Save,
 * Delete, Print and Exit by item name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using WinControls;
using Data.VO.HR.Vacation;
using FDM.HR.Vacation;
using AppServer.Commons;
using AppServer.AppCode;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using AppServer.BaseForm;
using static AppServer.BaseForm.frmServerSelect;
using AppServer.Translataion;
namespace HRApp.Vacation
{
    public class frmVacation : AppFormBase
    {
        IContainer components;
        WinTextBox tbCode;
        WinTextBox tbLocalName;
        WinTextBox tbEnglishName;
        WinToolStripItm tsVacation;
        WinComboBox cbVacationKind;
        WinComboBox cbCalculationKind;
        WinTextBox tbNumber;
        WinTextBox tbVacationDays;
        WinTextBox tbNote;
        WinTextBox tbForYears;
        WinComboBox cbEndOfServiceEffect;
        WinComboBox cbSalaryEffect;
        WinButtonEdit stbOnceOffElement;
        WinButtonEdit stbOnceOffCalculation;
        /// <summary>
        /// Replaced in beginEdit by either a fetched or a new record, so this initial instance only
        /// lasts until the form loads.
        /// </summary>
        VacationVO _vacation = new VacationVO();
        VacationFDM _fdm = new VacationFDM();

        public frmVacation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// beginEdit must run first, because hrDictionaryInit reads the caption from the record it
        /// loads. Any failure is shown rather than rethrown, leaving the form open with whatever
        /// was filled so far.
        /// </summary>
        private void frmHRDictionary_Load(object sender, EventArgs e)
        {
            try
            {
                beginEdit();
                hrDictionaryInit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Runs after beginEdit and sets the caption from the record even when it is new, so it
        /// replaces the designer's default title.
        /// </summary>
        private void hrDictionaryInit()
        {
            Text = _vacation.Name;
        }

        private void beginEdit()
        {
            // An empty Guid, or any value in currentObj that is not a Guid, is treated as a new
            // record.
            if (currentObj is Guid && (Guid)currentObj != Guid.Empty)
            {
                Guid _vacationId = (Guid)currentObj;
                _vacation = _fdm.GetBy(_vacationId);
                // Locking happens before the editors are filled. Salary effect, number, code,
                // names, note and the two pickers stay editable.
                setReadOnlyMode();
            }
            else
            {
                _vacation = _fdm.getNewVacation();
            }
            
            // Each combo gets its enum type as source before its value is selected from the
            // record.
            cbVacationKind.EnumDataSource = typeof(VacationVO.VacationKinds);
            cbVacationKind.SelectedValue = _vacation.VacationKind;
            cbCalculationKind.EnumDataSource = typeof(VacationVO.CalculationKinds);
            cbCalculationKind.SelectedValue = _vacation.CalculationKind;
            cbEndOfServiceEffect.EnumDataSource = typeof(VacationVO.EndOfServiceEffects);
            cbEndOfServiceEffect.SelectedValue = _vacation.EndOfServiceEffect;
            cbSalaryEffect.EnumDataSource = typeof(VacationVO.SalaryEffects);
            cbSalaryEffect.SelectedValue = _vacation.SalaryEffect;
            tbNumber.Text = _vacation.Number.ToString();
            tbCode.Text = _vacation.Code;
            tbEnglishName.Text = _vacation.EnglishName;
            tbLocalName.Text = _vacation.LocalName;
            tbNote.Text = _vacation.Note;
            tbVacationDays.Text = _vacation.VacationDays.ToString();
            tbForYears.Text = _vacation.ForYears.ToString();
            stbOnceOffElement.Text = _vacation.OnceOffElement?.Name;
            stbOnceOffCalculation.Text = _vacation.OnceOffCalculation?.Name;


            if (_vacation.Id != Guid.Empty)
            {

                Text = _vacation.Name;
            }
        }

        private void setReadOnlyMode()
        {
            tbVacationDays.Enabled = false;
            tbForYears.Enabled = false;
            cbVacationKind.Enabled = false;
            cbCalculationKind.Enabled = false;
            cbEndOfServiceEffect.Enabled = false;

        }        
        #region Tool strip button clicks

        /// <summary>
        /// Dispatch is by the clicked item's Name, so a renamed toolbar button falls into the
        /// default case and does nothing.
        /// </summary>
        private void tsVacation_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":

                    Close();
                    break;

                case "btnSave":
                    try
                    {
                        endEdit();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);

                    }
                    break;

                case "btnDelete":
                    try
                    {

                        // The form stays open after a delete, and the text returned by the data
                        // layer is shown as a message.
                        string result = _fdm.Delete(_vacation);
                        AppHelper.ShowMessage(this, result);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnPrint":
                    {
                        // Replaces the Guid held in currentObj with the record object itself.
                        currentObj = _vacation;
                    }
                    break;

                default:
                    break;
            }

        }
        /// <summary>
        /// The form closes only when Persist returns without throwing. On error the message is
        /// shown and the form stays open for correction. A null SelectedValue makes its enum cast
        /// throw, which lands in the catch. tbNumber and the once-off pickers are not read here,
        /// because the pickers already wrote into _vacation when chosen.
        /// </summary>
        private void endEdit()
        {
            try
            {
                _vacation.Code = tbCode.Text;
                _vacation.EnglishName = tbEnglishName.Text;
                _vacation.LocalName = tbLocalName.Text;
                _vacation.VacationKind = (VacationVO.VacationKinds)cbVacationKind.SelectedValue;
                _vacation.CalculationKind = (VacationVO.CalculationKinds)cbCalculationKind.SelectedValue;
                _vacation.EndOfServiceEffect = (VacationVO.EndOfServiceEffects)cbEndOfServiceEffect.SelectedValue;
                _vacation.SalaryEffect = (VacationVO.SalaryEffects)cbSalaryEffect.SelectedValue;
                _vacation.Note = tbNote.Text;
                _vacation.VacationDays = tbVacationDays.Text.ToInt();
                _vacation.ForYears = tbForYears.Text.ToInt();
                AppHelper.ShowMessage(_fdm.Persist(_vacation));
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);

            }


        }
        #endregion

        private void stbParent_SelectClick(object sender, EventArgs e)
        {

        }
        private void stbAccount_SelectClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On leaving, rebuilds the English name from the local one, passing the current English
        /// text to the translator as well. Together with the handler below, leaving either name
        /// field can rewrite the other.
        /// </summary>
        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            tbEnglishName.Text = TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            tbLocalName.Text = TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }

        private void stbOnceOffCalculation_SelectClick(object sender, EventArgs e)
        {
            // The as cast stores null when the selection returns nothing of this type, clearing
            // the record's reference.
            _vacation.OnceOffCalculation = (sender as WinButtonEdit).ShowEntitySelect(Kinds.OnceOffCalculation) as OnceOffCalculationSettingVO;
        }

        private void stbOnceOffElement_SelectClick(object sender, EventArgs e)
        {
            _vacation.OnceOffElement = (sender as WinButtonEdit).ShowEntitySelect(Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Elements) as HRDictionaryVO;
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
        /// Besides placing controls, this wires Load, the toolbar's ItemClicked, both Leave
        /// handlers and both SelectClick handlers. Renaming any of those handlers needs the
        /// matching line here changed.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            tbCode = new WinTextBox(components);
            tbLocalName = new WinTextBox(components);
            tbEnglishName = new WinTextBox(components);
            tsVacation = new WinToolStripItm(components);
            cbVacationKind = new WinComboBox();
            cbCalculationKind = new WinComboBox();
            tbNumber = new WinTextBox(components);
            tbVacationDays = new WinTextBox(components);
            tbNote = new WinTextBox(components);
            tbForYears = new WinTextBox(components);
            cbEndOfServiceEffect = new WinComboBox();
            cbSalaryEffect = new WinComboBox();
            stbOnceOffElement = new WinButtonEdit();
            stbOnceOffCalculation = new WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(stbOnceOffElement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stbOnceOffCalculation.Properties)).BeginInit();
            SuspendLayout();
            // 
            // tbCode
            // 
            tbCode.DecmailRound = 2;
            tbCode.DelayedTextChangedTimeout = 0;
            tbCode.IsDecmailRound = false;
            tbCode.Label = "Code";
            tbCode.LabelArabic = "الكود";
            tbCode.Location = new Point(91, 53);
            tbCode.Name = "tbCode";
            tbCode.Size = new Size(165, 20);
            tbCode.TabIndex = 49;
            // 
            // tbLocalName
            // 
            tbLocalName.DecmailRound = 2;
            tbLocalName.DelayedTextChangedTimeout = 0;
            tbLocalName.IsDecmailRound = false;
            tbLocalName.Label = "Local Name";
            tbLocalName.LabelArabic = "الاسم";
            tbLocalName.Location = new Point(91, 79);
            tbLocalName.Name = "tbLocalName";
            tbLocalName.Size = new Size(165, 20);
            tbLocalName.TabIndex = 51;
            tbLocalName.Leave += tbLocalName_Leave;
            // 
            // tbEnglishName
            // 
            tbEnglishName.DecmailRound = 2;
            tbEnglishName.DelayedTextChangedTimeout = 0;
            tbEnglishName.IsDecmailRound = false;
            tbEnglishName.Label = "English Name";
            tbEnglishName.LabelArabic = "الاسم الاجنبي";
            tbEnglishName.Location = new Point(374, 79);
            tbEnglishName.Name = "tbEnglishName";
            tbEnglishName.Size = new Size(165, 20);
            tbEnglishName.TabIndex = 52;
            tbEnglishName.Leave += tbEnglishName_Leave;
            // 
            // tsVacation
            // 
            tsVacation.Location = new Point(0, 0);
            tsVacation.Name = "tsVacation";
            tsVacation.Size = new Size(671, 38);
            tsVacation.TabIndex = 50;
            tsVacation.tb_KeyDown = null;
            tsVacation.Text = "winToolStripItm1";
            tsVacation.ItemClicked += tsVacation_Click;
            // 
            // cbVacationKind
            // 
            cbVacationKind.ChekForItemExists = false;
            cbVacationKind.DisplayMember = "DisplayMember";
            cbVacationKind.FormattingEnabled = true;
            cbVacationKind.ItemsDataSource = null;
            cbVacationKind.Label = "Type";
            cbVacationKind.LabelArabic = "النوع";
            cbVacationKind.Location = new Point(91, 105);
            cbVacationKind.Name = "cbVacationKind";
            cbVacationKind.ShowUnselectedItem = false;
            cbVacationKind.Size = new Size(165, 21);
            cbVacationKind.TabIndex = 56;
            cbVacationKind.ValueMember = "ValueMember";
            // 
            // cbCalculationKind
            // 
            cbCalculationKind.ChekForItemExists = false;
            cbCalculationKind.DisplayMember = "DisplayMember";
            cbCalculationKind.FormattingEnabled = true;
            cbCalculationKind.ItemsDataSource = null;
            cbCalculationKind.Label = "Calc Kind";
            cbCalculationKind.LabelArabic = "نوع الأحتساب";
            cbCalculationKind.Location = new Point(374, 105);
            cbCalculationKind.Name = "cbCalculationKind";
            cbCalculationKind.ShowUnselectedItem = false;
            cbCalculationKind.Size = new Size(165, 21);
            cbCalculationKind.TabIndex = 56;
            cbCalculationKind.ValueMember = "ValueMember";
            // 
            // tbNumber
            // 
            tbNumber.DecmailRound = 2;
            tbNumber.DelayedTextChangedTimeout = 0;
            tbNumber.IsDecmailRound = false;
            tbNumber.Label = "Number";
            tbNumber.LabelArabic = "الرقم";
            tbNumber.Location = new Point(374, 53);
            tbNumber.Name = "tbNumber";
            tbNumber.Size = new Size(165, 20);
            tbNumber.TabIndex = 71;
            // 
            // tbVacationDays
            // 
            tbVacationDays.DecmailRound = 2;
            tbVacationDays.DelayedTextChangedTimeout = 0;
            tbVacationDays.IsDecmailRound = false;
            tbVacationDays.Label = "Days";
            tbVacationDays.LabelArabic = "عدد الايام";
            tbVacationDays.Location = new Point(91, 132);
            tbVacationDays.Name = "tbVacationDays";
            tbVacationDays.Size = new Size(165, 20);
            tbVacationDays.TabIndex = 71;
            // 
            // tbNote
            // 
            tbNote.DecmailRound = 2;
            tbNote.DelayedTextChangedTimeout = 0;
            tbNote.IsDecmailRound = false;
            tbNote.Label = "Note";
            tbNote.LabelArabic = "البيان";
            tbNote.Location = new Point(91, 158);
            tbNote.Name = "tbNote";
            tbNote.Size = new Size(165, 20);
            tbNote.TabIndex = 71;
            // 
            // tbForYears
            // 
            tbForYears.DecmailRound = 2;
            tbForYears.DelayedTextChangedTimeout = 0;
            tbForYears.IsDecmailRound = false;
            tbForYears.Label = "For Years";
            tbForYears.LabelArabic = "لسنوات";
            tbForYears.Location = new Point(374, 132);
            tbForYears.Name = "tbForYears";
            tbForYears.Size = new Size(165, 20);
            tbForYears.TabIndex = 71;
            // 
            // cbEndOfServiceEffect
            // 
            cbEndOfServiceEffect.ChekForItemExists = false;
            cbEndOfServiceEffect.DisplayMember = "DisplayMember";
            cbEndOfServiceEffect.FormattingEnabled = true;
            cbEndOfServiceEffect.ItemsDataSource = null;
            cbEndOfServiceEffect.Label = "End Of Service Effect";
            cbEndOfServiceEffect.LabelArabic = "التأثير على نهاية الخدمة";
            cbEndOfServiceEffect.Location = new Point(374, 157);
            cbEndOfServiceEffect.Name = "cbEndOfServiceEffect";
            cbEndOfServiceEffect.ShowUnselectedItem = false;
            cbEndOfServiceEffect.Size = new Size(165, 21);
            cbEndOfServiceEffect.TabIndex = 56;
            cbEndOfServiceEffect.ValueMember = "ValueMember";
            // 
            // cbSalaryEffect
            // 
            cbSalaryEffect.ChekForItemExists = false;
            cbSalaryEffect.DisplayMember = "DisplayMember";
            cbSalaryEffect.FormattingEnabled = true;
            cbSalaryEffect.ItemsDataSource = null;
            cbSalaryEffect.Label = "Salary Effect";
            cbSalaryEffect.LabelArabic = "التأثير على الراتب";
            cbSalaryEffect.Location = new Point(374, 184);
            cbSalaryEffect.Name = "cbSalaryEffect";
            cbSalaryEffect.ShowUnselectedItem = false;
            cbSalaryEffect.Size = new Size(165, 21);
            cbSalaryEffect.TabIndex = 56;
            cbSalaryEffect.ValueMember = "ValueMember";
            // 
            // stbOnceOffElement
            // 
            stbOnceOffElement.Label = "Once off element";
            stbOnceOffElement.LabelArabic = "البدل الاني";
            stbOnceOffElement.Location = new Point(91, 184);
            stbOnceOffElement.Name = "stbOnceOffElement";
            stbOnceOffElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close) });
            stbOnceOffElement.Size = new Size(165, 20);
            stbOnceOffElement.TabIndex = 102;
            stbOnceOffElement.SelectClick += stbOnceOffElement_SelectClick;
            // 
            // stbOnceOffCalculation
            // 
            stbOnceOffCalculation.Label = " Once off calculation";
            stbOnceOffCalculation.LabelArabic = "احتساب البدل الاني";
            stbOnceOffCalculation.Location = new Point(91, 210);
            stbOnceOffCalculation.Name = "stbOnceOffCalculation";
            stbOnceOffCalculation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close) });
            stbOnceOffCalculation.Size = new Size(165, 20);
            stbOnceOffCalculation.TabIndex = 104;
            stbOnceOffCalculation.SelectClick += stbOnceOffCalculation_SelectClick;
            // 
            // frmVacation
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(671, 268);
            Controls.Add(stbOnceOffCalculation);
            Controls.Add(stbOnceOffElement);
            Controls.Add(tbNote);
            Controls.Add(tbForYears);
            Controls.Add(tbVacationDays);
            Controls.Add(tbNumber);
            Controls.Add(cbSalaryEffect);
            Controls.Add(cbEndOfServiceEffect);
            Controls.Add(cbCalculationKind);
            Controls.Add(cbVacationKind);
            Controls.Add(tbCode);
            Controls.Add(tbLocalName);
            Controls.Add(tbEnglishName);
            Controls.Add(tsVacation);
            Name = "frmVacation";
            Text = "New Vacation ";
            Load += frmHRDictionary_Load;
            ((System.ComponentModel.ISupportInitialize)(stbOnceOffElement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stbOnceOffCalculation.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
