namespace AccountsProj.Common
{
    partial class frmItemRepetition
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmItemRepetition));
            this.tsItemRepetition = new WinControls.WinToolStripSelect(this.components);
            this.stbCostCenter = new WinControls.WinSelectionTextbox();
            this.stbCustomer = new WinControls.WinSelectionTextbox();
            this.stbItem = new WinControls.WinSelectionTextbox();
            this.dtToDate = new WinControls.WinDateTime(this.components);
            this.dtFrom = new WinControls.WinDateTime(this.components);
            this.tbEveryDay = new WinControls.WinTextBox(this.components);
            this.tbRecurrence = new WinControls.WinTextBox(this.components);
            this.SuspendLayout();
            // 
            // tsItemRepetition
            // 
            this.tsItemRepetition.Location = new System.Drawing.Point(0, 0);
            this.tsItemRepetition.Name = "tsItemRepetition";
            this.tsItemRepetition.Size = new System.Drawing.Size(800, 38);
            this.tsItemRepetition.TabIndex = 0;
            this.tsItemRepetition.Text = "winToolStripSelect1";
            this.tsItemRepetition.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsItemRepetition_ItemClicked);
            // 
            // stbCostCenter
            // 
            this.stbCostCenter.DecmailRound = 2;
            this.stbCostCenter.DelayedTextChangedTimeout = 0;
            this.stbCostCenter.IsDecmailRound = false;
            this.stbCostCenter.Label = "Cost Center";
            this.stbCostCenter.LabelArabic = "مركز الكلفة";
            this.stbCostCenter.Location = new System.Drawing.Point(105, 70);
            this.stbCostCenter.Name = "stbCostCenter";
            this.stbCostCenter.ReadOnly = true;
            this.stbCostCenter.SelectionDisabled = true;
            this.stbCostCenter.ShortcutsEnabled = false;
            this.stbCostCenter.ShowButton = false;
            this.stbCostCenter.Size = new System.Drawing.Size(147, 20);
            this.stbCostCenter.TabIndex = 137;
            this.stbCostCenter.SelectClick += new System.EventHandler(this.stbCostCenter_SelectClick);
            // 
            // stbCustomer
            // 
            this.stbCustomer.DecmailRound = 2;
            this.stbCustomer.DelayedTextChangedTimeout = 0;
            this.stbCustomer.IsDecmailRound = false;
            this.stbCustomer.Label = "Customer";
            this.stbCustomer.LabelArabic = "الزبون";
            this.stbCustomer.Location = new System.Drawing.Point(105, 44);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.ReadOnly = true;
            this.stbCustomer.SelectionDisabled = true;
            this.stbCustomer.ShortcutsEnabled = false;
            this.stbCustomer.ShowButton = false;
            this.stbCustomer.Size = new System.Drawing.Size(147, 20);
            this.stbCustomer.TabIndex = 138;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // stbItem
            // 
            this.stbItem.DecmailRound = 2;
            this.stbItem.DelayedTextChangedTimeout = 0;
            this.stbItem.IsDecmailRound = false;
            this.stbItem.Label = "Item";
            this.stbItem.LabelArabic = "المادة";
            this.stbItem.Location = new System.Drawing.Point(411, 41);
            this.stbItem.Name = "stbItem";
            this.stbItem.ReadOnly = true;
            this.stbItem.SelectionDisabled = true;
            this.stbItem.ShortcutsEnabled = false;
            this.stbItem.ShowButton = false;
            this.stbItem.Size = new System.Drawing.Size(147, 20);
            this.stbItem.TabIndex = 138;
            this.stbItem.SelectClick += new System.EventHandler(this.stbItem_SelectClick);
            // 
            // dtToDate
            // 
            this.dtToDate.CustomFormat = "dd/MM/yyyy";
            this.dtToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtToDate.IsNull = false;
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(411, 96);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(147, 20);
            this.dtToDate.TabIndex = 146;
            this.dtToDate.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFrom.IsNull = false;
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(105, 96);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(147, 20);
            this.dtFrom.TabIndex = 145;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // tbEveryDay
            // 
            this.tbEveryDay.DecmailRound = 2;
            this.tbEveryDay.DelayedTextChangedTimeout = 0;
            this.tbEveryDay.IsDecmailRound = false;
            this.tbEveryDay.Label = "Every Day";
            this.tbEveryDay.LabelArabic = "كل يوم";
            this.tbEveryDay.Location = new System.Drawing.Point(411, 70);
            this.tbEveryDay.Name = "tbEveryDay";
            this.tbEveryDay.Size = new System.Drawing.Size(147, 20);
            this.tbEveryDay.TabIndex = 149;
            // 
            // tbRecurrence
            // 
            this.tbRecurrence.DecmailRound = 2;
            this.tbRecurrence.DelayedTextChangedTimeout = 0;
            this.tbRecurrence.IsDecmailRound = false;
            this.tbRecurrence.Label = "Recurrence";
            this.tbRecurrence.LabelArabic = "تكرار";
            this.tbRecurrence.Location = new System.Drawing.Point(105, 122);
            this.tbRecurrence.Name = "tbRecurrence";
            this.tbRecurrence.Size = new System.Drawing.Size(147, 20);
            this.tbRecurrence.TabIndex = 149;
            // 
            // frmItemRepetition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 177);
            this.Controls.Add(this.tbRecurrence);
            this.Controls.Add(this.tbEveryDay);
            this.Controls.Add(this.dtToDate);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.stbItem);
            this.Controls.Add(this.stbCostCenter);
            this.Controls.Add(this.stbCustomer);
            this.Controls.Add(this.tsItemRepetition);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmItemRepetition";
            this.Text = "Item Repetition";
            this.Load += new System.EventHandler(this.frmItemRecurrence_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinControls.WinToolStripSelect tsItemRepetition;
        private WinControls.WinSelectionTextbox stbCostCenter;
        private WinControls.WinSelectionTextbox stbCustomer;
        private WinControls.WinSelectionTextbox stbItem;
        private WinControls.WinDateTime dtToDate;
        private WinControls.WinDateTime dtFrom;
        private WinControls.WinTextBox tbEveryDay;
        private WinControls.WinTextBox tbRecurrence;
    }
}
