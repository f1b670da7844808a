namespace AccountsProj.Orders
{
    partial class frmOrderSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderSelect));
            this.btnSelect = new System.Windows.Forms.Button();
            this.gcOrder = new DevExpress.XtraGrid.GridControl();
            this.gvOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gcOrderItem = new DevExpress.XtraGrid.GridControl();
            this.gvOrderItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.stbCustomer = new WinControls.WinSelectionTextbox();
            this.dtToDate = new WinControls.WinDateTime(this.components);
            this.dtFrom = new WinControls.WinDateTime(this.components);
            this.btnFollowUp = new DevExpress.XtraEditors.SimpleButton();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            this.stbCostCenter = new WinControls.WinSelectionTextbox();
            this.stbRepresentative = new WinControls.WinSelectionTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.gcOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcOrderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Image = global::AccountsProj.Properties.Resources.add;
            this.btnSelect.Location = new System.Drawing.Point(0, -1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(34, 34);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // gcOrder
            // 
            this.gcOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcOrder.Location = new System.Drawing.Point(12, 12);
            this.gcOrder.MainView = this.gvOrder;
            this.gcOrder.Name = "gcOrder";
            this.gcOrder.Size = new System.Drawing.Size(932, 184);
            this.gcOrder.TabIndex = 2;
            this.gcOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrder});
            // 
            // gvOrder
            // 
            this.gvOrder.GridControl = this.gcOrder;
            this.gvOrder.Name = "gvOrder";
            this.gvOrder.OptionsView.ShowFooter = true;
            this.gvOrder.OptionsView.ShowGroupPanel = false;
            this.gvOrder.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvOrder_RowStyle);
            this.gvOrder.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvOrder_FocusedRowChanged);
            this.gvOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvOrder_KeyDown);
            this.gvOrder.DoubleClick += new System.EventHandler(this.gvOrder_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl1.Controls.Add(this.gcOrder);
            this.layoutControl1.Controls.Add(this.gcOrderItem);
            this.layoutControl1.Location = new System.Drawing.Point(-7, 77);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(956, 444);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gcOrderItem
            // 
            this.gcOrderItem.Location = new System.Drawing.Point(12, 200);
            this.gcOrderItem.MainView = this.gvOrderItem;
            this.gcOrderItem.Name = "gcOrderItem";
            this.gcOrderItem.Size = new System.Drawing.Size(932, 232);
            this.gcOrderItem.TabIndex = 4;
            this.gcOrderItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrderItem});
            // 
            // gvOrderItem
            // 
            this.gvOrderItem.GridControl = this.gcOrderItem;
            this.gvOrderItem.Name = "gvOrderItem";
            this.gvOrderItem.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvOrderItem_RowStyle);
            this.gvOrderItem.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvOrderItem_ShowingEditor);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(956, 444);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcOrderItem;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 188);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(936, 236);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcOrder;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(936, 188);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "كود";
            this.tbCode.Location = new System.Drawing.Point(363, 32);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(120, 20);
            this.tbCode.TabIndex = 0;
            this.tbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // stbCustomer
            // 
            this.stbCustomer.DecmailRound = 2;
            this.stbCustomer.DelayedTextChangedTimeout = 0;
            this.stbCustomer.IsDecmailRound = false;
            this.stbCustomer.Label = "Client";
            this.stbCustomer.LabelArabic = "العميل";
            this.stbCustomer.Location = new System.Drawing.Point(363, 7);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.Size = new System.Drawing.Size(119, 20);
            this.stbCustomer.TabIndex = 3;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "dd/MM/yyyy";
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.IsNull = false;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(109, 32);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2;
            this.dtToDate.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.IsNull = false;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(109, 7);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 1;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // btnFollowUp
            // 
            this.btnFollowUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFollowUp.ImageOptions.Image")));
            this.btnFollowUp.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnFollowUp.Location = new System.Drawing.Point(878, 9);
            this.btnFollowUp.Name = "btnFollowUp";
            this.btnFollowUp.Size = new System.Drawing.Size(59, 57);
            this.btnFollowUp.TabIndex = 173;
            this.btnFollowUp.Text = "Follow Up";
            this.btnFollowUp.Click += new System.EventHandler(this.btnFollowUp_Click);
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(109, 58);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 424;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // stbCostCenter
            // 
            this.stbCostCenter.DecmailRound = 2;
            this.stbCostCenter.DelayedTextChangedTimeout = 0;
            this.stbCostCenter.IsDecmailRound = false;
            this.stbCostCenter.Label = "Cost Center";
            this.stbCostCenter.LabelArabic = "مركز الكلفة";
            this.stbCostCenter.Location = new System.Drawing.Point(587, 32);
            this.stbCostCenter.Name = "stbCostCenter";
            this.stbCostCenter.Size = new System.Drawing.Size(119, 20);
            this.stbCostCenter.TabIndex = 2468;
            this.stbCostCenter.SelectClick += new System.EventHandler(this.stbCostCenter_SelectClick);
            // 
            // stbRepresentative
            // 
            this.stbRepresentative.DecmailRound = 2;
            this.stbRepresentative.DelayedTextChangedTimeout = 0;
            this.stbRepresentative.IsDecmailRound = false;
            this.stbRepresentative.Label = "Rep";
            this.stbRepresentative.LabelArabic = "مندوب";
            this.stbRepresentative.Location = new System.Drawing.Point(587, 6);
            this.stbRepresentative.Name = "stbRepresentative";
            this.stbRepresentative.Size = new System.Drawing.Size(119, 20);
            this.stbRepresentative.TabIndex = 2471;
            this.stbRepresentative.SelectClick += new System.EventHandler(this.stbRepresentative_SelectClick);
            // 
            // frmOrderSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 520);
            this.Controls.Add(this.stbRepresentative);
            this.Controls.Add(this.stbCostCenter);
            this.Controls.Add(this.stbBranch);
            this.Controls.Add(this.btnFollowUp);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.stbCustomer);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.btnSelect);
            this.Name = "frmOrderSelect";
            this.Text = "Order Select";
            this.Load += new System.EventHandler(this.frmOrderSelect_Load);
            this.Shown += new System.EventHandler(this.frmOrderSelect_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcOrderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrderItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraGrid.GridControl gcOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrder;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gcOrderItem;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderItem;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinSelectionTextbox stbCustomer;
        private WinControls.WinDateTime dtToDate;
        private WinControls.WinDateTime dtFrom;
        private DevExpress.XtraEditors.SimpleButton btnFollowUp;
        private WinControls.WinSelectionTextbox stbBranch;
        private WinControls.WinSelectionTextbox stbCostCenter;
        private WinControls.WinSelectionTextbox stbRepresentative;
    }
}
