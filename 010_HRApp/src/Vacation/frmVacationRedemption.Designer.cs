namespace HRApp.Vacation
{
    partial class frmVacationRedemption
    {
        private global::WinControls.DevExpressControls.DevDateEdit dtOrderDate;
        private global::WinControls.WinTextBox tbCode;
        private global::WinControls.WinToolStripItm tsVacationRedemption;
        private global::WinControls.WinTextBox tbVacationDays;
        private global::WinControls.WinTextBox tbBalance;
        private global::WinControls.WinTextBox tbRemaining;
        private global::WinControls.WinTextBox tbNote;
        private global::WinControls.WinTextBox tbReturnNote;

        private System.ComponentModel.IContainer components = null;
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
            components = new System.ComponentModel.Container();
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            dtOrderDate = new WinControls.DevExpressControls.DevDateEdit();
            tbCode = new global::WinControls.WinTextBox(components);
            tsVacationRedemption = new global::WinControls.WinToolStripItm(components);
            tbVacationDays = new global::WinControls.WinTextBox(components);
            tbBalance = new global::WinControls.WinTextBox(components);
            tbRemaining = new global::WinControls.WinTextBox(components);
            tbNote = new global::WinControls.WinTextBox(components);
            tbReturnNote = new global::WinControls.WinTextBox(components);
            tbNumber = new global::WinControls.WinTextBox(components);
            cbCreateOnceOffAllowance = new global::WinControls.WinCheckBox();
            stbVacation = new global::WinControls.WinButtonEdit();
            stbEmployee = new global::WinControls.WinButtonEdit();
            stbOnceOffCalculation = new global::WinControls.WinButtonEdit();
            stbOnceOffElement = new global::WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)dtOrderDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtOrderDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stbVacation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stbEmployee.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stbOnceOffCalculation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stbOnceOffElement.Properties).BeginInit();
            SuspendLayout();
            // 
            // dtOrderDate
            // 
            dtOrderDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            dtOrderDate.EditValue = new System.DateTime(2024, 6, 13, 11, 22, 37, 558);
            dtOrderDate.Label = "Order Date";
            dtOrderDate.LabelArabic = "تاريخ الطلب";
            dtOrderDate.Location = new System.Drawing.Point(99, 94);
            dtOrderDate.Name = "dtOrderDate";
            dtOrderDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtOrderDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtOrderDate.Properties.MaskSettings.Set("mask", "d");
            dtOrderDate.Properties.UseMaskAsDisplayFormat = true;
            dtOrderDate.Size = new System.Drawing.Size(150, 20);
            dtOrderDate.TabIndex = 2487;
            // 
            // tbCode
            // 
            tbCode.DecmailRound = 2;
            tbCode.DelayedTextChangedTimeout = 0;
            tbCode.IsDecmailRound = false;
            tbCode.Label = "Code";
            tbCode.LabelArabic = "الكود";
            tbCode.Location = new System.Drawing.Point(99, 68);
            tbCode.Name = "tbCode";
            tbCode.Size = new System.Drawing.Size(150, 20);
            tbCode.TabIndex = 2486;
            // 
            // tsVacationRedemption
            // 
            tsVacationRedemption.Location = new System.Drawing.Point(0, 0);
            tsVacationRedemption.Name = "tsVacationRedemption";
            tsVacationRedemption.Size = new System.Drawing.Size(800, 38);
            tsVacationRedemption.TabIndex = 2491;
            tsVacationRedemption.tb_KeyDown = null;
            tsVacationRedemption.Text = "winToolStripItm1";
            tsVacationRedemption.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tsVacationRedemption_ItemClicked);
            // 
            // tbVacationDays
            // 
            tbVacationDays.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            tbVacationDays.DecmailRound = 2;
            tbVacationDays.DelayedTextChangedTimeout = 0;
            tbVacationDays.IsDecmailRound = false;
            tbVacationDays.Label = "Vacation Days";
            tbVacationDays.LabelArabic = "أيام الإجازة";
            tbVacationDays.Location = new System.Drawing.Point(99, 120);
            tbVacationDays.Name = "tbVacationDays";
            tbVacationDays.Size = new System.Drawing.Size(150, 20);
            tbVacationDays.TabIndex = 2492;
            // 
            // tbBalance
            // 
            tbBalance.DecmailRound = 2;
            tbBalance.DelayedTextChangedTimeout = 0;
            tbBalance.IsDecmailRound = false;
            tbBalance.Label = "Balance";
            tbBalance.LabelArabic = "الرصيد";
            tbBalance.Location = new System.Drawing.Point(378, 94);
            tbBalance.Name = "tbBalance";
            tbBalance.ReadOnly = true;
            tbBalance.Size = new System.Drawing.Size(149, 20);
            tbBalance.TabIndex = 2494;
            // 
            // tbRemaining
            // 
            tbRemaining.DecmailRound = 2;
            tbRemaining.DelayedTextChangedTimeout = 0;
            tbRemaining.IsDecmailRound = false;
            tbRemaining.Label = "Remaining";
            tbRemaining.LabelArabic = "المتبقي";
            tbRemaining.Location = new System.Drawing.Point(99, 146);
            tbRemaining.Name = "tbRemaining";
            tbRemaining.ReadOnly = true;
            tbRemaining.Size = new System.Drawing.Size(150, 20);
            tbRemaining.TabIndex = 2496;
            // 
            // tbNote
            // 
            tbNote.DecmailRound = 2;
            tbNote.DelayedTextChangedTimeout = 0;
            tbNote.IsDecmailRound = false;
            tbNote.Label = "Note";
            tbNote.LabelArabic = "ملاحظة";
            tbNote.Location = new System.Drawing.Point(99, 218);
            tbNote.Name = "tbNote";
            tbNote.Size = new System.Drawing.Size(428, 20);
            tbNote.TabIndex = 2505;
            // 
            // tbReturnNote
            // 
            tbReturnNote.DecmailRound = 2;
            tbReturnNote.DelayedTextChangedTimeout = 0;
            tbReturnNote.IsDecmailRound = false;
            tbReturnNote.Label = "Return Note";
            tbReturnNote.LabelArabic = "مذكرة الإرجاع";
            tbReturnNote.Location = new System.Drawing.Point(99, 244);
            tbReturnNote.Name = "tbReturnNote";
            tbReturnNote.Size = new System.Drawing.Size(428, 20);
            tbReturnNote.TabIndex = 2507;
            // 
            // tbNumber
            // 
            tbNumber.DecmailRound = 2;
            tbNumber.DelayedTextChangedTimeout = 0;
            tbNumber.IsDecmailRound = false;
            tbNumber.Label = "Number";
            tbNumber.LabelArabic = "رقم";
            tbNumber.Location = new System.Drawing.Point(377, 68);
            tbNumber.Name = "tbNumber";
            tbNumber.Size = new System.Drawing.Size(150, 20);
            tbNumber.TabIndex = 2531;
            // 
            // cbCreateOnceOffAllowance
            // 
            cbCreateOnceOffAllowance.AutoSize = true;
            cbCreateOnceOffAllowance.FromValue = 0m;
            cbCreateOnceOffAllowance.IsLabelTop = false;
            cbCreateOnceOffAllowance.Label = "Create once off allowance";
            cbCreateOnceOffAllowance.LabelArabic = "إنشاء دليل البدلات الاني";
            cbCreateOnceOffAllowance.Location = new System.Drawing.Point(377, 198);
            cbCreateOnceOffAllowance.Name = "cbCreateOnceOffAllowance";
            cbCreateOnceOffAllowance.Size = new System.Drawing.Size(15, 14);
            cbCreateOnceOffAllowance.TabIndex = 2564;
            cbCreateOnceOffAllowance.ToValue = 0m;
            cbCreateOnceOffAllowance.UseVisualStyleBackColor = true;
            cbCreateOnceOffAllowance.CheckedChanged += cbCreateOnceOffAllowance_CheckedChanged;
            // 
            // stbVacation
            // 
            stbVacation.Label = "Vacation";
            stbVacation.LabelArabic = "الإجازة";
            stbVacation.Location = new System.Drawing.Point(377, 120);
            stbVacation.Name = "stbVacation";
            stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            stbVacation.Size = new System.Drawing.Size(150, 20);
            stbVacation.TabIndex = 2582;
            stbVacation.SelectClick += new System.EventHandler(stbVacation_SelectClick);
            // 
            // stbEmployee
            // 
            stbEmployee.Label = "Employee";
            stbEmployee.LabelArabic = "الموظف";
            stbEmployee.Location = new System.Drawing.Point(377, 146);
            stbEmployee.Name = "stbEmployee";
            stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            stbEmployee.Size = new System.Drawing.Size(150, 20);
            stbEmployee.TabIndex = 2583;
            stbEmployee.SelectClick += new System.EventHandler(stbEmployee_SelectClick);
            // 
            // stbOnceOffCalculation
            // 
            stbOnceOffCalculation.Label = "Once off calculation";
            stbOnceOffCalculation.LabelArabic = "احتساب البدل الاني";
            stbOnceOffCalculation.Location = new System.Drawing.Point(99, 172);
            stbOnceOffCalculation.Name = "stbOnceOffCalculation";
            stbOnceOffCalculation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            stbOnceOffCalculation.Size = new System.Drawing.Size(150, 20);
            stbOnceOffCalculation.TabIndex = 2602;
            stbOnceOffCalculation.SelectClick += new System.EventHandler(stbOnceOffCalculation_SelectClick);
            // 
            // stbOnceOffElement
            // 
            stbOnceOffElement.Label = "Once off element";
            stbOnceOffElement.LabelArabic = "البدل الاني";
            stbOnceOffElement.Location = new System.Drawing.Point(377, 172);
            stbOnceOffElement.Name = "stbOnceOffElement";
            stbOnceOffElement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default), new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete) });
            stbOnceOffElement.Size = new System.Drawing.Size(150, 20);
            stbOnceOffElement.TabIndex = 2604;
            stbOnceOffElement.SelectClick += new System.EventHandler(stbOnceOffElement_SelectClick);
            // 
            // frmVacationRedemption
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(stbOnceOffElement);
            Controls.Add(stbOnceOffCalculation);
            Controls.Add(stbEmployee);
            Controls.Add(stbVacation);
            Controls.Add(cbCreateOnceOffAllowance);
            Controls.Add(tbNumber);
            Controls.Add(tbReturnNote);
            Controls.Add(tbNote);
            Controls.Add(tbRemaining);
            Controls.Add(tbBalance);
            Controls.Add(tbVacationDays);
            Controls.Add(tsVacationRedemption);
            Controls.Add(dtOrderDate);
            Controls.Add(tbCode);
            Name = "frmVacationRedemption";
            Text = "Vacation Redemption";
            Load += new System.EventHandler(frmVacationRedemption_Load);
            ((System.ComponentModel.ISupportInitialize)dtOrderDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtOrderDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)stbVacation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)stbEmployee.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)stbOnceOffCalculation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)stbOnceOffElement.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private global::WinControls.WinTextBox tbNumber;
        private global::WinControls.WinCheckBox cbCreateOnceOffAllowance;
        private global::WinControls.WinButtonEdit stbVacation;
        private global::WinControls.WinButtonEdit stbEmployee;
        private global::WinControls.WinButtonEdit stbOnceOffCalculation;
        private global::WinControls.WinButtonEdit stbOnceOffElement;
    }
}
