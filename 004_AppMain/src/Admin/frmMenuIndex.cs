/*
 * Shows the current user's menu entries as a filterable tree and runs their upkeep from a toolbar.
 * On load, createTreeList defines the columns and the parent and key fields first. dgSearch then
 * fetches a flat list and binds it, so the tree builds its hierarchy from each record's Parent.Id.
 * Toolbar buttons open frmMenuItem to add or edit, delete the focused record, publish or print the
 * list, or reload it. Add and edit reload the tree once the dialog call returns, and each node's
 * icon is chosen from its record's menu type.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using AppServer.AppCode;
using AppServer.BaseForm;
using FDM;
using FDM.UserAccess;
using Data.VO.UserAccess;

namespace AppMain.Admin
{
    public class frmMenuIndex : AppServer.BaseForm.AppFormBase
    {
        #region Windows Code
        #region Properties

        /// <summary>
        /// Last list loaded by dgSearch; it is both the tree's data source and what btnPrint
        /// publishes.
        /// </summary>
        private IList<MenuVO> _list = new List<MenuVO>();

        private MenuFDM _fdm = new MenuFDM();
        private string msg = "";

        #endregion

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsMenuIndex;
        private DevExpress.XtraTreeList.TreeList treeListMenu;
        private DevExpress.Utils.ImageCollection imageCollection1;





        #endregion
        public frmMenuIndex()
        {
            #region Windows Code
            InitializeComponent();
            #endregion
        }

        /// <summary>
        /// Columns and key fields must exist before the data source is set, so createTreeList runs
        /// before dgSearch.
        /// </summary>
        private void frmMenuIndex_Load(object sender, EventArgs e)
        {
            createTreeList();
            dgSearch();
        }
        #region Functions
        /// <summary>
        /// Fetches every menu for AppHelper.CurrentUser and rebinds the tree; also called after
        /// each dialog and on refresh so changes show up.
        /// </summary>
        private void dgSearch()
        {
            _list = _fdm.GetMenu(AppHelper.CurrentUser);

            treeListMenu.DataSource = _list;
        }

        /// <summary>
        /// The hidden Parent.Id column holds the value that ParentFieldName matches against
        /// KeyFieldName Id, which turns the flat list into parent and child nodes.
        /// </summary>
        private void createTreeList()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn parentId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            parentId.Caption = "Parent Id";
            parentId.FieldName = "Parent.Id";
            parentId.Visible = false;
            parentId.OptionsColumn.AllowEdit = false;
            this.treeListMenu.Columns.Add(parentId);

            #region Column MenuType
            DevExpress.XtraTreeList.Columns.TreeListColumn colMenuType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colMenuType.Caption = "Menu Type";
            colMenuType.FieldName = "MenuType";
            colMenuType.OptionsColumn.AllowEdit = false;
            colMenuType.VisibleIndex = 5;
            this.treeListMenu.Columns.Add(colMenuType);
            #endregion

            #region Column Name
            DevExpress.XtraTreeList.Columns.TreeListColumn colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colName.Caption = "Name";
            colName.FieldName = "Name";
            colName.OptionsColumn.AllowEdit = false;
            colName.VisibleIndex = 6;
            this.treeListMenu.Columns.Add(colName);
            #endregion

            #region Column Number
            DevExpress.XtraTreeList.Columns.TreeListColumn colNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            colNumber.Caption = "Number";
            colNumber.FieldName = "Number";
            colNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colNumber.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            colNumber.VisibleIndex = 7;
            this.treeListMenu.Columns.Add(colNumber);

            #endregion

            this.treeListMenu.ParentFieldName = "Parent.Id";
            this.treeListMenu.KeyFieldName = "Id";
            // Turns on the filter editor and the auto filter row; Extended mode keeps the parents
            // of matching nodes visible so each match stays in its place in the tree.
            this.treeListMenu.OptionsFilter.FilterMode = FilterMode.Extended;
            this.treeListMenu.OptionsBehavior.EnableFiltering = true;
            this.treeListMenu.OptionsFilter.AllowFilterEditor = true;
            this.treeListMenu.OptionsView.ShowAutoFilterRow = true;
        }


        #endregion

        private void treeListMenu_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {

        }

        /// <summary>
        /// Chooses a node's state icon from its bound record's MenuType: Group uses image index 0,
        /// Page uses index 1 and any other type uses index 2. A node with no record keeps its
        /// default.
        /// </summary>
        private void treeListMenu_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {

            MenuVO menu = (MenuVO)this.treeListMenu.GetDataRecordByNode(e.Node); ;

            if (menu == null)
                return;
            if (menu.MenuType == MenuVO.MenuTypes.Group)
                e.NodeImageIndex = 0;
            else if (menu.MenuType == MenuVO.MenuTypes.Page)
                e.NodeImageIndex = 1;
            else
                e.NodeImageIndex = 2;
        }

        private void tsMenuIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // The focused record, or null when nothing is focused, is passed to the
                    // dialog; frmMenuItem treats a MenuVO in currentObj as the new item's parent.
                    MenuVO resultParentMenu = (MenuVO)treeListMenu.GetDataRecordByNode(treeListMenu.FocusedNode);

                    ShowFormDialog<frmMenuItem>(resultParentMenu, true);
                    dgSearch();
                    break;
                case "btnEdit":
                    MenuVO resultEditMenu = (MenuVO)treeListMenu.GetDataRecordByNode(treeListMenu.FocusedNode);
                    if (resultEditMenu == null)
                        return;
                    // frmMenuItem loads an existing menu only when AppHelper.Id is not Guid.Empty,
                    // so the focused record's Id is placed there before the dialog opens.
                    AppHelper.Id = resultEditMenu.Id;
                    ShowFormDialog<frmMenuItem>();
                    dgSearch();
                    break;
                case "btnDelete":
                    MenuVO resultMenuItem = (MenuVO)treeListMenu.GetDataRecordByNode(treeListMenu.FocusedNode);

                    if (resultMenuItem == null)
                        return;
                    try
                    {
                        // On success the message is shown and this form closes rather than
                        // reloading; on an exception the error is shown and the form stays open.
                        msg = _fdm.Delete(resultMenuItem);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {

                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Publishes the loaded list through the shared currentObj field; nothing is
                    // printed here.
                    AppFormBase.currentObj = _list;

                    break;
                case "btnPrintDefault":
                    try
                    {
                        // The form title fills both items of the single tuple handed to the
                        // default print helper before it prints the tree.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                       {
                        new Tuple<string, string>(this.Text, this.Text)
                       };

                        AppHelper.ShowPrintDefault(this.treeListMenu);
                    }
                    catch (Exception ex)
                    {

                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: wires the toolbar click and tree image events and fills the state image
        /// list whose indexes 0 to 2 are chosen by treeListMenu_GetStateImage.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMenuIndex));
            this.tsMenuIndex = new WinControls.WinToolStripIndex();
            this.treeListMenu = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // tsMenuIndex
            // 
            this.tsMenuIndex.Location = new System.Drawing.Point(0, 0);
            this.tsMenuIndex.Name = "tsMenuIndex";
            this.tsMenuIndex.Size = new System.Drawing.Size(962, 38);
            this.tsMenuIndex.TabIndex = 6;
            this.tsMenuIndex.Text = "winToolStripIndex1";
            this.tsMenuIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMenuIndex_ItemClicked);
            // 
            // treeListMenu
            // 
            this.treeListMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMenu.Location = new System.Drawing.Point(0, 38);
            this.treeListMenu.Name = "treeListMenu";
            this.treeListMenu.Size = new System.Drawing.Size(962, 493);
            this.treeListMenu.StateImageList = this.imageCollection1;
            this.treeListMenu.TabIndex = 7;
            this.treeListMenu.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeListMenu_GetStateImage);
            this.treeListMenu.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.treeListMenu_GetSelectImage);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("Page.png", "images/alignment/contentarrangeincolums_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/alignment/contentarrangeincolums_16x16.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "Page.png");
            this.imageCollection1.InsertGalleryImage("Group.png", "images/grid/cards_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/grid/cards_16x16.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "Group.png");
            this.imageCollection1.InsertGalleryImage("barItem.png", "office2013/actions/squeeze_16x16.png", DevExpress.Images.ImageResourceCache.Default.GetImage("office2013/actions/squeeze_16x16.png"), 2);
            this.imageCollection1.Images.SetKeyName(2, "barItem.png");
            // 
            // frmMenuIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 531);
            this.Controls.Add(this.treeListMenu);
            this.Controls.Add(this.tsMenuIndex);
            this.Name = "frmMenuIndex";
            this.Text = "Menu Index";
            this.Load += new System.EventHandler(this.frmMenuIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
