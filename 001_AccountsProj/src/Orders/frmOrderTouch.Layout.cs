/*
 * Builds the touch order screen: a header of order fields and totals, an order-line grid with
 * search, item and group tile grids, a keypad panel and a footer of action buttons, each wired to
 * handlers.
 */
namespace AccountsProj.Orders
{
    using AppServer.BaseForm;
    using DevExpress.Utils;
    using DevExpress.Utils.Behaviors;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Tile;
    using DevExpress.XtraLayout;
    using FDM;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public partial class frmOrderTouch : AppFormBase

    {
        /// <summary>
        /// Properties are set between BeginInit/SuspendLayout and EndInit/ResumeLayout so layout
        /// runs once at the end; timer1 is enabled here, so its tick handler starts firing once the
        /// message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderTouch));
            behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            gcOrder = new DevExpress.XtraGrid.GridControl();
            gvOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcGroup = new DevExpress.XtraGrid.GridControl();
            tileViewGroup = new DevExpress.XtraGrid.Views.Tile.TileView();
            gcItems = new DevExpress.XtraGrid.GridControl();
            tileViewItem = new DevExpress.XtraGrid.Views.Tile.TileView();
            panelHeader = new DevExpress.XtraEditors.PanelControl();
            layoutControlHeader = new DevExpress.XtraLayout.LayoutControl();
            btnRepresentative = new DevExpress.XtraEditors.SimpleButton();
            btnOrderType = new DevExpress.XtraEditors.SimpleButton();
            dtOrderDate = new WinControls.WinDateTime(components);
            tableLayoutCustomer = new System.Windows.Forms.TableLayoutPanel();
            btnCustomer = new DevExpress.XtraEditors.SimpleButton();
            tableLayoutTotal = new System.Windows.Forms.TableLayoutPanel();
            tbTotalNet = new WinControls.WinTextBox(components);
            tbOrderTotalNet = new DevExpress.XtraEditors.TextEdit();
            tbDiscount = new DevExpress.XtraEditors.TextEdit();
            tbOrderTaxTotal = new DevExpress.XtraEditors.TextEdit();
            tbTotalGross = new DevExpress.XtraEditors.TextEdit();
            tbClientPhone = new DevExpress.XtraEditors.TextEdit();
            stbCustomer = new DevExpress.XtraEditors.TextEdit();
            tbCode = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroupHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemCode = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemCustomer = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemClientPhone = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTaxTotal = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemOrderNet = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemTotal = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemOrderTotal = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemDiscount = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            tableLayoutFooter = new System.Windows.Forms.TableLayoutPanel();
            btnConvertToInvoice = new DevExpress.XtraEditors.SimpleButton();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            layoutControl_Keypad = new DevExpress.XtraLayout.LayoutControl();
            btnPriceSelection = new DevExpress.XtraEditors.SimpleButton();
            btnQuantity = new DevExpress.XtraEditors.SimpleButton();
            btnRowUp = new DevExpress.XtraEditors.SimpleButton();
            btnDiscount = new DevExpress.XtraEditors.SimpleButton();
            ucTouchScreen1 = new NumericKeyPad.ucTouchScreen();
            btnRowDown = new DevExpress.XtraEditors.SimpleButton();
            btnVoidSelectedItem = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroupBody = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemGridOrder = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGridGroup = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemGridItems = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemHeader = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemFooter = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemKeyBoard = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            splitterItem4 = new DevExpress.XtraLayout.SplitterItem();
            splitterItem5 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            searchControl = new DevExpress.XtraEditors.SearchControl();
            layoutControlBody = new DevExpress.XtraLayout.LayoutControl();
            timer1 = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tileViewGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gcItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tileViewItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelHeader)).BeginInit();
            panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlHeader)).BeginInit();
            layoutControlHeader.SuspendLayout();
            tableLayoutCustomer.SuspendLayout();
            tableLayoutTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbOrderTotalNet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbOrderTaxTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbTotalGross.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbClientPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stbCustomer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemClientPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTaxTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemOrderNet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemOrderTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            tableLayoutFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Keypad)).BeginInit();
            layoutControl_Keypad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemKeyBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(searchControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlBody)).BeginInit();
            layoutControlBody.SuspendLayout();
            SuspendLayout();
            // 
            // gcOrder
            // 
            gcOrder.Location = new System.Drawing.Point(2, 141);
            gcOrder.MainView = gvOrder;
            gcOrder.Name = "gcOrder";
            gcOrder.Size = new System.Drawing.Size(544, 196);
            gcOrder.TabIndex = 2;
            gcOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvOrder });
            // 
            // gvOrder
            // 
            gvOrder.AppearancePrint.Row.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gvOrder.AppearancePrint.Row.Options.UseFont = true;
            gvOrder.GridControl = gcOrder;
            gvOrder.Name = "gvOrder";
            gvOrder.OptionsDetail.EnableMasterViewMode = false;
            gvOrder.OptionsView.ShowGroupPanel = false;
            gvOrder.RowStyle += gvOrder_RowStyle;
            gvOrder.ShownEditor += gvOrder_ShownEditor;
            gvOrder.CellValueChanged += gvOrder_CellValueChanged;
            gvOrder.KeyDown += gvOrder_KeyDown;
            gvOrder.MouseDown += gvOrder_MouseDown;
            // 
            // gcGroup
            // 
            gcGroup.Location = new System.Drawing.Point(1177, 117);
            gcGroup.MainView = tileViewGroup;
            gcGroup.Name = "gcGroup";
            gcGroup.Size = new System.Drawing.Size(191, 440);
            gcGroup.TabIndex = 4;
            gcGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileViewGroup });
            gcGroup.Click += gcGroup_Click;
            // 
            // tileViewGroup
            // 
            tileViewGroup.GridControl = gcGroup;
            tileViewGroup.Name = "tileViewGroup";
            tileViewGroup.ItemCustomize += tileViewGroup_ItemCustomize;
            // 
            // gcItems
            // 
            gcItems.Location = new System.Drawing.Point(560, 117);
            gcItems.MainView = tileViewItem;
            gcItems.Name = "gcItems";
            gcItems.Size = new System.Drawing.Size(603, 440);
            gcItems.TabIndex = 3;
            gcItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { tileViewItem });
            gcItems.Click += gcItems_Click;
            // 
            // tileViewItem
            // 
            tileViewItem.GridControl = gcItems;
            tileViewItem.Name = "tileViewItem";
            tileViewItem.ItemCustomize += tileViewItem_ItemCustomize;
            // 
            // panelHeader
            // 
            panelHeader.Controls.Add(layoutControlHeader);
            panelHeader.Location = new System.Drawing.Point(2, 2);
            panelHeader.Margin = new System.Windows.Forms.Padding(0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new System.Drawing.Size(1366, 101);
            panelHeader.TabIndex = 0;
            // 
            // layoutControlHeader
            // 
            layoutControlHeader.Controls.Add(btnRepresentative);
            layoutControlHeader.Controls.Add(btnOrderType);
            layoutControlHeader.Controls.Add(dtOrderDate);
            layoutControlHeader.Controls.Add(tableLayoutCustomer);
            layoutControlHeader.Controls.Add(tableLayoutTotal);
            layoutControlHeader.Controls.Add(tbOrderTotalNet);
            layoutControlHeader.Controls.Add(tbDiscount);
            layoutControlHeader.Controls.Add(tbOrderTaxTotal);
            layoutControlHeader.Controls.Add(tbTotalGross);
            layoutControlHeader.Controls.Add(tbClientPhone);
            layoutControlHeader.Controls.Add(stbCustomer);
            layoutControlHeader.Controls.Add(tbCode);
            layoutControlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlHeader.Location = new System.Drawing.Point(2, 2);
            layoutControlHeader.Name = "layoutControlHeader";
            layoutControlHeader.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(405, 257, 650, 400);
            layoutControlHeader.Root = layoutControlGroupHeader;
            layoutControlHeader.Size = new System.Drawing.Size(1362, 97);
            layoutControlHeader.TabIndex = 0;
            layoutControlHeader.Text = "layoutControl2";
            // 
            // btnRepresentative
            // 
            btnRepresentative.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnRepresentative.ImageOptions.SvgImage");
            btnRepresentative.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            btnRepresentative.Location = new System.Drawing.Point(125, 75);
            btnRepresentative.Name = "btnRepresentative";
            btnRepresentative.Size = new System.Drawing.Size(339, 24);
            btnRepresentative.StyleController = layoutControlHeader;
            btnRepresentative.TabIndex = 353;
            btnRepresentative.Text = "Rep";
            btnRepresentative.Click += btnRepresentative_Click;
            // 
            // btnOrderType
            // 
            btnOrderType.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnOrderType.ImageOptions.Image");
            btnOrderType.Location = new System.Drawing.Point(468, 51);
            btnOrderType.Name = "btnOrderType";
            btnOrderType.Size = new System.Drawing.Size(283, 22);
            btnOrderType.StyleController = layoutControlHeader;
            btnOrderType.TabIndex = 352;
            btnOrderType.Text = "Type";
            btnOrderType.Click += btnOrderType_Click;
            // 
            // dtOrderDate
            // 
            dtOrderDate.CustomFormat = "dd/MM/yyyy";
            dtOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtOrderDate.IsNull = false;
            dtOrderDate.Label = null;
            dtOrderDate.LabelArabic = null;
            dtOrderDate.Location = new System.Drawing.Point(554, 3);
            dtOrderDate.Name = "dtOrderDate";
            dtOrderDate.Size = new System.Drawing.Size(197, 21);
            dtOrderDate.TabIndex = 351;
            // 
            // tableLayoutCustomer
            // 
            tableLayoutCustomer.ColumnCount = 1;
            tableLayoutCustomer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutCustomer.Controls.Add(btnCustomer, 0, 0);
            tableLayoutCustomer.Location = new System.Drawing.Point(1, 1);
            tableLayoutCustomer.Name = "tableLayoutCustomer";
            tableLayoutCustomer.RowCount = 1;
            tableLayoutCustomer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutCustomer.Size = new System.Drawing.Size(122, 100);
            tableLayoutCustomer.TabIndex = 350;
            // 
            // btnCustomer
            // 
            btnCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCustomer.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnCustomer.ImageOptions.Image");
            btnCustomer.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            btnCustomer.Location = new System.Drawing.Point(3, 3);
            btnCustomer.Name = "btnCustomer";
            btnCustomer.Size = new System.Drawing.Size(116, 94);
            btnCustomer.TabIndex = 348;
            btnCustomer.Click += btnCustomer_Click;
            // 
            // tableLayoutTotal
            // 
            tableLayoutTotal.ColumnCount = 1;
            tableLayoutTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutTotal.Controls.Add(tbTotalNet, 0, 0);
            tableLayoutTotal.Location = new System.Drawing.Point(1170, 3);
            tableLayoutTotal.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutTotal.Name = "tableLayoutTotal";
            tableLayoutTotal.RowCount = 2;
            tableLayoutTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.15789F));
            tableLayoutTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.84211F));
            tableLayoutTotal.Size = new System.Drawing.Size(172, 96);
            tableLayoutTotal.TabIndex = 349;
            // 
            // tbTotalNet
            // 
            tbTotalNet.BackColor = System.Drawing.Color.Chartreuse;
            tbTotalNet.DecmailRound = 2;
            tbTotalNet.DelayedTextChangedTimeout = 0;
            tbTotalNet.Dock = System.Windows.Forms.DockStyle.Fill;
            tbTotalNet.Font = new System.Drawing.Font("Times New Roman", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tbTotalNet.ForeColor = System.Drawing.Color.Black;
            tbTotalNet.IsDecmailRound = false;
            tbTotalNet.Label = null;
            tbTotalNet.LabelArabic = null;
            tbTotalNet.Location = new System.Drawing.Point(0, 0);
            tbTotalNet.Margin = new System.Windows.Forms.Padding(0);
            tbTotalNet.Multiline = true;
            tbTotalNet.Name = "tbTotalNet";
            tbTotalNet.ReadOnly = true;
            tbTotalNet.Size = new System.Drawing.Size(172, 60);
            tbTotalNet.TabIndex = 1;
            tbTotalNet.Text = "0";
            tbTotalNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbOrderTotalNet
            // 
            tbOrderTotalNet.Location = new System.Drawing.Point(841, 51);
            tbOrderTotalNet.Name = "tbOrderTotalNet";
            tbOrderTotalNet.Properties.ReadOnly = true;
            tbOrderTotalNet.Size = new System.Drawing.Size(325, 20);
            tbOrderTotalNet.StyleController = layoutControlHeader;
            tbOrderTotalNet.TabIndex = 14;
            // 
            // tbDiscount
            // 
            tbDiscount.Location = new System.Drawing.Point(841, 27);
            tbDiscount.Name = "tbDiscount";
            tbDiscount.Properties.ReadOnly = true;
            tbDiscount.Size = new System.Drawing.Size(325, 20);
            tbDiscount.StyleController = layoutControlHeader;
            tbDiscount.TabIndex = 13;
            // 
            // tbOrderTaxTotal
            // 
            tbOrderTaxTotal.Location = new System.Drawing.Point(554, 27);
            tbOrderTaxTotal.Name = "tbOrderTaxTotal";
            tbOrderTaxTotal.Properties.ReadOnly = true;
            tbOrderTaxTotal.Size = new System.Drawing.Size(197, 20);
            tbOrderTaxTotal.StyleController = layoutControlHeader;
            tbOrderTaxTotal.TabIndex = 12;
            // 
            // tbTotalGross
            // 
            tbTotalGross.Location = new System.Drawing.Point(841, 3);
            tbTotalGross.Name = "tbTotalGross";
            tbTotalGross.Properties.ReadOnly = true;
            tbTotalGross.Size = new System.Drawing.Size(325, 20);
            tbTotalGross.StyleController = layoutControlHeader;
            tbTotalGross.TabIndex = 11;
            // 
            // tbClientPhone
            // 
            tbClientPhone.Location = new System.Drawing.Point(211, 51);
            tbClientPhone.Name = "tbClientPhone";
            tbClientPhone.Size = new System.Drawing.Size(253, 20);
            tbClientPhone.StyleController = layoutControlHeader;
            tbClientPhone.TabIndex = 9;
            // 
            // stbCustomer
            // 
            stbCustomer.Location = new System.Drawing.Point(211, 27);
            stbCustomer.Name = "stbCustomer";
            stbCustomer.Size = new System.Drawing.Size(253, 20);
            stbCustomer.StyleController = layoutControlHeader;
            stbCustomer.TabIndex = 8;
            // 
            // tbCode
            // 
            tbCode.EditValue = "Code";
            tbCode.Location = new System.Drawing.Point(211, 3);
            tbCode.Name = "tbCode";
            tbCode.Size = new System.Drawing.Size(253, 20);
            tbCode.StyleController = layoutControlHeader;
            tbCode.TabIndex = 7;
            // 
            // layoutControlGroupHeader
            // 
            layoutControlGroupHeader.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupHeader.GroupBordersVisible = false;
            layoutControlGroupHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemCode, layoutControlItemCustomer, layoutControlItemClientPhone, layoutControlItemTaxTotal, layoutControlItemOrderNet, layoutControlItemTotal, layoutControlItem16, layoutControlItem1, layoutControlItemOrderTotal, layoutControlItemDiscount, layoutControlItem9, layoutControlItem11 });
            layoutControlGroupHeader.Name = "layoutControlGroupHeader";
            layoutControlGroupHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroupHeader.Size = new System.Drawing.Size(1345, 102);
            layoutControlGroupHeader.TextVisible = false;
            // 
            // layoutControlItemCode
            // 
            layoutControlItemCode.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemCode.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemCode.Control = tbCode;
            layoutControlItemCode.CustomizationFormText = "Code";
            layoutControlItemCode.Location = new System.Drawing.Point(122, 0);
            layoutControlItemCode.Name = "layoutControlItemCode";
            layoutControlItemCode.Size = new System.Drawing.Size(343, 24);
            layoutControlItemCode.Text = "Code";
            layoutControlItemCode.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemCustomer
            // 
            layoutControlItemCustomer.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemCustomer.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemCustomer.Control = stbCustomer;
            layoutControlItemCustomer.CustomizationFormText = "Customer";
            layoutControlItemCustomer.Location = new System.Drawing.Point(122, 24);
            layoutControlItemCustomer.Name = "layoutControlItemCustomer";
            layoutControlItemCustomer.Size = new System.Drawing.Size(343, 24);
            layoutControlItemCustomer.Text = "Customer";
            layoutControlItemCustomer.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemClientPhone
            // 
            layoutControlItemClientPhone.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemClientPhone.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemClientPhone.Control = tbClientPhone;
            layoutControlItemClientPhone.Location = new System.Drawing.Point(122, 48);
            layoutControlItemClientPhone.Name = "layoutControlItemClientPhone";
            layoutControlItemClientPhone.Size = new System.Drawing.Size(343, 24);
            layoutControlItemClientPhone.Text = "Client Phone";
            layoutControlItemClientPhone.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemTaxTotal
            // 
            layoutControlItemTaxTotal.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemTaxTotal.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemTaxTotal.Control = tbOrderTaxTotal;
            layoutControlItemTaxTotal.Location = new System.Drawing.Point(465, 24);
            layoutControlItemTaxTotal.Name = "layoutControlItemTaxTotal";
            layoutControlItemTaxTotal.Size = new System.Drawing.Size(287, 24);
            layoutControlItemTaxTotal.Text = "Tax Total";
            layoutControlItemTaxTotal.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemOrderNet
            // 
            layoutControlItemOrderNet.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemOrderNet.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemOrderNet.Control = tbOrderTotalNet;
            layoutControlItemOrderNet.Location = new System.Drawing.Point(752, 48);
            layoutControlItemOrderNet.Name = "layoutControlItemInvoiceNet";
            layoutControlItemOrderNet.Size = new System.Drawing.Size(415, 52);
            layoutControlItemOrderNet.Text = "Net";
            layoutControlItemOrderNet.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemTotal
            // 
            layoutControlItemTotal.Control = tableLayoutTotal;
            layoutControlItemTotal.Location = new System.Drawing.Point(1167, 0);
            layoutControlItemTotal.Name = "layoutControlItemTotal";
            layoutControlItemTotal.Size = new System.Drawing.Size(176, 100);
            layoutControlItemTotal.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemTotal.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = tableLayoutCustomer;
            layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            layoutControlItem16.MaxSize = new System.Drawing.Size(0, 104);
            layoutControlItem16.MinSize = new System.Drawing.Size(104, 24);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem16.Size = new System.Drawing.Size(122, 100);
            layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem1.Control = dtOrderDate;
            layoutControlItem1.Location = new System.Drawing.Point(465, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(287, 24);
            layoutControlItem1.Text = "Date";
            layoutControlItem1.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemOrderTotal
            // 
            layoutControlItemOrderTotal.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemOrderTotal.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemOrderTotal.Control = tbTotalGross;
            layoutControlItemOrderTotal.Location = new System.Drawing.Point(752, 0);
            layoutControlItemOrderTotal.Name = "layoutControlItemInvoiceTotal";
            layoutControlItemOrderTotal.Size = new System.Drawing.Size(415, 24);
            layoutControlItemOrderTotal.Text = "Invoice Total";
            layoutControlItemOrderTotal.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItemDiscount
            // 
            layoutControlItemDiscount.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            layoutControlItemDiscount.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItemDiscount.Control = tbDiscount;
            layoutControlItemDiscount.Location = new System.Drawing.Point(752, 24);
            layoutControlItemDiscount.Name = "layoutControlItemDiscount";
            layoutControlItemDiscount.Size = new System.Drawing.Size(415, 24);
            layoutControlItemDiscount.Text = "Discount";
            layoutControlItemDiscount.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = btnOrderType;
            layoutControlItem9.Location = new System.Drawing.Point(465, 48);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(287, 52);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = btnRepresentative;
            layoutControlItem11.Location = new System.Drawing.Point(122, 72);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(343, 28);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(tableLayoutFooter);
            panelControl2.Location = new System.Drawing.Point(2, 571);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1366, 84);
            panelControl2.TabIndex = 6;
            // 
            // tableLayoutFooter
            // 
            tableLayoutFooter.ColumnCount = 5;
            tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutFooter.Controls.Add(btnConvertToInvoice, 0, 0);
            tableLayoutFooter.Controls.Add(btnPrint, 0, 0);
            tableLayoutFooter.Controls.Add(btnSave, 0, 0);
            tableLayoutFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutFooter.Location = new System.Drawing.Point(2, 2);
            tableLayoutFooter.Name = "tableLayoutFooter";
            tableLayoutFooter.RowCount = 1;
            tableLayoutFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutFooter.Size = new System.Drawing.Size(1362, 80);
            tableLayoutFooter.TabIndex = 0;
            // 
            // btnConvertToInvoice
            // 
            btnConvertToInvoice.Appearance.BackColor = System.Drawing.Color.DeepSkyBlue;
            btnConvertToInvoice.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnConvertToInvoice.Appearance.Options.UseBackColor = true;
            btnConvertToInvoice.Appearance.Options.UseFont = true;
            btnConvertToInvoice.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            btnConvertToInvoice.AppearanceHovered.Options.UseBackColor = true;
            btnConvertToInvoice.AppearancePressed.BackColor = System.Drawing.Color.LightSkyBlue;
            btnConvertToInvoice.AppearancePressed.Options.UseBackColor = true;
            btnConvertToInvoice.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            btnConvertToInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
            btnConvertToInvoice.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnConvertToInvoice.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnConvertToInvoice.ImageOptions.SvgImage");
            btnConvertToInvoice.Location = new System.Drawing.Point(547, 3);
            btnConvertToInvoice.Name = "btnConvertToInvoice";
            btnConvertToInvoice.Size = new System.Drawing.Size(266, 74);
            btnConvertToInvoice.TabIndex = 4;
            btnConvertToInvoice.Text = "Convert To Invoice";
            btnConvertToInvoice.Click += btnConvertToInvoice_Click;
            // 
            // btnPrint
            // 
            btnPrint.Appearance.BackColor = System.Drawing.Color.YellowGreen;
            btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnPrint.Appearance.Options.UseBackColor = true;
            btnPrint.Appearance.Options.UseFont = true;
            btnPrint.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            btnPrint.AppearanceHovered.Options.UseBackColor = true;
            btnPrint.AppearancePressed.BackColor = System.Drawing.Color.LightSkyBlue;
            btnPrint.AppearancePressed.Options.UseBackColor = true;
            btnPrint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            btnPrint.ImageOptions.Image = Properties.Resources.Print_32;
            btnPrint.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnPrint.Location = new System.Drawing.Point(275, 3);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(266, 74);
            btnPrint.TabIndex = 3;
            btnPrint.Text = "Print";
            btnPrint.Click += btnPrintLastOrder_Click;
            // 
            // btnSave
            // 
            btnSave.Appearance.BackColor = System.Drawing.Color.Chartreuse;
            btnSave.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.Appearance.Options.UseFont = true;
            btnSave.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            btnSave.AppearanceHovered.Options.UseBackColor = true;
            btnSave.AppearancePressed.BackColor = System.Drawing.Color.LightSkyBlue;
            btnSave.AppearancePressed.Options.UseBackColor = true;
            btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            btnSave.ImageOptions.Image = Properties.Resources.Receive_Cash_32;
            btnSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnSave.Location = new System.Drawing.Point(3, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(266, 74);
            btnSave.TabIndex = 1;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(layoutControl_Keypad);
            panelControl3.Location = new System.Drawing.Point(2, 351);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(544, 206);
            panelControl3.TabIndex = 5;
            // 
            // layoutControl_Keypad
            // 
            layoutControl_Keypad.Controls.Add(btnPriceSelection);
            layoutControl_Keypad.Controls.Add(btnQuantity);
            layoutControl_Keypad.Controls.Add(btnRowUp);
            layoutControl_Keypad.Controls.Add(btnDiscount);
            layoutControl_Keypad.Controls.Add(ucTouchScreen1);
            layoutControl_Keypad.Controls.Add(btnRowDown);
            layoutControl_Keypad.Controls.Add(btnVoidSelectedItem);
            layoutControl_Keypad.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Keypad.Location = new System.Drawing.Point(2, 2);
            layoutControl_Keypad.Name = "layoutControl_Keypad";
            layoutControl_Keypad.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(447, 140, 650, 400);
            layoutControl_Keypad.Root = layoutControlGroup1;
            layoutControl_Keypad.Size = new System.Drawing.Size(540, 202);
            layoutControl_Keypad.TabIndex = 1;
            layoutControl_Keypad.Text = "layoutControl1";
            // 
            // btnPriceSelection
            // 
            btnPriceSelection.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnPriceSelection.ImageOptions.Image");
            btnPriceSelection.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnPriceSelection.Location = new System.Drawing.Point(125, 59);
            btnPriceSelection.Name = "btnPriceSelection";
            btnPriceSelection.Size = new System.Drawing.Size(156, 53);
            btnPriceSelection.StyleController = layoutControl_Keypad;
            btnPriceSelection.TabIndex = 8;
            btnPriceSelection.Text = "Price F7";
            btnPriceSelection.Click += btnPriceSelection_Click;
            // 
            // btnQuantity
            // 
            btnQuantity.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnQuantity.ImageOptions.Image");
            btnQuantity.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnQuantity.Location = new System.Drawing.Point(2, 59);
            btnQuantity.Name = "btnQuantity";
            btnQuantity.Size = new System.Drawing.Size(119, 53);
            btnQuantity.StyleController = layoutControl_Keypad;
            btnQuantity.TabIndex = 7;
            btnQuantity.Text = "Qty F6";
            btnQuantity.Click += btnQuantity_Click;
            // 
            // btnRowUp
            // 
            btnRowUp.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRowUp.ImageOptions.Image");
            btnRowUp.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnRowUp.Location = new System.Drawing.Point(2, 2);
            btnRowUp.Name = "btnRowUp";
            btnRowUp.Size = new System.Drawing.Size(119, 53);
            btnRowUp.StyleController = layoutControl_Keypad;
            btnRowUp.TabIndex = 4;
            btnRowUp.Text = "Up";
            btnRowUp.Click += btnRowUp_Click;
            // 
            // btnDiscount
            // 
            btnDiscount.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnDiscount.ImageOptions.Image");
            btnDiscount.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnDiscount.Location = new System.Drawing.Point(2, 116);
            btnDiscount.Name = "btnDiscount";
            btnDiscount.Size = new System.Drawing.Size(119, 53);
            btnDiscount.StyleController = layoutControl_Keypad;
            btnDiscount.TabIndex = 4;
            btnDiscount.Text = "Discount";
            btnDiscount.Click += btnDiscount_Click;
            // 
            // ucTouchScreen1
            // 
            ucTouchScreen1.AutoScroll = true;
            ucTouchScreen1.BackColor = System.Drawing.SystemColors.ButtonFace;
            ucTouchScreen1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            ucTouchScreen1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            ucTouchScreen1.Location = new System.Drawing.Point(285, 2);
            ucTouchScreen1.Name = "ucTouchScreen1";
            ucTouchScreen1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            ucTouchScreen1.Size = new System.Drawing.Size(253, 198);
            ucTouchScreen1.TabIndex = 0;
            // 
            // btnRowDown
            // 
            btnRowDown.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnRowDown.ImageOptions.Image");
            btnRowDown.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnRowDown.Location = new System.Drawing.Point(125, 2);
            btnRowDown.Name = "btnRowDown";
            btnRowDown.Size = new System.Drawing.Size(156, 53);
            btnRowDown.StyleController = layoutControl_Keypad;
            btnRowDown.TabIndex = 6;
            btnRowDown.Text = "Down";
            btnRowDown.Click += btnRowDown_Click;
            // 
            // btnVoidSelectedItem
            // 
            btnVoidSelectedItem.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnVoidSelectedItem.ImageOptions.Image");
            btnVoidSelectedItem.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            btnVoidSelectedItem.Location = new System.Drawing.Point(125, 116);
            btnVoidSelectedItem.Name = "btnVoidSelectedItem";
            btnVoidSelectedItem.Size = new System.Drawing.Size(156, 53);
            btnVoidSelectedItem.StyleController = layoutControl_Keypad;
            btnVoidSelectedItem.TabIndex = 6;
            btnVoidSelectedItem.Text = "Avoid";
            btnVoidSelectedItem.Click += btnVoidSelectedItem_Click;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem5, layoutControlItem4, layoutControlItem6, layoutControlItem7, layoutControlItem8 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(540, 202);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = ucTouchScreen1;
            layoutControlItem2.Location = new System.Drawing.Point(283, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(257, 202);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = btnDiscount;
            layoutControlItem3.Location = new System.Drawing.Point(0, 114);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(123, 88);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = btnVoidSelectedItem;
            layoutControlItem5.Location = new System.Drawing.Point(123, 114);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(160, 88);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = btnRowUp;
            layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(123, 57);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = btnRowDown;
            layoutControlItem6.Location = new System.Drawing.Point(123, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(160, 57);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = btnQuantity;
            layoutControlItem7.Location = new System.Drawing.Point(0, 57);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(123, 57);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = btnPriceSelection;
            layoutControlItem8.Location = new System.Drawing.Point(123, 57);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(160, 57);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroupBody
            // 
            layoutControlGroupBody.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupBody.GroupBordersVisible = false;
            layoutControlGroupBody.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemGridOrder, layoutControlItemGridGroup, layoutControlItemGridItems, layoutControlItemHeader, layoutControlItemFooter, layoutControlItemKeyBoard, splitterItem1, splitterItem2, splitterItem3, splitterItem4, splitterItem5, layoutControlItem10 });
            layoutControlGroupBody.Name = "Root";
            layoutControlGroupBody.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroupBody.Size = new System.Drawing.Size(1370, 657);
            layoutControlGroupBody.TextVisible = false;
            // 
            // layoutControlItemGridOrder
            // 
            layoutControlItemGridOrder.Control = gcOrder;
            layoutControlItemGridOrder.Location = new System.Drawing.Point(0, 139);
            layoutControlItemGridOrder.Name = "layoutControlItemGridInvoice";
            layoutControlItemGridOrder.Size = new System.Drawing.Size(548, 200);
            layoutControlItemGridOrder.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemGridOrder.TextVisible = false;
            // 
            // layoutControlItemGridGroup
            // 
            layoutControlItemGridGroup.Control = gcGroup;
            layoutControlItemGridGroup.Location = new System.Drawing.Point(1175, 115);
            layoutControlItemGridGroup.Name = "layoutControlItemGridGroup";
            layoutControlItemGridGroup.Size = new System.Drawing.Size(195, 444);
            layoutControlItemGridGroup.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemGridGroup.TextVisible = false;
            // 
            // layoutControlItemGridItems
            // 
            layoutControlItemGridItems.Control = gcItems;
            layoutControlItemGridItems.Location = new System.Drawing.Point(558, 115);
            layoutControlItemGridItems.Name = "layoutControlItemGridItems";
            layoutControlItemGridItems.Size = new System.Drawing.Size(607, 444);
            layoutControlItemGridItems.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemGridItems.TextVisible = false;
            // 
            // layoutControlItemHeader
            // 
            layoutControlItemHeader.Control = panelHeader;
            layoutControlItemHeader.Location = new System.Drawing.Point(0, 0);
            layoutControlItemHeader.MaxSize = new System.Drawing.Size(0, 600);
            layoutControlItemHeader.MinSize = new System.Drawing.Size(568, 82);
            layoutControlItemHeader.Name = "layoutControlItemHeader";
            layoutControlItemHeader.Size = new System.Drawing.Size(1370, 105);
            layoutControlItemHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemHeader.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemHeader.TextVisible = false;
            // 
            // layoutControlItemFooter
            // 
            layoutControlItemFooter.Control = panelControl2;
            layoutControlItemFooter.Location = new System.Drawing.Point(0, 569);
            layoutControlItemFooter.Name = "layoutControlItemFooter";
            layoutControlItemFooter.Size = new System.Drawing.Size(1370, 88);
            layoutControlItemFooter.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemFooter.TextVisible = false;
            // 
            // layoutControlItemKeyBoard
            // 
            layoutControlItemKeyBoard.Control = panelControl3;
            layoutControlItemKeyBoard.Location = new System.Drawing.Point(0, 349);
            layoutControlItemKeyBoard.Name = "layoutControlItemKeyBoard";
            layoutControlItemKeyBoard.Size = new System.Drawing.Size(548, 210);
            layoutControlItemKeyBoard.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemKeyBoard.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(548, 139);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(10, 420);
            // 
            // splitterItem2
            // 
            splitterItem2.AllowHotTrack = true;
            splitterItem2.Location = new System.Drawing.Point(0, 105);
            splitterItem2.Name = "splitterItem2";
            splitterItem2.Size = new System.Drawing.Size(1370, 10);
            // 
            // splitterItem3
            // 
            splitterItem3.AllowHotTrack = true;
            splitterItem3.Location = new System.Drawing.Point(0, 339);
            splitterItem3.Name = "splitterItem3";
            splitterItem3.Size = new System.Drawing.Size(548, 10);
            // 
            // splitterItem4
            // 
            splitterItem4.AllowHotTrack = true;
            splitterItem4.Location = new System.Drawing.Point(1165, 115);
            splitterItem4.Name = "splitterItem4";
            splitterItem4.Size = new System.Drawing.Size(10, 444);
            // 
            // splitterItem5
            // 
            splitterItem5.AllowHotTrack = true;
            splitterItem5.Location = new System.Drawing.Point(0, 559);
            splitterItem5.Name = "splitterItem5";
            splitterItem5.Size = new System.Drawing.Size(1370, 10);
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = searchControl;
            layoutControlItem10.Location = new System.Drawing.Point(0, 115);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(558, 24);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // searchControl
            // 
            searchControl.Location = new System.Drawing.Point(2, 117);
            searchControl.Name = "searchControl";
            searchControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Repository.ClearButton(), new DevExpress.XtraEditors.Repository.SearchButton() });
            searchControl.Size = new System.Drawing.Size(554, 20);
            searchControl.StyleController = layoutControlBody;
            searchControl.TabIndex = 7;
            searchControl.KeyDown += gvOrder_KeyDown;
            // 
            // layoutControlBody
            // 
            layoutControlBody.Controls.Add(searchControl);
            layoutControlBody.Controls.Add(panelControl3);
            layoutControlBody.Controls.Add(panelControl2);
            layoutControlBody.Controls.Add(panelHeader);
            layoutControlBody.Controls.Add(gcItems);
            layoutControlBody.Controls.Add(gcGroup);
            layoutControlBody.Controls.Add(gcOrder);
            layoutControlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlBody.Location = new System.Drawing.Point(0, 0);
            layoutControlBody.Name = "layoutControlBody";
            layoutControlBody.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1024, 365, 650, 400);
            layoutControlBody.Root = layoutControlGroupBody;
            layoutControlBody.Size = new System.Drawing.Size(1370, 657);
            layoutControlBody.TabIndex = 0;
            layoutControlBody.Text = "layoutControl1";
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Tick += timer1_Tick_1;
            // 
            // frmOrderTouch
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1370, 657);
            Controls.Add(layoutControlBody);
            Name = "frmOrderTouch";
            Text = "Order Touch";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += frmOrderTouch_FormClosing;
            Load += frmPointOfSaleTouch_Load;
            ((System.ComponentModel.ISupportInitialize)(behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tileViewGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gcItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tileViewItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelHeader)).EndInit();
            panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlHeader)).EndInit();
            layoutControlHeader.ResumeLayout(false);
            tableLayoutCustomer.ResumeLayout(false);
            tableLayoutTotal.ResumeLayout(false);
            tableLayoutTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tbOrderTotalNet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbOrderTaxTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbTotalGross.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbClientPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stbCustomer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tbCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemClientPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTaxTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemOrderNet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemOrderTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            tableLayoutFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelControl3)).EndInit();
            panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Keypad)).EndInit();
            layoutControl_Keypad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemGridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemKeyBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(searchControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlBody)).EndInit();
            layoutControlBody.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
