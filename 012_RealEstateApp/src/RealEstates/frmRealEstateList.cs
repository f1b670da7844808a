/*
 * Drives a list form that pairs a folder tree with a record grid. On load, the grid columns are
 * built first, then the tree is filled from the folder records, which also triggers the first grid
 * fetch, and finally a customization button is added to the toolbar. Choosing a tree node reloads
 * the grid under that node, and the toolbar's add, edit and delete actions reload both tree and
 * grid once their dialog or call returns. The add, edit and double-click actions pass the chosen
 * record to the next form through the shared AppHelper.Obj or AppHelper.Id, set just before that
 * form opens.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.VO.RealEstate;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.RealEstate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RealEstateApp.RealEstates
{
    public partial class frmRealEstateList : AppFormBase
    {
        /// <summary>
        /// Folder records that feed the tree, with the synthetic "All" entry at index 0.
        /// </summary>
        private IList<RealEstateVO> _listMain = new List<RealEstateVO>();
        /// <summary>
        /// Rows currently bound to the grid; row heights are looked up in this list by row handle.
        /// </summary>
        private IList<RealEstateVO> _listSub = new List<RealEstateVO>(); 
        private RealEstateFDM _fdm = new RealEstateFDM();
        /// <summary>
        /// One search object is reused for every fetch, so a ParentId set by an earlier selection
        /// stays in it when no node is selected.
        /// </summary>
        private RealEstateFDM.Search _search = new RealEstateFDM.Search();
        /// <summary>
        /// Holds the message returned by the last delete.
        /// </summary>
        string msg = "";
        /// <summary>
        /// A single picture editor shared by the photo column; it is registered in the grid's
        /// repository in createGrid.
        /// </summary>
        RepositoryItemPictureEdit _photoEditor = new RepositoryItemPictureEdit();

        public frmRealEstateList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the columns must exist before tvRefresh binds data, and any exception
        /// skips the remaining steps and is shown to the user.
        /// </summary>
        private void frmFixedAssetIndex_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                tvRefresh();
                tsItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            } 
        }

        /// <summary>
        /// The button is appended after the existing items, and its Name matches the
        /// btnShowCustomization case in tsRealEstateIndex_ItemClicked, which routes the click
        /// there.
        /// </summary>
        private void tsItems()
        {
            var btn = new ToolStripButton();
            btn.Text = "Customization";
            if (RightToLeft == RightToLeft.Yes)
            {
                btn.Text = "التخصيص";
            }
            btn.ToolTipText = btn.Text + " F11";
            btn.Name = "btnShowCustomization";
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn.Image = (System.Drawing.Image)AppServer.Properties.Resources.Customization;
            tsRealEstateIndex.Items.Insert(tsRealEstateIndex.Items.Count, btn);
        }

        /// <summary>
        /// Clears the nodes, reloads every folder, then rebuilds the tree from the roots down
        /// before refreshing the grid.
        /// </summary>
        private void tvRefresh()
        {
            tvRealEstateIndex.Nodes.Clear();
            _listMain = _fdm.GetRealEstate(RealEstateVO.NodeTypes.Folder, "");
            // Inserted at index 0 so the "All" entry becomes the first root node; its empty Code
            // leaves only the tab padding before the name in its text.
            _listMain.Insert(0, new RealEstateVO { LocalName = "الكل", EnglishName = "All", Code = "" });
            PopulateTreeView(null, null);
            refreshGrid();
        }

        /// <summary>
        /// Recursive: each call adds the records whose Parent equals parentId under parentNode and
        /// then descends into each one, so the first call with nulls builds the roots.
        /// </summary>
        void PopulateTreeView(RealEstateVO parentId, TreeNode parentNode)
        {
            foreach (RealEstateVO node in _listMain.Where(item => item.Parent == parentId).ToList())
            {
                TreeNode currentNode;
                if (parentNode == null)
                {
                    // Root nodes get no explicit image index, so they use the tree's ImageIndex of
                    // 0 from the designer.
                    currentNode = tvRealEstateIndex.Nodes.Add(node.Id.ToString(), node.Code.ToString() + "    \t\t\t\t" + node.Name);
                }
                else
                {
                    if (node.NodeType == RealEstateVO.NodeTypes.File)
                    {
                        // The node key is the record Id as a string; refreshGrid, btnAdd,
                        // btnDelete and beginEdit parse it back with new Guid.
                        currentNode = parentNode.Nodes.Add(node.Id.ToString(), node.Code.ToString() + "    \t\t\t\t" + node.Name, 2);
                    }
                    else
                    {
                        currentNode = parentNode.Nodes.Add(node.Id.ToString(), node.Code.ToString() + "    \t\t\t\t" + node.Name, 0);
                    }
                }

                PopulateTreeView(node, currentNode);
            }
        }

        /// <summary>
        /// Async but called without await from tvRefresh and AfterSelect, so callers continue
        /// before the grid data arrives; a failed fetch, which their try/catch would not see in
        /// the returned task, is shown here.
        /// </summary>
        private async System.Threading.Tasks.Task refreshGrid()
        {
            try
            {
                _search.Code = tsRealEstateIndex.Items["tbSearch"].Text;
                if (tvRealEstateIndex.SelectedNode != null )
                {
                   _search.ParentId = new Guid(tvRealEstateIndex.SelectedNode.Name); 
                }
                _listSub = await _fdm.GetRealEstateListBy(_search);
                gcRealEstateIndex.DataSource = _listSub;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Builds twelve columns with VisibleIndex 0 to 11 in the order added, sets captions for
        /// the current reading direction, and then applies any saved layout on top.
        /// </summary>
        private void createGrid()
        {
            var colPosition = (byte)0; 
            var col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "Photo";
            col.FieldName = "Photo";
            _photoEditor.Caption.Appearance.BackColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.White);
            _photoEditor.Caption.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            _photoEditor.Caption.Text = "{Name}";
            _photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            gcRealEstateIndex.RepositoryItems.Add(_photoEditor);
            col.BestFit();
            // Records with a photo get a 120-pixel row in gvRealEstate_CalcRowHeight, which
            // matches this column's width.
            col.ColumnEdit = _photoEditor;
            col.Width = 120;
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "Code";
            col.FieldName = "Code";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "Name";
            col.FieldName = "Name";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "PropertyZone";
            col.FieldName = "PropertyZone";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "PropertySector";
            col.FieldName = "PropertySector";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "PlotNumber";
            col.FieldName = "PlotNumber";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "StreetName";
            col.FieldName = "StreetName";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "PropertyNumber";
            col.FieldName = "PropertyNumber";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "Landlord";
            col.FieldName = "Landlord";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            // The dotted field name binds to the CellPhone property of each record's Contact.
            col.Name = "Contact.CellPhone";
            col.FieldName = "Contact.CellPhone";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "Note";
            col.FieldName = "Note";
            gvRealEstate.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = colPosition++;
            col.Name = "Kind";
            col.FieldName = "Kind";
            // Photo is the only column left without a caption here; Kind takes its caption from
            // HelperName in both languages, so the branches below skip it.
            col.Caption = HelperName.Kind;
            gvRealEstate.Columns.Add(col);

            if (!AppHelper.RightToLeft)
            {
                gvRealEstate.Columns["Code"].Caption = "Code";
                gvRealEstate.Columns["Name"].Caption = "Name";
                gvRealEstate.Columns["Note"].Caption = "Note";
                gvRealEstate.Columns["PropertyZone"].Caption = "Zone";
                gvRealEstate.Columns["PropertySector"].Caption = "Sector";
                gvRealEstate.Columns["PlotNumber"].Caption = "Plot No";
                gvRealEstate.Columns["StreetName"].Caption = "Street Name";
                gvRealEstate.Columns["PropertyNumber"].Caption = "Property No";
                gvRealEstate.Columns["Landlord"].Caption = "Landlord";
                gvRealEstate.Columns["Contact.CellPhone"].Caption = "CellPhone";
            }
            else
            {
                gvRealEstate.Columns["Code"].Caption = "كود";
                gvRealEstate.Columns["Name"].Caption = "الاسم";
                gvRealEstate.Columns["Note"].Caption = "البيان";
                gvRealEstate.Columns["PropertyZone"].Caption = "المنطقة";
                gvRealEstate.Columns["PropertySector"].Caption = "الحوض";
                gvRealEstate.Columns["PlotNumber"].Caption = "رقم القطعة";
                gvRealEstate.Columns["StreetName"].Caption = "الشارع";
                gvRealEstate.Columns["PropertyNumber"].Caption = "رقم العقار";
                gvRealEstate.Columns["Landlord"].Caption = "المالك";
                gvRealEstate.Columns["Contact.CellPhone"].Caption = "المحمول";
            }
            // The grid is read-only, and a double-click opens the unit list instead of an editor.
            gvRealEstate.OptionsBehavior.Editable = false;
            gvRealEstate.OptionsView.ShowAutoFilterRow = true;

            if (AppHelper.RightToLeft)
            {
                tvRealEstateIndex.RightToLeftLayout = true;
            }
            // Runs last so a stored layout, keyed by the form Name, overrides the defaults above;
            // OnFormClosing saves under the same key.
            AppHelper.RestoreLayoutFromXml(gvRealEstate, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Saves the grid layout under the form Name that createGrid restores from.
            AppHelper.SaveLayoutToXml(gvRealEstate, Name);
        }

        private void tsRealEstateIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    // The parent is handed only from the selected node: a parent left in the
                    // shared AppHelper.Obj by an earlier Add put the new item under it.
                    AppHelper.Obj = null;
                    // A record can be a parent only when it is not a File: with no node selected,
                    // a key equal to Guid.Empty, or a File record, AppHelper.Obj stays null.
                    if (tvRealEstateIndex.SelectedNode != null)
                    {
                        Guid parentId = new Guid(tvRealEstateIndex.SelectedNode.Name);
                        if (parentId != Guid.Empty)
                        {
                            AppHelper.Obj = _fdm.GetById(parentId);
                            if (((RealEstateVO)AppHelper.Obj).NodeType == RealEstateVO.NodeTypes.File)
                            {
                                AppHelper.Obj = null;
                            }
                        }
                    }

                    ShowFormDialog<frmRealEstateItem>();
                    // Reloads tree and grid after the dialog closes so a new record appears.
                    tvRefresh();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // When the tree is not active and no grid row is focused, id keeps its
                        // default value and is still passed to GetById.
                        Guid id = new Guid();
                        if (ActiveControl is TreeView)
                        {
                            id = new Guid(tvRealEstateIndex.SelectedNode.Name);
                        }
                        else if (gvRealEstate.FocusedRowHandle > -1)
                        {
                            // The row is read through the view, as beginEdit does, so a sorted or
                            // filtered grid deletes the record shown in the focused row.
                            id = ((RealEstateVO)gvRealEstate.GetRow(gvRealEstate.FocusedRowHandle)).Id;
                        }
                        msg = _fdm.Delete(_fdm.GetById(id));
                        AppHelper.ShowMessage(this, msg);
                        // The tree and grid are rebuilt after the message is shown, whatever the
                        // delete returned.
                        tvRefresh();
                    }
                    catch (Exception exception)
                    {
                        AppHelper.ShowException(this, exception);
                    }
                    break;
                case "btnPrint":
                    // Stores the rows now shown in the grid in currentObj; this case does nothing
                    // else.
                    currentObj = _listSub;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcRealEstateIndex);
                    break;
                case "btnRefresh":
                    tvRefresh();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvRealEstate, Name);
                    break;
            }

        }

        private void tvRealEstateIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Not awaited: the handler returns at once and the grid fills when the fetch
            // completes.
            refreshGrid();
        }

        private void gcRealEstateIndex_DoubleClick(object sender, EventArgs e)
        {
            showRealEstateUnitList();
        }

        private void showRealEstateUnitList()
        {
            // The unit list is opened as a normal list, and it receives the focused record through
            // AppHelper.Obj.
            RealEstateApp.RealEstateUnit.frmRealEstateUnitList.IsReport = false;
            AppHelper.Obj = (RealEstateVO)gvRealEstate.GetRow(gvRealEstate.FocusedRowHandle);
            ShowReportIndex<RealEstateApp.RealEstateUnit.frmRealEstateUnitList>(null);
        }

        /// <summary>
        /// The tree wins only when it has focus and a node is selected; otherwise the focused grid
        /// row's Id is used.
        /// </summary>
        private void beginEdit()
        {
            Guid parentId = new Guid();
            if ((ActiveControl is TreeView) && tvRealEstateIndex.SelectedNode != null)
            {
                parentId = new Guid(tvRealEstateIndex.SelectedNode.Name);
            }
            else if (gvRealEstate.FocusedRowHandle > -1)
            {
                parentId = ((RealEstateVO)gvRealEstate.GetRow(gvRealEstate.FocusedRowHandle)).Id;
            }
            // The Id goes to the item form through the shared AppHelper.Id; the tree and grid
            // reload after the dialog closes.
            AppHelper.Id = parentId;
            ShowFormDialog<frmRealEstateItem>();
            tvRefresh();
        }

        /// <summary>
        /// Rows whose record has a photo are 120 pixels tall, and other rows keep the default
        /// height; negative handles are skipped before indexing _listSub.
        /// </summary>
        private void gvRealEstate_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            if (e.RowHandle > -1 && _listSub[e.RowHandle].Photo != null)
            {
                e.RowHeight = 120;
            }
        }
    }
}
