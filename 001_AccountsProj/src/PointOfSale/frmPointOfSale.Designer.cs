namespace AccountsProj.PointOfSale
{
    partial class frmPointOfSale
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPointOfSale));
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.btnFavorite = new DevExpress.XtraNavBar.NavBarItem();
            this.btnItemlookUp = new DevExpress.XtraNavBar.NavBarItem();
            this.btnDiscount = new DevExpress.XtraNavBar.NavBarItem();
            this.btnVoidSelectedItem = new DevExpress.XtraNavBar.NavBarItem();
            this.btnWholeSale = new DevExpress.XtraNavBar.NavBarItem();
            this.btnOnHold = new DevExpress.XtraNavBar.NavBarItem();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.tbLastChange = new WinControls.WinTextBox(this.components);
            this.tbTotal = new WinControls.WinTextBox(this.components);
            this.tbInvoiceTaxTotal = new WinControls.WinTextBox(this.components);
            this.tbInvoiceTotalNet = new WinControls.WinTextBox(this.components);
            this.tbDiscount = new WinControls.WinTextBox(this.components);
            this.btnKeyboard = new DevExpress.XtraEditors.SimpleButton();
            this.tbInvoiceTotalGross = new WinControls.WinTextBox(this.components);
            this.dtInvoiceTime = new WinControls.WinDateTime(this.components);
            this.dtInvoiceDate = new WinControls.WinDateTime(this.components);
            this.btnCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.searchControl = new DevExpress.XtraEditors.SearchControl();
            this.stbCustomer = new WinControls.WinSelectionTextbox();
            this.tbClientPhone = new WinControls.WinTextBox(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnPriceSelection = new DevExpress.XtraEditors.SimpleButton();
            this.btnQuantity = new DevExpress.XtraEditors.SimpleButton();
            this.btnRowDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnRowUp = new DevExpress.XtraEditors.SimpleButton();
            this.panelToucheKeyBoard = new System.Windows.Forms.Panel();
            this.gcInvoice = new DevExpress.XtraGrid.GridControl();
            this.gvInvoice = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tileNavPane1 = new DevExpress.XtraBars.Navigation.TileNavPane();
            this.btnCash = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnCard = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnCredit = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnMultiPayment = new DevExpress.XtraBars.Navigation.NavButton();
            this.btnPrintLastSale = new DevExpress.XtraBars.Navigation.NavButton();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem6 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem5 = new DevExpress.XtraLayout.SplitterItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem4 = new DevExpress.XtraLayout.SplitterItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl.Properties)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileNavPane1)).BeginInit();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Appearance.ItemActive.ForeColor = System.Drawing.Color.ForestGreen;
            this.navBarControl.Appearance.ItemActive.Options.UseForeColor = true;
            this.navBarControl.Appearance.ItemHotTracked.BackColor = System.Drawing.Color.Lime;
            this.navBarControl.Appearance.ItemHotTracked.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.navBarControl.Appearance.ItemHotTracked.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.navBarControl.Appearance.ItemHotTracked.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBarControl.Appearance.ItemHotTracked.ForeColor = System.Drawing.Color.DodgerBlue;
            this.navBarControl.Appearance.ItemHotTracked.Options.UseBackColor = true;
            this.navBarControl.Appearance.ItemHotTracked.Options.UseBorderColor = true;
            this.navBarControl.Appearance.ItemHotTracked.Options.UseFont = true;
            this.navBarControl.Appearance.ItemHotTracked.Options.UseForeColor = true;
            this.navBarControl.Appearance.ItemPressed.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navBarControl.Appearance.ItemPressed.ForeColor = System.Drawing.Color.LawnGreen;
            this.navBarControl.Appearance.ItemPressed.Options.UseFont = true;
            this.navBarControl.Appearance.ItemPressed.Options.UseForeColor = true;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.btnItemlookUp,
            this.btnVoidSelectedItem,
            this.btnDiscount,
            this.btnFavorite,
            this.btnWholeSale});
            this.navBarControl.Location = new System.Drawing.Point(3, 3);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 153;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.ShowIcons = DevExpress.Utils.DefaultBoolean.True;
            this.navBarControl.Size = new System.Drawing.Size(153, 574);
            this.navBarControl.TabIndex = 0;
            this.navBarControl.Text = "Options";
            this.navBarControl.ClientSizeChanged += new System.EventHandler(this.navBarControl_ClientSizeChanged);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("navBarGroup1.ImageOptions.LargeImage")));
            this.navBarGroup1.ImageOptions.SmallImage = global::AccountsProj.Properties.Resources.Settings_32;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnFavorite),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnItemlookUp),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnDiscount),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnVoidSelectedItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnWholeSale),
            new DevExpress.XtraNavBar.NavBarItemLink(this.btnOnHold)});
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.ShowIcons = DevExpress.Utils.DefaultBoolean.True;
            // 
            // btnFavorite
            // 
            this.btnFavorite.Caption = "Favorite";
            this.btnFavorite.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnFavorite.ImageOptions.LargeImage")));
            this.btnFavorite.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnFavorite.ImageOptions.SmallImage")));
            this.btnFavorite.Name = "btnFavorite";
            this.btnFavorite.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnFavorite_LinkClicked);
            // 
            // btnItemlookUp
            // 
            this.btnItemlookUp.Caption = "Item lookUp";
            this.btnItemlookUp.ImageOptions.LargeImage = global::AccountsProj.Properties.Resources.Search_70;
            this.btnItemlookUp.ImageOptions.SmallImage = global::AccountsProj.Properties.Resources.Search_70;
            this.btnItemlookUp.Name = "btnItemlookUp";
            this.btnItemlookUp.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnItemlookUp_LinkClicked);
            // 
            // btnDiscount
            // 
            this.btnDiscount.Caption = "Discount";
            this.btnDiscount.ImageOptions.SmallImage = global::AccountsProj.Properties.Resources.Discount_Filled_70;
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnDiscount_LinkClicked);
            // 
            // btnVoidSelectedItem
            // 
            this.btnVoidSelectedItem.Caption = "Void Selected Item";
            this.btnVoidSelectedItem.ImageOptions.SmallImage = global::AccountsProj.Properties.Resources.Delete_Link_70;
            this.btnVoidSelectedItem.Name = "btnVoidSelectedItem";
            this.btnVoidSelectedItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnVoidSelectedItem_LinkClicked);
            // 
            // btnWholeSale
            // 
            this.btnWholeSale.AppearanceHotTracked.BackColor = System.Drawing.Color.Red;
            this.btnWholeSale.AppearanceHotTracked.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnWholeSale.AppearanceHotTracked.Options.UseBackColor = true;
            this.btnWholeSale.Caption = "WholeSale / Off";
            this.btnWholeSale.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnWholeSale.ImageOptions.LargeImage")));
            this.btnWholeSale.ImageOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("btnWholeSale.ImageOptions.SmallImage")));
            this.btnWholeSale.Name = "btnWholeSale";
            this.btnWholeSale.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnWholeSale_LinkClicked);
            // 
            // btnOnHold
            // 
            this.btnOnHold.AppearanceHotTracked.BackColor = System.Drawing.Color.Red;
            this.btnOnHold.AppearanceHotTracked.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnOnHold.AppearanceHotTracked.Options.UseBackColor = true;
            this.btnOnHold.Caption = "On Hold";
            this.btnOnHold.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOnHold.ImageOptions.SvgImage")));
            this.btnOnHold.Name = "btnOnHold";
            this.btnOnHold.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.btnOnHold_LinkClicked);
            // 
            // panelHeader
            // 
            this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeader.Controls.Add(this.tbLastChange);
            this.panelHeader.Controls.Add(this.tbTotal);
            this.panelHeader.Controls.Add(this.tbInvoiceTaxTotal);
            this.panelHeader.Controls.Add(this.tbInvoiceTotalNet);
            this.panelHeader.Controls.Add(this.tbDiscount);
            this.panelHeader.Controls.Add(this.btnKeyboard);
            this.panelHeader.Controls.Add(this.tbInvoiceTotalGross);
            this.panelHeader.Controls.Add(this.dtInvoiceTime);
            this.panelHeader.Controls.Add(this.dtInvoiceDate);
            this.panelHeader.Controls.Add(this.btnCustomer);
            this.panelHeader.Controls.Add(this.tbCode);
            this.panelHeader.Controls.Add(this.searchControl);
            this.panelHeader.Controls.Add(this.stbCustomer);
            this.panelHeader.Controls.Add(this.tbClientPhone);
            this.panelHeader.Location = new System.Drawing.Point(170, 3);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(980, 102);
            this.panelHeader.TabIndex = 0;
            // 
            // tbLastChange
            // 
            this.tbLastChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLastChange.BackColor = System.Drawing.Color.Chartreuse;
            this.tbLastChange.DecmailRound = 2;
            this.tbLastChange.DelayedTextChangedTimeout = 0;
            this.tbLastChange.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLastChange.ForeColor = System.Drawing.Color.Red;
            this.tbLastChange.Label = null;
            this.tbLastChange.LabelArabic = null;
            this.tbLastChange.Location = new System.Drawing.Point(743, 64);
            this.tbLastChange.Multiline = true;
            this.tbLastChange.Name = "tbLastChange";
            this.tbLastChange.ReadOnly = true;
            this.tbLastChange.Size = new System.Drawing.Size(235, 40);
            this.tbLastChange.TabIndex = 1;
            this.tbLastChange.Text = "0";
            this.tbLastChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbTotal
            // 
            this.tbTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTotal.BackColor = System.Drawing.Color.Chartreuse;
            this.tbTotal.DecmailRound = 2;
            this.tbTotal.DelayedTextChangedTimeout = 0;
            this.tbTotal.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTotal.ForeColor = System.Drawing.Color.Black;
            this.tbTotal.Label = null;
            this.tbTotal.LabelArabic = null;
            this.tbTotal.Location = new System.Drawing.Point(743, 3);
            this.tbTotal.Multiline = true;
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(235, 62);
            this.tbTotal.TabIndex = 0;
            this.tbTotal.Text = "0";
            this.tbTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbInvoiceTaxTotal
            // 
            this.tbInvoiceTaxTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbInvoiceTaxTotal.DecmailRound = 2;
            this.tbInvoiceTaxTotal.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTaxTotal.Label = "Tax Total";
            this.tbInvoiceTaxTotal.LabelArabic = "إجمالي الضريبة";
            this.tbInvoiceTaxTotal.Location = new System.Drawing.Point(434, 59);
            this.tbInvoiceTaxTotal.Name = "tbInvoiceTaxTotal";
            this.tbInvoiceTaxTotal.ReadOnly = true;
            this.tbInvoiceTaxTotal.Size = new System.Drawing.Size(112, 20);
            this.tbInvoiceTaxTotal.TabIndex = 757;
            // 
            // tbInvoiceTotalNet
            // 
            this.tbInvoiceTotalNet.DecmailRound = 2;
            this.tbInvoiceTotalNet.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotalNet.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInvoiceTotalNet.Label = "Net";
            this.tbInvoiceTotalNet.LabelArabic = "الصافي";
            this.tbInvoiceTotalNet.Location = new System.Drawing.Point(682, 56);
            this.tbInvoiceTotalNet.Name = "tbInvoiceTotalNet";
            this.tbInvoiceTotalNet.ReadOnly = true;
            this.tbInvoiceTotalNet.Size = new System.Drawing.Size(101, 24);
            this.tbInvoiceTotalNet.TabIndex = 740;
            // 
            // tbDiscount
            // 
            this.tbDiscount.DecmailRound = 2;
            this.tbDiscount.DelayedTextChangedTimeout = 0;
            this.tbDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDiscount.Label = "Discount";
            this.tbDiscount.LabelArabic = "الخصم";
            this.tbDiscount.Location = new System.Drawing.Point(682, 30);
            this.tbDiscount.Name = "tbDiscount";
            this.tbDiscount.ReadOnly = true;
            this.tbDiscount.Size = new System.Drawing.Size(101, 24);
            this.tbDiscount.TabIndex = 740;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKeyboard.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyboard.Appearance.Options.UseFont = true;
            this.btnKeyboard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnKeyboard.ImageOptions.Image")));
            this.btnKeyboard.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnKeyboard.Location = new System.Drawing.Point(697, 6);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(39, 48);
            this.btnKeyboard.TabIndex = 347;
            this.btnKeyboard.Text = "Keyboard";
            this.btnKeyboard.Visible = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // tbInvoiceTotalGross
            // 
            this.tbInvoiceTotalGross.DecmailRound = 2;
            this.tbInvoiceTotalGross.DelayedTextChangedTimeout = 0;
            this.tbInvoiceTotalGross.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbInvoiceTotalGross.Label = "Total Gross";
            this.tbInvoiceTotalGross.LabelArabic = "اجمالي المبلغ";
            this.tbInvoiceTotalGross.Location = new System.Drawing.Point(682, 4);
            this.tbInvoiceTotalGross.Name = "tbInvoiceTotalGross";
            this.tbInvoiceTotalGross.ReadOnly = true;
            this.tbInvoiceTotalGross.Size = new System.Drawing.Size(101, 24);
            this.tbInvoiceTotalGross.TabIndex = 740;
            // 
            // dtInvoiceTime
            // 
            this.dtInvoiceTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dtInvoiceTime.CustomFormat = "hh: mm: ss";
            this.dtInvoiceTime.Enabled = false;
            this.dtInvoiceTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInvoiceTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtInvoiceTime.IsNull = false;
            this.dtInvoiceTime.Label = "Time";
            this.dtInvoiceTime.LabelArabic = "وقت";
            this.dtInvoiceTime.Location = new System.Drawing.Point(434, 33);
            this.dtInvoiceTime.Name = "dtInvoiceTime";
            this.dtInvoiceTime.Size = new System.Drawing.Size(112, 22);
            this.dtInvoiceTime.TabIndex = 4;
            // 
            // dtInvoiceDate
            // 
            this.dtInvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dtInvoiceDate.CustomFormat = "dd/MM/yyyy hh: mm: ss";
            this.dtInvoiceDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInvoiceDate.IsNull = false;
            this.dtInvoiceDate.Label = "Date";
            this.dtInvoiceDate.LabelArabic = "تاريخ";
            this.dtInvoiceDate.Location = new System.Drawing.Point(434, 8);
            this.dtInvoiceDate.Name = "dtInvoiceDate";
            this.dtInvoiceDate.Size = new System.Drawing.Size(112, 22);
            this.dtInvoiceDate.TabIndex = 4;
            // 
            // btnCustomer
            // 
            this.btnCustomer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomer.ImageOptions.Image")));
            this.btnCustomer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnCustomer.Location = new System.Drawing.Point(3, 8);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(75, 68);
            this.btnCustomer.TabIndex = 347;
            this.btnCustomer.Click += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // tbCode
            // 
            this.tbCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCode.Label = "Inv. No";
            this.tbCode.LabelArabic = "رقم الفاتورة";
            this.tbCode.Location = new System.Drawing.Point(181, 6);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(167, 24);
            this.tbCode.TabIndex = 119;
            this.tbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // searchControl
            // 
            this.searchControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchControl.Location = new System.Drawing.Point(3, 82);
            this.searchControl.Name = "searchControl";
            this.searchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.searchControl.Size = new System.Drawing.Size(729, 20);
            this.searchControl.TabIndex = 132;
            this.searchControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchControl_KeyDown);
            this.searchControl.Leave += new System.EventHandler(this.searchControl_Leave);
            // 
            // stbCustomer
            // 
            this.stbCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.stbCustomer.DecmailRound = 2;
            this.stbCustomer.DelayedTextChangedTimeout = 0;
            this.stbCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stbCustomer.Label = "Customer";
            this.stbCustomer.LabelArabic = "زبون";
            this.stbCustomer.Location = new System.Drawing.Point(181, 31);
            this.stbCustomer.Name = "stbCustomer";
            this.stbCustomer.ShowButton = false;
            this.stbCustomer.Size = new System.Drawing.Size(167, 24);
            this.stbCustomer.TabIndex = 2;
            this.stbCustomer.SelectClick += new System.EventHandler(this.stbCustomer_SelectClick);
            // 
            // tbClientPhone
            // 
            this.tbClientPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbClientPhone.DecmailRound = 2;
            this.tbClientPhone.DelayedTextChangedTimeout = 0;
            this.tbClientPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbClientPhone.Label = "C.Phone";
            this.tbClientPhone.LabelArabic = "الهاتف";
            this.tbClientPhone.Location = new System.Drawing.Point(181, 56);
            this.tbClientPhone.Name = "tbClientPhone";
            this.tbClientPhone.Size = new System.Drawing.Size(167, 24);
            this.tbClientPhone.TabIndex = 119;
            this.tbClientPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbCode_KeyDown);
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnPriceSelection);
            this.panelButtons.Controls.Add(this.btnQuantity);
            this.panelButtons.Controls.Add(this.btnRowDown);
            this.panelButtons.Controls.Add(this.btnRowUp);
            this.panelButtons.Location = new System.Drawing.Point(1164, 295);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(195, 272);
            this.panelButtons.TabIndex = 348;
            // 
            // btnPriceSelection
            // 
            this.btnPriceSelection.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPriceSelection.Appearance.Options.UseFont = true;
            this.btnPriceSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPriceSelection.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnPriceSelection.Location = new System.Drawing.Point(110, 81);
            this.btnPriceSelection.Name = "btnPriceSelection";
            this.btnPriceSelection.Size = new System.Drawing.Size(100, 68);
            this.btnPriceSelection.TabIndex = 347;
            this.btnPriceSelection.Text = "Price F7";
            this.btnPriceSelection.Click += new System.EventHandler(this.btnPriceSelection_Click);
            // 
            // btnQuantity
            // 
            this.btnQuantity.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuantity.Appearance.Options.UseFont = true;
            this.btnQuantity.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnQuantity.Location = new System.Drawing.Point(1, 81);
            this.btnQuantity.Name = "btnQuantity";
            this.btnQuantity.Size = new System.Drawing.Size(100, 68);
            this.btnQuantity.TabIndex = 347;
            this.btnQuantity.Text = "Qty F6";
            this.btnQuantity.Click += new System.EventHandler(this.btnQuantity_Click);
            // 
            // btnRowDown
            // 
            this.btnRowDown.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRowDown.Appearance.Options.UseFont = true;
            this.btnRowDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRowDown.ImageOptions.Image")));
            this.btnRowDown.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnRowDown.Location = new System.Drawing.Point(110, 4);
            this.btnRowDown.Name = "btnRowDown";
            this.btnRowDown.Size = new System.Drawing.Size(100, 68);
            this.btnRowDown.TabIndex = 347;
            this.btnRowDown.Text = "Down";
            this.btnRowDown.Click += new System.EventHandler(this.btnRowDown_Click);
            // 
            // btnRowUp
            // 
            this.btnRowUp.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRowUp.Appearance.Options.UseFont = true;
            this.btnRowUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRowUp.ImageOptions.Image")));
            this.btnRowUp.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnRowUp.Location = new System.Drawing.Point(1, 4);
            this.btnRowUp.Name = "btnRowUp";
            this.btnRowUp.Size = new System.Drawing.Size(100, 68);
            this.btnRowUp.TabIndex = 347;
            this.btnRowUp.Text = "Up";
            this.btnRowUp.Click += new System.EventHandler(this.btnRowUp_Click);
            // 
            // panelToucheKeyBoard
            // 
            this.panelToucheKeyBoard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelToucheKeyBoard.Location = new System.Drawing.Point(1164, 3);
            this.panelToucheKeyBoard.Name = "panelToucheKeyBoard";
            this.panelToucheKeyBoard.Size = new System.Drawing.Size(195, 278);
            this.panelToucheKeyBoard.TabIndex = 1;
            // 
            // gcInvoice
            // 
            this.gcInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcInvoice.Location = new System.Drawing.Point(170, 119);
            this.gcInvoice.MainView = this.gvInvoice;
            this.gcInvoice.Name = "gcInvoice";
            this.gcInvoice.Size = new System.Drawing.Size(980, 448);
            this.gcInvoice.TabIndex = 0;
            this.gcInvoice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInvoice});
            this.gcInvoice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gcInvoice_MouseDown);
            // 
            // gvInvoice
            // 
            this.gvInvoice.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gvInvoice.Appearance.FocusedCell.BorderColor = System.Drawing.Color.Magenta;
            this.gvInvoice.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvInvoice.Appearance.FocusedCell.Options.UseBorderColor = true;
            this.gvInvoice.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gvInvoice.GridControl = this.gcInvoice;
            this.gvInvoice.Name = "gvInvoice";
            this.gvInvoice.OptionsDetail.EnableMasterViewMode = false;
            this.gvInvoice.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvInvoice_RowStyle);
            this.gvInvoice.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvInvoice_CalcRowHeight);
            this.gvInvoice.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gvInvoice_ShowingEditor);
            this.gvInvoice.ShownEditor += new System.EventHandler(this.gvInvoice_ShownEditor);
            this.gvInvoice.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvInvoice_FocusedColumnChanged);
            this.gvInvoice.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvInvoice_CellValueChanged);
            this.gvInvoice.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvInvoice_CustomColumnDisplayText);
            this.gvInvoice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchControl_KeyDown);
            this.gvInvoice.LostFocus += new System.EventHandler(this.gvInvoice_LostFocus);
            // 
            // tileNavPane1
            // 
            this.tileNavPane1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tileNavPane1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tileNavPane1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tileNavPane1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tileNavPane1.Appearance.Options.UseBackColor = true;
            this.tileNavPane1.Appearance.Options.UseFont = true;
            this.tileNavPane1.Appearance.Options.UseForeColor = true;
            this.tileNavPane1.AppearanceHovered.BackColor = System.Drawing.Color.LightSkyBlue;
            this.tileNavPane1.AppearanceHovered.Options.UseBackColor = true;
            this.tileNavPane1.AppearanceSelected.BackColor = System.Drawing.Color.Lime;
            this.tileNavPane1.AppearanceSelected.BackColor2 = System.Drawing.Color.Chartreuse;
            this.tileNavPane1.AppearanceSelected.BorderColor = System.Drawing.Color.Black;
            this.tileNavPane1.AppearanceSelected.Options.UseBackColor = true;
            this.tileNavPane1.AppearanceSelected.Options.UseBorderColor = true;
            this.tileNavPane1.Buttons.Add(this.btnCash);
            this.tileNavPane1.Buttons.Add(this.btnCard);
            this.tileNavPane1.Buttons.Add(this.btnCredit);
            this.tileNavPane1.Buttons.Add(this.btnMultiPayment);
            this.tileNavPane1.Buttons.Add(this.btnPrintLastSale);
            // 
            // tileNavCategory1
            // 
            this.tileNavPane1.DefaultCategory.Name = "tileNavCategory1";
            // 
            // 
            // 
            this.tileNavPane1.DefaultCategory.Tile.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileNavPane1.Location = new System.Drawing.Point(3, 615);
            this.tileNavPane1.Name = "tileNavPane1";
            this.tileNavPane1.Size = new System.Drawing.Size(1356, 40);
            this.tileNavPane1.TabIndex = 2;
            this.tileNavPane1.Text = "tileNavPane1";
            // 
            // btnCash
            // 
            this.btnCash.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnCash.Appearance.BackColor = System.Drawing.Color.Chartreuse;
            this.btnCash.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCash.Appearance.Options.UseBackColor = true;
            this.btnCash.Appearance.Options.UseFont = true;
            this.btnCash.AppearanceHovered.BackColor = System.Drawing.Color.Lime;
            this.btnCash.AppearanceHovered.Font = new System.Drawing.Font("Tahoma", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCash.AppearanceHovered.Options.UseBackColor = true;
            this.btnCash.AppearanceHovered.Options.UseFont = true;
            this.btnCash.AppearanceSelected.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnCash.AppearanceSelected.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCash.AppearanceSelected.Options.UseBackColor = true;
            this.btnCash.AppearanceSelected.Options.UseFont = true;
            this.btnCash.Caption = "Cash - F1";
            this.btnCash.ImageOptions.Image = global::AccountsProj.Properties.Resources.Receive_Cash_32;
            this.btnCash.Name = "btnCash";
            this.btnCash.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnCash_ElementClick);
            // 
            // btnCard
            // 
            this.btnCard.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnCard.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnCard.Appearance.Options.UseBackColor = true;
            this.btnCard.Caption = "Card - F2";
            this.btnCard.ImageOptions.Image = global::AccountsProj.Properties.Resources.Card_in_Use_32;
            this.btnCard.Name = "btnCard";
            this.btnCard.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnCard_ElementClick);
            // 
            // btnCredit
            // 
            this.btnCredit.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnCredit.Appearance.BackColor = System.Drawing.Color.Gold;
            this.btnCredit.Appearance.Options.UseBackColor = true;
            this.btnCredit.Caption = "Credit - F3";
            this.btnCredit.ImageOptions.Image = global::AccountsProj.Properties.Resources.Credit;
            this.btnCredit.Name = "btnCredit";
            this.btnCredit.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnCredit_ElementClick);
            // 
            // btnMultiPayment
            // 
            this.btnMultiPayment.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnMultiPayment.Appearance.BackColor = System.Drawing.Color.DarkKhaki;
            this.btnMultiPayment.Appearance.Options.UseBackColor = true;
            this.btnMultiPayment.Caption = "Multi Payment - F4";
            this.btnMultiPayment.ImageOptions.Image = global::AccountsProj.Properties.Resources.multiPayment;
            this.btnMultiPayment.Name = "btnMultiPayment";
            this.btnMultiPayment.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnMultiPayment_ElementClick);
            // 
            // btnPrintLastSale
            // 
            this.btnPrintLastSale.Alignment = DevExpress.XtraBars.Navigation.NavButtonAlignment.Left;
            this.btnPrintLastSale.Appearance.BackColor = System.Drawing.Color.YellowGreen;
            this.btnPrintLastSale.Appearance.Options.UseBackColor = true;
            this.btnPrintLastSale.Caption = "Print Last Sale";
            this.btnPrintLastSale.ImageOptions.Image = global::AccountsProj.Properties.Resources.Print_32;
            this.btnPrintLastSale.Name = "btnPrintLastSale";
            this.btnPrintLastSale.ElementClick += new DevExpress.XtraBars.Navigation.NavElementClickEventHandler(this.btnPrintLastSale_ElementClick);
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelStatus.Controls.Add(this.labelStatus);
            this.panelStatus.Location = new System.Drawing.Point(3, 581);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(1356, 20);
            this.panelStatus.TabIndex = 3;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.Location = new System.Drawing.Point(11, 7);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(56, 13);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "label left";
            this.labelStatus.DoubleClick += new System.EventHandler(this.labelStatus_DoubleClick);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.navBarControl);
            this.layoutControl1.Controls.Add(this.tileNavPane1);
            this.layoutControl1.Controls.Add(this.panelStatus);
            this.layoutControl1.Controls.Add(this.panelButtons);
            this.layoutControl1.Controls.Add(this.panelHeader);
            this.layoutControl1.Controls.Add(this.panelToucheKeyBoard);
            this.layoutControl1.Controls.Add(this.gcInvoice);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(978, 251, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1362, 658);
            this.layoutControl1.TabIndex = 349;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.splitterItem3,
            this.splitterItem6,
            this.splitterItem2,
            this.splitterItem5,
            this.splitterItem1,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.splitterItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.Root.Size = new System.Drawing.Size(1362, 658);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gcInvoice;
            this.layoutControlItem1.Location = new System.Drawing.Point(167, 116);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(984, 452);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelHeader;
            this.layoutControlItem2.Location = new System.Drawing.Point(167, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(984, 106);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelToucheKeyBoard;
            this.layoutControlItem3.Location = new System.Drawing.Point(1161, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(199, 282);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelButtons;
            this.layoutControlItem4.Location = new System.Drawing.Point(1161, 292);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(199, 276);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.navBarControl;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(157, 578);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.Location = new System.Drawing.Point(1161, 282);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(199, 10);
            // 
            // splitterItem6
            // 
            this.splitterItem6.AllowHotTrack = true;
            this.splitterItem6.Location = new System.Drawing.Point(167, 106);
            this.splitterItem6.Name = "splitterItem8";
            this.splitterItem6.Size = new System.Drawing.Size(984, 10);
            // 
            // splitterItem2
            // 
            this.splitterItem2.AllowHotTrack = true;
            this.splitterItem2.Location = new System.Drawing.Point(1151, 0);
            this.splitterItem2.Name = "splitterItem2";
            this.splitterItem2.Size = new System.Drawing.Size(10, 568);
            // 
            // splitterItem5
            // 
            this.splitterItem5.AllowHotTrack = true;
            this.splitterItem5.Location = new System.Drawing.Point(157, 0);
            this.splitterItem5.Name = "splitterItem5";
            this.splitterItem5.Size = new System.Drawing.Size(10, 578);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(167, 568);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(1193, 10);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.tileNavPane1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 612);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(1360, 44);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.panelStatus;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 578);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1360, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // splitterItem4
            // 
            this.splitterItem4.AllowHotTrack = true;
            this.splitterItem4.Location = new System.Drawing.Point(0, 602);
            this.splitterItem4.Name = "splitterItem4";
            this.splitterItem4.Size = new System.Drawing.Size(1360, 10);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmPointOfSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1362, 658);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmPointOfSale";
            this.Text = "Point Of Sale";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPointOfSale_FormClosing);
            this.Load += new System.EventHandler(this.frmPointOfSale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl.Properties)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tileNavPane1)).EndInit();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private System.Windows.Forms.Panel panelHeader;
        private WinControls.WinTextBox tbLastChange;
        private WinControls.WinTextBox tbTotal;
        private DevExpress.XtraGrid.GridControl gcInvoice;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInvoice;
        private WinControls.WinSelectionTextbox stbCustomer;
        private WinControls.WinDateTime dtInvoiceDate;
        private WinControls.WinTextBox tbCode;
        private DevExpress.XtraBars.Navigation.TileNavPane tileNavPane1;
        private DevExpress.XtraBars.Navigation.NavButton btnCash;
        private DevExpress.XtraBars.Navigation.NavButton btnMultiPayment;
        private DevExpress.XtraNavBar.NavBarItem btnItemlookUp;
        private DevExpress.XtraNavBar.NavBarItem btnVoidSelectedItem;
        private DevExpress.XtraBars.Navigation.NavButton btnPrintLastSale;
        private DevExpress.XtraBars.Navigation.NavButton btnCard;
        private DevExpress.XtraBars.Navigation.NavButton btnCredit;
        private DevExpress.XtraNavBar.NavBarItem btnDiscount;
        private DevExpress.XtraEditors.SearchControl searchControl;
        private DevExpress.XtraNavBar.NavBarItem btnFavorite;
        private DevExpress.XtraNavBar.NavBarItem btnWholeSale;
        private DevExpress.XtraNavBar.NavBarItem btnOnHold;
        private DevExpress.XtraEditors.SimpleButton btnCustomer;
        private System.Windows.Forms.Panel panelToucheKeyBoard;
        private System.Windows.Forms.Panel panelButtons;
        private DevExpress.XtraEditors.SimpleButton btnRowDown;
        private DevExpress.XtraEditors.SimpleButton btnRowUp;
        private DevExpress.XtraEditors.SimpleButton btnQuantity;
        private DevExpress.XtraEditors.SimpleButton btnPriceSelection;
        private DevExpress.XtraEditors.SimpleButton btnKeyboard;
        private WinControls.WinTextBox tbInvoiceTotalNet;
        private WinControls.WinTextBox tbDiscount;
        private WinControls.WinTextBox tbInvoiceTotalGross;
        private WinControls.WinTextBox tbClientPhone;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Label labelStatus;
        private WinControls.WinTextBox tbInvoiceTaxTotal;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem6;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraLayout.SplitterItem splitterItem4;
        private WinControls.WinDateTime dtInvoiceTime;
        private System.Windows.Forms.Timer timer1;
    }
}
