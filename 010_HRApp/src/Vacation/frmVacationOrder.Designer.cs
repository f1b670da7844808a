namespace HRApp.Vacation
{
    partial class frmVacationOrder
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVacationOrder));
            this.groupBoxBank = new System.Windows.Forms.GroupBox();
            this.gcVacationOrderDetail = new DevExpress.XtraGrid.GridControl();
            this.gvVacationOrderDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbHeader = new System.Windows.Forms.GroupBox();
            this.stbFromRequest = new WinControls.WinButtonEdit();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbVacation = new WinControls.WinButtonEdit();
            this.tbReturnNote = new WinControls.WinTextBox(this.components);
            this.dtReturnDate = new WinControls.WinDateTime(this.components);
            this.tbVacationDays = new WinControls.WinNumeric(this.components);
            this.dtFromDate = new WinControls.WinDateTime(this.components);
            this.dtToDate = new WinControls.WinDateTime(this.components);
            this.dtCalcDate = new WinControls.WinDateTime(this.components);
            this.tbBalance = new WinControls.WinTextBox(this.components);
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbRemaining = new WinControls.WinTextBox(this.components);
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.tsVacationOrderItem = new WinControls.WinToolStripItm(this.components);
            this.tabControlVacationOrder = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGid = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
            this.tabLastVacations = new DevExpress.XtraTab.XtraTabPage();
            this.gcVacationOrderList = new DevExpress.XtraGrid.GridControl();
            this.gvVacationOrderList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.groupBoxBank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrderDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrderDetail)).BeginInit();
            this.gbHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbFromRequest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVacationDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlVacationOrder)).BeginInit();
            this.tabControlVacationOrder.SuspendLayout();
            this.tabPageGid.SuspendLayout();
            this.tabLastVacations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrderList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrderList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBank
            // 
            this.groupBoxBank.Controls.Add(this.gcVacationOrderDetail);
            this.groupBoxBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBank.ForeColor = System.Drawing.Color.White;
            this.groupBoxBank.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBank.Name = "groupBoxBank";
            this.groupBoxBank.Size = new System.Drawing.Size(838, 252);
            this.groupBoxBank.TabIndex = 282;
            this.groupBoxBank.TabStop = false;
            this.groupBoxBank.Text = "Employees";
            // 
            // gcVacationOrderDetail
            // 
            this.gcVacationOrderDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVacationOrderDetail.Location = new System.Drawing.Point(3, 17);
            this.gcVacationOrderDetail.MainView = this.gvVacationOrderDetail;
            this.gcVacationOrderDetail.Name = "gcVacationOrderDetail";
            this.gcVacationOrderDetail.Size = new System.Drawing.Size(832, 232);
            this.gcVacationOrderDetail.TabIndex = 247;
            this.gcVacationOrderDetail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationOrderDetail});
            // 
            // gvVacationOrderDetail
            // 
            this.gvVacationOrderDetail.GridControl = this.gcVacationOrderDetail;
            this.gvVacationOrderDetail.Name = "gvVacationOrderDetail";
            // 
            // gbHeader
            // 
            this.gbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbHeader.Controls.Add(this.stbFromRequest);
            this.gbHeader.Controls.Add(this.stbEmployee);
            this.gbHeader.Controls.Add(this.stbVacation);
            this.gbHeader.Controls.Add(this.tbReturnNote);
            this.gbHeader.Controls.Add(this.dtReturnDate);
            this.gbHeader.Controls.Add(this.tbVacationDays);
            this.gbHeader.Controls.Add(this.dtFromDate);
            this.gbHeader.Controls.Add(this.dtToDate);
            this.gbHeader.Controls.Add(this.dtCalcDate);
            this.gbHeader.Controls.Add(this.tbBalance);
            this.gbHeader.Controls.Add(this.tbNote);
            this.gbHeader.Controls.Add(this.tbRemaining);
            this.gbHeader.Controls.Add(this.tbCode);
            this.gbHeader.Location = new System.Drawing.Point(2, 41);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new System.Drawing.Size(838, 231);
            this.gbHeader.TabIndex = 282;
            this.gbHeader.TabStop = false;
            this.gbHeader.Text = "Info";
            // 
            // stbFromRequest
            // 
            this.stbFromRequest.Label = "From Request";
            this.stbFromRequest.LabelArabic = "من طلب";
            this.stbFromRequest.Location = new System.Drawing.Point(422, 146);
            this.stbFromRequest.Name = "stbFromRequest";
            this.stbFromRequest.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbFromRequest.Size = new System.Drawing.Size(150, 20);
            this.stbFromRequest.TabIndex = 466;
            this.stbFromRequest.SelectClick += new System.EventHandler(this.stbFromRequest_SelectClick);
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(422, 120);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbEmployee.Size = new System.Drawing.Size(150, 20);
            this.stbEmployee.TabIndex = 465;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbVacation
            // 
            this.stbVacation.Label = "Vacation";
            this.stbVacation.LabelArabic = "العطلة";
            this.stbVacation.Location = new System.Drawing.Point(422, 94);
            this.stbVacation.Name = "stbVacation";
            this.stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right)});
            this.stbVacation.Size = new System.Drawing.Size(150, 20);
            this.stbVacation.TabIndex = 464;
            this.stbVacation.SelectClick += new System.EventHandler(this.stbVacation_SelectClick);
            // 
            // tbReturnNote
            // 
            this.tbReturnNote.DecmailRound = 2;
            this.tbReturnNote.DelayedTextChangedTimeout = 0;
            this.tbReturnNote.IsDecmailRound = false;
            this.tbReturnNote.Label = "Return Note";
            this.tbReturnNote.LabelArabic = "بيان العودة";
            this.tbReturnNote.Location = new System.Drawing.Point(107, 194);
            this.tbReturnNote.Name = "tbReturnNote";
            this.tbReturnNote.Size = new System.Drawing.Size(465, 20);
            this.tbReturnNote.TabIndex = 431;
            // 
            // dtReturnDate
            // 
            this.dtReturnDate.CustomFormat = "dd/MM/yyyy";
            this.dtReturnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtReturnDate.IsNull = false;
            this.dtReturnDate.Label = "Return Date";
            this.dtReturnDate.LabelArabic = "تاريخ العودة";
            this.dtReturnDate.Location = new System.Drawing.Point(107, 120);
            this.dtReturnDate.Name = "dtReturnDate";
            this.dtReturnDate.Size = new System.Drawing.Size(150, 20);
            this.dtReturnDate.TabIndex = 429;
            // 
            // tbVacationDays
            // 
            this.tbVacationDays.Label = "Vacation Days";
            this.tbVacationDays.LabelArabic = "أيام الإجازة";
            this.tbVacationDays.Location = new System.Drawing.Point(107, 69);
            this.tbVacationDays.Maximum = new decimal(new int[] {
            565,
            0,
            0,
            0});
            this.tbVacationDays.Name = "tbVacationDays";
            this.tbVacationDays.Size = new System.Drawing.Size(150, 20);
            this.tbVacationDays.TabIndex = 416;
            this.tbVacationDays.ValueChanged += new System.EventHandler(this.tbVacationDays_ValueChanged);
            // 
            // dtFromDate
            // 
            this.dtFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFromDate.IsNull = false;
            this.dtFromDate.Label = "From Date";
            this.dtFromDate.LabelArabic = "من تاريخ";
            this.dtFromDate.Location = new System.Drawing.Point(107, 42);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(150, 20);
            this.dtFromDate.TabIndex = 21;
            this.dtFromDate.ValueChanged += new System.EventHandler(this.dtFromDate_ValueChanged);
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "dd/MM/yyyy";
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.IsNull = false;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(422, 42);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(150, 20);
            this.dtToDate.TabIndex = 21;
            this.dtToDate.ValueChanged += new System.EventHandler(this.dtFromDate_ValueChanged);
            // 
            // dtCalcDate
            // 
            this.dtCalcDate.CustomFormat = "dd/MM/yyyy";
            this.dtCalcDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCalcDate.IsNull = false;
            this.dtCalcDate.Label = "Order Date";
            this.dtCalcDate.LabelArabic = "تاريخ الصرف";
            this.dtCalcDate.Location = new System.Drawing.Point(422, 16);
            this.dtCalcDate.Name = "dtCalcDate";
            this.dtCalcDate.Size = new System.Drawing.Size(150, 20);
            this.dtCalcDate.TabIndex = 21;
            // 
            // tbBalance
            // 
            this.tbBalance.DecmailRound = 2;
            this.tbBalance.DelayedTextChangedTimeout = 0;
            this.tbBalance.IsDecmailRound = false;
            this.tbBalance.Label = "Balance";
            this.tbBalance.LabelArabic = "رصيد";
            this.tbBalance.Location = new System.Drawing.Point(422, 69);
            this.tbBalance.Name = "tbBalance";
            this.tbBalance.ReadOnly = true;
            this.tbBalance.Size = new System.Drawing.Size(150, 20);
            this.tbBalance.TabIndex = 20;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(107, 170);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(465, 20);
            this.tbNote.TabIndex = 20;
            // 
            // tbRemaining
            // 
            this.tbRemaining.DecmailRound = 2;
            this.tbRemaining.DelayedTextChangedTimeout = 0;
            this.tbRemaining.IsDecmailRound = false;
            this.tbRemaining.Label = "Remaining";
            this.tbRemaining.LabelArabic = "المتبقي";
            this.tbRemaining.Location = new System.Drawing.Point(107, 95);
            this.tbRemaining.Name = "tbRemaining";
            this.tbRemaining.ReadOnly = true;
            this.tbRemaining.Size = new System.Drawing.Size(150, 20);
            this.tbRemaining.TabIndex = 20;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(107, 16);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(150, 20);
            this.tbCode.TabIndex = 20;
            // 
            // tsVacationOrderItem
            // 
            this.tsVacationOrderItem.Location = new System.Drawing.Point(0, 0);
            this.tsVacationOrderItem.Name = "tsVacationOrderItem";
            this.tsVacationOrderItem.Size = new System.Drawing.Size(840, 38);
            this.tsVacationOrderItem.TabIndex = 0;
            this.tsVacationOrderItem.tb_KeyDown = null;
            this.tsVacationOrderItem.Text = "winToolStripItm1";
            this.tsVacationOrderItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsVacationOrder_ItemClicked);
            // 
            // tabControlVacationOrder
            // 
            this.tabControlVacationOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControlVacationOrder.Location = new System.Drawing.Point(0, 277);
            this.tabControlVacationOrder.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlVacationOrder.Name = "tabControlVacationOrder";
            this.tabControlVacationOrder.SelectedTabPage = this.tabPageGid;
            this.tabControlVacationOrder.Size = new System.Drawing.Size(840, 280);
            this.tabControlVacationOrder.TabIndex = 248;
            this.tabControlVacationOrder.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGid,
            this.tabPageLinks,
            this.tabLastVacations});
            this.tabControlVacationOrder.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlVacationOrder_SelectedPageChanged);
            // 
            // tabPageGid
            // 
            this.tabPageGid.Controls.Add(this.groupBoxBank);
            this.tabPageGid.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageGid.ImageOptions.Image")));
            this.tabPageGid.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageGid.Name = "tabPageGid";
            this.tabPageGid.Size = new System.Drawing.Size(838, 252);
            this.tabPageGid.Text = "Vacation Order";
            // 
            // tabPageLinks
            // 
            this.tabPageLinks.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tabPageLinks.ImageOptions.Image")));
            this.tabPageLinks.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageLinks.Name = "tabPageLinks";
            this.tabPageLinks.Size = new System.Drawing.Size(838, 252);
            this.tabPageLinks.Text = "Attachments";
            // 
            // tabLastVacations
            // 
            this.tabLastVacations.Controls.Add(this.gcVacationOrderList);
            this.tabLastVacations.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabLastVacations.ImageOptions.SvgImage")));
            this.tabLastVacations.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabLastVacations.Name = "tabLastVacations";
            this.tabLastVacations.Size = new System.Drawing.Size(838, 252);
            this.tabLastVacations.Text = "Last Vacations";
            // 
            // gcVacationOrderList
            // 
            this.gcVacationOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcVacationOrderList.Location = new System.Drawing.Point(0, 0);
            this.gcVacationOrderList.MainView = this.gvVacationOrderList;
            this.gcVacationOrderList.Name = "gcVacationOrderList";
            this.gcVacationOrderList.Size = new System.Drawing.Size(838, 252);
            this.gcVacationOrderList.TabIndex = 11;
            this.gcVacationOrderList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvVacationOrderList});
            // 
            // gvVacationOrderList
            // 
            this.gvVacationOrderList.GridControl = this.gcVacationOrderList;
            this.gvVacationOrderList.Name = "gvVacationOrderList";
            // 
            // frmVacationOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 557);
            this.Controls.Add(this.tabControlVacationOrder);
            this.Controls.Add(this.gbHeader);
            this.Controls.Add(this.tsVacationOrderItem);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmVacationOrder";
            this.Text = "Vacation Order";
            this.Load += new System.EventHandler(this.frmSalaryCalculationItem_Load);
            this.groupBoxBank.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrderDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrderDetail)).EndInit();
            this.gbHeader.ResumeLayout(false);
            this.gbHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbFromRequest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbVacation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVacationDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlVacationOrder)).EndInit();
            this.tabControlVacationOrder.ResumeLayout(false);
            this.tabPageGid.ResumeLayout(false);
            this.tabLastVacations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcVacationOrderList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvVacationOrderList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private WinControls.WinToolStripItm tsVacationOrderItem;
        private WinControls.WinDateTime dtCalcDate;
        private WinControls.WinTextBox tbCode;
        private System.Windows.Forms.GroupBox groupBoxBank;
        private System.Windows.Forms.GroupBox gbHeader;
        private WinControls.WinDateTime dtToDate;
        private DevExpress.XtraGrid.GridControl gcVacationOrderDetail;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationOrderDetail;
        private WinControls.WinDateTime dtFromDate;
        private WinControls.WinNumeric tbVacationDays;
        private WinControls.WinTextBox tbBalance;
        private WinControls.WinTextBox tbRemaining;
        private WinControls.WinTextBox tbNote;
        private DevExpress.XtraTab.XtraTabControl tabControlVacationOrder;
        private DevExpress.XtraTab.XtraTabPage tabPageGid;
        private DevExpress.XtraTab.XtraTabPage tabPageLinks;
        private WinControls.WinTextBox tbReturnNote;
        private WinControls.WinDateTime dtReturnDate;
        private DevExpress.XtraTab.XtraTabPage tabLastVacations;
        private DevExpress.XtraGrid.GridControl gcVacationOrderList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationOrderList;
        private WinControls.WinButtonEdit stbVacation;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbFromRequest;
    }
}
