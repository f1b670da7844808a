namespace HRApp.Salary
{
    partial class frmSalaryCalculationItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalaryCalculationItem));
            this.groupBoxBank = new System.Windows.Forms.GroupBox();
            this.tbEmployeeCount = new WinControls.WinTextBox(this.components);
            this.tbNetTotal = new WinControls.WinTextBox(this.components);
            this.tbOnceOffAllowanceTotal = new WinControls.WinTextBox(this.components);
            this.tbAllowanceTotal = new WinControls.WinTextBox(this.components);
            this.tbOnceOffDeductionTotal = new WinControls.WinTextBox(this.components);
            this.tbDeductionTotal = new WinControls.WinTextBox(this.components);
            this.tbBasicSalaryTotal = new WinControls.WinTextBox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtSalaryMonth = new WinControls.DevExpressControls.DevDateEdit();
            this.dtCalcDate = new WinControls.DevExpressControls.DevDateEdit();
            this.lEntryVoucherInfo = new DevExpress.XtraEditors.LabelControl();
            this.cbIgnorOnceOffDeduction = new WinControls.WinCheckBox();
            this.cbIgnorOnceOffAllowance = new WinControls.WinCheckBox();
            this.cbAllEmployee = new WinControls.WinCheckBox();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tsSalaryCalculationItem = new WinControls.WinToolStripItm(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageInfo = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageEmployees = new DevExpress.XtraTab.XtraTabPage();
            this.btnDeleteEmployee = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddEmployee = new DevExpress.XtraEditors.SimpleButton();
            this.gcEmpoyeeIndex = new DevExpress.XtraGrid.GridControl();
            this.gvEmpoyeeIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.stbDepartment = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.groupBoxBank.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtSalaryMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSalaryMonth.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageEmployees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmpoyeeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmpoyeeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBank
            // 
            this.groupBoxBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBank.Controls.Add(this.tbEmployeeCount);
            this.groupBoxBank.Controls.Add(this.tbNetTotal);
            this.groupBoxBank.Controls.Add(this.tbOnceOffAllowanceTotal);
            this.groupBoxBank.Controls.Add(this.tbAllowanceTotal);
            this.groupBoxBank.Controls.Add(this.tbOnceOffDeductionTotal);
            this.groupBoxBank.Controls.Add(this.tbDeductionTotal);
            this.groupBoxBank.Controls.Add(this.tbBasicSalaryTotal);
            this.groupBoxBank.Location = new System.Drawing.Point(1, 175);
            this.groupBoxBank.Name = "groupBoxBank";
            this.groupBoxBank.Size = new System.Drawing.Size(881, 123);
            this.groupBoxBank.TabIndex = 282;
            this.groupBoxBank.TabStop = false;
            this.groupBoxBank.Text = "Total Info";
            // 
            // tbEmployeeCount
            // 
            this.tbEmployeeCount.DecmailRound = 2;
            this.tbEmployeeCount.DelayedTextChangedTimeout = 0;
            this.tbEmployeeCount.IsDecmailRound = false;
            this.tbEmployeeCount.Label = "Employee Count";
            this.tbEmployeeCount.LabelArabic = "عدد الموظفين";
            this.tbEmployeeCount.Location = new System.Drawing.Point(109, 16);
            this.tbEmployeeCount.Name = "tbEmployeeCount";
            this.tbEmployeeCount.ReadOnly = true;
            this.tbEmployeeCount.Size = new System.Drawing.Size(165, 21);
            this.tbEmployeeCount.TabIndex = 239;
            // 
            // tbNetTotal
            // 
            this.tbNetTotal.DecmailRound = 2;
            this.tbNetTotal.DelayedTextChangedTimeout = -2147483648;
            this.tbNetTotal.IsDecmailRound = false;
            this.tbNetTotal.Label = "Net";
            this.tbNetTotal.LabelArabic = "الاجمالي";
            this.tbNetTotal.Location = new System.Drawing.Point(109, 94);
            this.tbNetTotal.Name = "tbNetTotal";
            this.tbNetTotal.ReadOnly = true;
            this.tbNetTotal.Size = new System.Drawing.Size(165, 21);
            this.tbNetTotal.TabIndex = 239;
            // 
            // tbOnceOffAllowanceTotal
            // 
            this.tbOnceOffAllowanceTotal.DecmailRound = 2;
            this.tbOnceOffAllowanceTotal.DelayedTextChangedTimeout = 0;
            this.tbOnceOffAllowanceTotal.IsDecmailRound = false;
            this.tbOnceOffAllowanceTotal.Label = "OnceOff Allowance";
            this.tbOnceOffAllowanceTotal.LabelArabic = "البدلات الانية";
            this.tbOnceOffAllowanceTotal.Location = new System.Drawing.Point(109, 68);
            this.tbOnceOffAllowanceTotal.Name = "tbOnceOffAllowanceTotal";
            this.tbOnceOffAllowanceTotal.ReadOnly = true;
            this.tbOnceOffAllowanceTotal.Size = new System.Drawing.Size(165, 21);
            this.tbOnceOffAllowanceTotal.TabIndex = 239;
            // 
            // tbAllowanceTotal
            // 
            this.tbAllowanceTotal.DecmailRound = 2;
            this.tbAllowanceTotal.DelayedTextChangedTimeout = -2147483648;
            this.tbAllowanceTotal.IsDecmailRound = false;
            this.tbAllowanceTotal.Label = "Allowances";
            this.tbAllowanceTotal.LabelArabic = "إجمالي البدلات";
            this.tbAllowanceTotal.Location = new System.Drawing.Point(109, 42);
            this.tbAllowanceTotal.Name = "tbAllowanceTotal";
            this.tbAllowanceTotal.ReadOnly = true;
            this.tbAllowanceTotal.Size = new System.Drawing.Size(165, 21);
            this.tbAllowanceTotal.TabIndex = 239;
            // 
            // tbOnceOffDeductionTotal
            // 
            this.tbOnceOffDeductionTotal.DecmailRound = 2;
            this.tbOnceOffDeductionTotal.DelayedTextChangedTimeout = 0;
            this.tbOnceOffDeductionTotal.IsDecmailRound = false;
            this.tbOnceOffDeductionTotal.Label = "Once Off   Deductions";
            this.tbOnceOffDeductionTotal.LabelArabic = "الخصومات الانية";
            this.tbOnceOffDeductionTotal.Location = new System.Drawing.Point(482, 68);
            this.tbOnceOffDeductionTotal.Name = "tbOnceOffDeductionTotal";
            this.tbOnceOffDeductionTotal.ReadOnly = true;
            this.tbOnceOffDeductionTotal.Size = new System.Drawing.Size(165, 21);
            this.tbOnceOffDeductionTotal.TabIndex = 238;
            // 
            // tbDeductionTotal
            // 
            this.tbDeductionTotal.DecmailRound = 2;
            this.tbDeductionTotal.DelayedTextChangedTimeout = -2147483648;
            this.tbDeductionTotal.IsDecmailRound = false;
            this.tbDeductionTotal.Label = "Deductions";
            this.tbDeductionTotal.LabelArabic = "الخصومات";
            this.tbDeductionTotal.Location = new System.Drawing.Point(482, 42);
            this.tbDeductionTotal.Name = "tbDeductionTotal";
            this.tbDeductionTotal.ReadOnly = true;
            this.tbDeductionTotal.Size = new System.Drawing.Size(165, 21);
            this.tbDeductionTotal.TabIndex = 238;
            // 
            // tbBasicSalaryTotal
            // 
            this.tbBasicSalaryTotal.DecmailRound = 2;
            this.tbBasicSalaryTotal.DelayedTextChangedTimeout = -2147483648;
            this.tbBasicSalaryTotal.IsDecmailRound = false;
            this.tbBasicSalaryTotal.Label = "BasicSalary";
            this.tbBasicSalaryTotal.LabelArabic = "الراتب الاساسي";
            this.tbBasicSalaryTotal.Location = new System.Drawing.Point(482, 16);
            this.tbBasicSalaryTotal.Name = "tbBasicSalaryTotal";
            this.tbBasicSalaryTotal.ReadOnly = true;
            this.tbBasicSalaryTotal.Size = new System.Drawing.Size(165, 21);
            this.tbBasicSalaryTotal.TabIndex = 238;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.stbEmployee);
            this.groupBox1.Controls.Add(this.stbBranch);
            this.groupBox1.Controls.Add(this.stbDepartment);
            this.groupBox1.Controls.Add(this.dtSalaryMonth);
            this.groupBox1.Controls.Add(this.dtCalcDate);
            this.groupBox1.Controls.Add(this.lEntryVoucherInfo);
            this.groupBox1.Controls.Add(this.cbIgnorOnceOffDeduction);
            this.groupBox1.Controls.Add(this.cbIgnorOnceOffAllowance);
            this.groupBox1.Controls.Add(this.cbAllEmployee);
            this.groupBox1.Controls.Add(this.tbCode);
            this.groupBox1.Location = new System.Drawing.Point(3, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(879, 156);
            this.groupBox1.TabIndex = 282;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Info";
            // 
            // dtSalaryMonth
            // 
            this.dtSalaryMonth.DateTypes = WinControls.DevExpressControls.DateTypes.Month;
            this.dtSalaryMonth.EditValue = new System.DateTime(2024, 6, 22, 11, 3, 46, 286);
            this.dtSalaryMonth.Label = "Calc For";
            this.dtSalaryMonth.LabelArabic = "إحتساب لشهر";
            this.dtSalaryMonth.Location = new System.Drawing.Point(109, 42);
            this.dtSalaryMonth.Name = "dtSalaryMonth";
            this.dtSalaryMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtSalaryMonth.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtSalaryMonth.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtSalaryMonth.Properties.MaskSettings.Set("mask", "Y");
            this.dtSalaryMonth.Properties.UseMaskAsDisplayFormat = true;
            this.dtSalaryMonth.Size = new System.Drawing.Size(163, 20);
            this.dtSalaryMonth.TabIndex = 454;
            // 
            // dtCalcDate
            // 
            this.dtCalcDate.DateTypes = WinControls.DevExpressControls.DateTypes.Date;
            this.dtCalcDate.EditValue = new System.DateTime(2024, 6, 22, 11, 3, 46, 294);
            this.dtCalcDate.Label = "Calc Date";
            this.dtCalcDate.LabelArabic = "تاريخ الاحتساب";
            this.dtCalcDate.Location = new System.Drawing.Point(476, 16);
            this.dtCalcDate.Name = "dtCalcDate";
            this.dtCalcDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCalcDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtCalcDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.dtCalcDate.Properties.MaskSettings.Set("mask", "d");
            this.dtCalcDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtCalcDate.Size = new System.Drawing.Size(163, 20);
            this.dtCalcDate.TabIndex = 453;
            // 
            // lEntryVoucherInfo
            // 
            this.lEntryVoucherInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lEntryVoucherInfo.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("lEntryVoucherInfo.Appearance.Image")));
            this.lEntryVoucherInfo.Appearance.Options.UseFont = true;
            this.lEntryVoucherInfo.Appearance.Options.UseImage = true;
            this.lEntryVoucherInfo.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lEntryVoucherInfo.LineVisible = true;
            this.lEntryVoucherInfo.Location = new System.Drawing.Point(720, 115);
            this.lEntryVoucherInfo.Name = "lEntryVoucherInfo";
            this.lEntryVoucherInfo.Size = new System.Drawing.Size(72, 36);
            this.lEntryVoucherInfo.TabIndex = 428;
            this.lEntryVoucherInfo.Text = "Entry";
            this.lEntryVoucherInfo.Visible = false;
            this.lEntryVoucherInfo.DoubleClick += new System.EventHandler(this.lEntryVoucherInfo_DoubleClick);
            // 
            // cbIgnorOnceOffDeduction
            // 
            this.cbIgnorOnceOffDeduction.AutoSize = true;
            this.cbIgnorOnceOffDeduction.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIgnorOnceOffDeduction.IsLabelTop = false;
            this.cbIgnorOnceOffDeduction.Label = "Ignor OnceOff Deduction";
            this.cbIgnorOnceOffDeduction.LabelArabic = "تجاهل الحسومات الانية";
            this.cbIgnorOnceOffDeduction.Location = new System.Drawing.Point(476, 127);
            this.cbIgnorOnceOffDeduction.Name = "cbIgnorOnceOffDeduction";
            this.cbIgnorOnceOffDeduction.Size = new System.Drawing.Size(15, 14);
            this.cbIgnorOnceOffDeduction.TabIndex = 405;
            this.cbIgnorOnceOffDeduction.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIgnorOnceOffDeduction.UseVisualStyleBackColor = true;
            // 
            // cbIgnorOnceOffAllowance
            // 
            this.cbIgnorOnceOffAllowance.AutoSize = true;
            this.cbIgnorOnceOffAllowance.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIgnorOnceOffAllowance.IsLabelTop = false;
            this.cbIgnorOnceOffAllowance.Label = "Ignor OnceOff Allowance";
            this.cbIgnorOnceOffAllowance.LabelArabic = "تجاهل البدلات الانية";
            this.cbIgnorOnceOffAllowance.Location = new System.Drawing.Point(259, 127);
            this.cbIgnorOnceOffAllowance.Name = "cbIgnorOnceOffAllowance";
            this.cbIgnorOnceOffAllowance.Size = new System.Drawing.Size(15, 14);
            this.cbIgnorOnceOffAllowance.TabIndex = 405;
            this.cbIgnorOnceOffAllowance.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbIgnorOnceOffAllowance.UseVisualStyleBackColor = true;
            // 
            // cbAllEmployee
            // 
            this.cbAllEmployee.AutoSize = true;
            this.cbAllEmployee.Checked = true;
            this.cbAllEmployee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAllEmployee.FromValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAllEmployee.IsLabelTop = false;
            this.cbAllEmployee.Label = "All Employee";
            this.cbAllEmployee.LabelArabic = "كل الموظفين";
            this.cbAllEmployee.Location = new System.Drawing.Point(476, 68);
            this.cbAllEmployee.Name = "cbAllEmployee";
            this.cbAllEmployee.Size = new System.Drawing.Size(15, 14);
            this.cbAllEmployee.TabIndex = 405;
            this.cbAllEmployee.ToValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cbAllEmployee.UseVisualStyleBackColor = true;
            this.cbAllEmployee.CheckedChanged += new System.EventHandler(this.cbAllEmployee_CheckedChanged);
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = -2147483648;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(109, 16);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(165, 21);
            this.tbCode.TabIndex = 20;
            // 
            // tsSalaryCalculationItem
            // 
            this.tsSalaryCalculationItem.Location = new System.Drawing.Point(0, 0);
            this.tsSalaryCalculationItem.Name = "tsSalaryCalculationItem";
            this.tsSalaryCalculationItem.Size = new System.Drawing.Size(884, 38);
            this.tsSalaryCalculationItem.TabIndex = 0;
            this.tsSalaryCalculationItem.tb_KeyDown = null;
            this.tsSalaryCalculationItem.Text = "winToolStripItm1";
            this.tsSalaryCalculationItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSalaryCalculationItem_ItemClicked);
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = -486539264;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(112, 307);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(532, 21);
            this.tbNote.TabIndex = 283;
            this.tbNote.DelayedTextChanged += new System.EventHandler(this.tbNote_DelayedTextChanged);
            this.tbNote.TextChanged += new System.EventHandler(this.tbNote_TextChanged);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 38);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabPageInfo;
            this.xtraTabControl1.Size = new System.Drawing.Size(884, 362);
            this.xtraTabControl1.TabIndex = 285;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageInfo,
            this.tabPageEmployees});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.groupBox1);
            this.tabPageInfo.Controls.Add(this.tbNote);
            this.tabPageInfo.Controls.Add(this.groupBoxBank);
            this.tabPageInfo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabPageInfo.ImageOptions.SvgImage")));
            this.tabPageInfo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(882, 334);
            this.tabPageInfo.Text = "Info";
            // 
            // tabPageEmployees
            // 
            this.tabPageEmployees.Controls.Add(this.btnDeleteEmployee);
            this.tabPageEmployees.Controls.Add(this.btnAddEmployee);
            this.tabPageEmployees.Controls.Add(this.gcEmpoyeeIndex);
            this.tabPageEmployees.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageEmployees.ImageOptions.Image")));
            this.tabPageEmployees.Name = "tabPageEmployees";
            this.tabPageEmployees.Size = new System.Drawing.Size(882, 334);
            this.tabPageEmployees.Text = "Employees";
            // 
            // btnDeleteEmployee
            // 
            this.btnDeleteEmployee.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteEmployee.ImageOptions.Image")));
            this.btnDeleteEmployee.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteEmployee.ImageOptions.SvgImage")));
            this.btnDeleteEmployee.Location = new System.Drawing.Point(45, 3);
            this.btnDeleteEmployee.Name = "btnDeleteEmployee";
            this.btnDeleteEmployee.Size = new System.Drawing.Size(35, 35);
            this.btnDeleteEmployee.TabIndex = 5;
            this.btnDeleteEmployee.Click += new System.EventHandler(this.btnDeleteEmployee_Click);
            // 
            // btnAddEmployee
            // 
            this.btnAddEmployee.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddEmployee.ImageOptions.Image")));
            this.btnAddEmployee.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddEmployee.ImageOptions.SvgImage")));
            this.btnAddEmployee.Location = new System.Drawing.Point(3, 3);
            this.btnAddEmployee.Name = "btnAddEmployee";
            this.btnAddEmployee.Size = new System.Drawing.Size(35, 35);
            this.btnAddEmployee.TabIndex = 6;
            this.btnAddEmployee.Click += new System.EventHandler(this.btnAddEmployee_Click);
            // 
            // gcEmpoyeeIndex
            // 
            this.gcEmpoyeeIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEmpoyeeIndex.Location = new System.Drawing.Point(3, 44);
            this.gcEmpoyeeIndex.MainView = this.gvEmpoyeeIndex;
            this.gcEmpoyeeIndex.Name = "gcEmpoyeeIndex";
            this.gcEmpoyeeIndex.Size = new System.Drawing.Size(857, 291);
            this.gcEmpoyeeIndex.TabIndex = 2;
            this.gcEmpoyeeIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmpoyeeIndex});
            // 
            // gvEmpoyeeIndex
            // 
            this.gvEmpoyeeIndex.GridControl = this.gcEmpoyeeIndex;
            this.gvEmpoyeeIndex.Name = "gvEmpoyeeIndex";
            this.gvEmpoyeeIndex.OptionsView.ShowGroupPanel = false;
            // 
            // stbDepartment
            // 
            this.stbDepartment.Label = "Department";
            this.stbDepartment.LabelArabic = "القسم";
            this.stbDepartment.Location = new System.Drawing.Point(109, 68);
            this.stbDepartment.Name = "stbDepartment";
            this.stbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbDepartment.Size = new System.Drawing.Size(163, 20);
            this.stbDepartment.TabIndex = 467;
            this.stbDepartment.SelectClick += new System.EventHandler(this.stbDepartment_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(109, 95);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(163, 20);
            this.stbBranch.TabIndex = 468;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(476, 42);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(163, 20);
            this.stbEmployee.TabIndex = 469;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // frmSalaryCalculationItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 400);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tsSalaryCalculationItem);
            this.Name = "frmSalaryCalculationItem";
            this.Text = "Salary Calculation";
            this.Load += new System.EventHandler(this.frmSalaryCalculationItem_Load);
            this.groupBoxBank.ResumeLayout(false);
            this.groupBoxBank.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtSalaryMonth.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSalaryMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtCalcDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.tabPageEmployees.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEmpoyeeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmpoyeeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WinControls.WinToolStripItm tsSalaryCalculationItem;
        private WinControls.WinTextBox tbCode;
        private System.Windows.Forms.GroupBox groupBoxBank;
        private WinControls.WinTextBox tbAllowanceTotal;
        private WinControls.WinTextBox tbBasicSalaryTotal;
        private System.Windows.Forms.GroupBox groupBox1;
        private WinControls.WinCheckBox cbAllEmployee;
        private WinControls.WinCheckBox cbIgnorOnceOffDeduction;
        private WinControls.WinCheckBox cbIgnorOnceOffAllowance;
        private WinControls.WinTextBox tbEmployeeCount;
        private WinControls.WinTextBox tbDeductionTotal;
        private WinControls.WinTextBox tbOnceOffAllowanceTotal;
        private WinControls.WinTextBox tbOnceOffDeductionTotal;
        private WinControls.WinTextBox tbNetTotal;
        private DevExpress.XtraEditors.LabelControl lEntryVoucherInfo;
        private WinControls.WinTextBox tbNote;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageInfo;
        private DevExpress.XtraTab.XtraTabPage tabPageEmployees;
        private DevExpress.XtraGrid.GridControl gcEmpoyeeIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmpoyeeIndex;
        private DevExpress.XtraEditors.SimpleButton btnDeleteEmployee;
        private DevExpress.XtraEditors.SimpleButton btnAddEmployee;
        private WinControls.DevExpressControls.DevDateEdit dtCalcDate;
        private WinControls.DevExpressControls.DevDateEdit dtSalaryMonth;
        private WinControls.WinButtonEdit stbDepartment;
        private WinControls.WinButtonEdit stbBranch;
        private WinControls.WinButtonEdit stbEmployee;
    }
}
