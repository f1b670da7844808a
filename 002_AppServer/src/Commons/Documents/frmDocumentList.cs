/*
 * Shows a folder tree on the left and, on the right, a grid of the documents that belong to the
 * focused folder and all of its descendant folders. Load adds toolbar buttons, builds the tree and
 * grid columns, fills the grid and then binds the tree. Each focus change in the tree runs
 * dgSearch, which rebuilds the shared parentIds list from the focused node's subtree and asks
 * DocumentFDM for matching documents, filtered by the toolbar search text. The three side buttons
 * add, edit and delete folders through frmDocumentItemMain and then rebind the tree, while toolbar
 * items act on the focused grid row and re-query the grid afterwards. The grid layout is restored
 * from XML when the columns are built and saved again when the form closes.
 */
#region Using Directives

using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using Data.VO.HR.HRCommon;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FDM.HR.HRCommon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace AppServer.Commons.Documents
{
    public partial class frmDocumentList:AppFormBase
    {
        #region Attributes
        /// <summary>
        /// Last result bound to the grid; btnDelete checks its Count before deleting and btnPrint
        /// hands it to currentObj.
        /// </summary>
        private IList<DocumentVO> _documentList = new List<DocumentVO>();
        /// <summary>
        /// Single data-access object used for every tree load, grid search, document lookup and
        /// delete on this form.
        /// </summary>
        private DocumentFDM _fdm= new DocumentFDM();
        /// <summary>
        /// Holds the result text returned by the most recent Delete call so it can be shown to the
        /// user.
        /// </summary>
        string msg = "";
        public frmDocumentList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled by dgSearch and GetAllChildrenIds: the focused folder's id first, then its
        /// descendants in depth-first order.
        /// </summary>
        private List<Guid> parentIds = new List<Guid>();
        /// <summary>
        /// One picture editor shared by the Photo column; it is registered with the grid in
        /// createGrid before being assigned as the column editor.
        /// </summary>
        private RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();
        #endregion

        #region Events
        /// <summary>
        /// Steps run in a fixed order inside one try, so the first failure skips every later step
        /// and is reported once.
        /// </summary>
        private void frmDocumentList_Load(object sender, EventArgs e)
        {
            try
            {
                tsItems();
                createTreeList();
                // dgSearch runs before tvLoad binds the tree, so on this first call it works with
                // whatever node is focused at that point, and with Guid.Empty alone when none is.
                createGrid();
                dgSearch();
                tvLoad();
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        #endregion
        /// <summary>
        /// The Name given to each button is the key that tsDocumentList_ItemClicked switches on, so
        /// "btnRenew" must match its case label.
        /// </summary>
        private void tsItems()
        {
            var btnRrefresh = new ToolStripButton();
            btnRrefresh.Text = "Renew";
            // The caption language follows the form's own RightToLeft property here, while
            // createTreeList and createGrid read AppHelper.RightToLeft.
            if (RightToLeft == RightToLeft.Yes)
            {
                btnRrefresh.Text = "تجديد";
            }

            btnRrefresh.Name = "btnRenew";
            btnRrefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            btnRrefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnRrefresh.Image = Properties.Resources.Wizard_32x32;
            // Inserted at position 3 among the strip's existing items;
            // ToolStripItemCollection.Insert throws if the strip has fewer than 3 items, and
            // Load's catch would then stop the remaining setup.
            tsDocumentList.Items.Insert(3, btnRrefresh);

            var btnCustomization = new ToolStripButton();
            btnCustomization.Text = "Customization";
            if (RightToLeft == RightToLeft.Yes)
            {
                btnCustomization.Text = "التخصيص";
            }
            // The tooltip repeats the localized caption and adds the F11 key hint.
            btnCustomization.ToolTipText = btnCustomization.Text + " F11";
            btnCustomization.Name = "btnShowCustomization";
            btnCustomization.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCustomization.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCustomization.Image = Properties.Resources.Customization;
            // Inserting at Items.Count appends the button after every existing item.
            tsDocumentList.Items.Insert(tsDocumentList.Items.Count, btnCustomization);
        }
        /// <summary>
        /// Re-reads the group records and rebinds the tree; called on load and after each folder
        /// add, edit or delete.
        /// </summary>
        private void tvLoad()
        {
                // Requests records of node type Group, passing an empty string as the second
                // argument.
                var itemList = _fdm.GetDocumentsBy(AccountVO.NodeTypes.Group, "");
                // nodeList refers to the same list as itemList, so the "All" entry inserted at index
                // 0 is part of the bound data and becomes the first node.
                IList<DocumentVO> nodeList = itemList;
                nodeList.Insert(0, new DocumentVO()
                {
                    LocalName = "الكل",
                    EnglishName = "All"
                });
                tvDocument.DataSource = itemList;
            
            // On an empty tree nothing is expanded; otherwise the first node, which is the
            // inserted "All" entry, gets image 0 and every level is opened.
            if (tvDocument.Nodes.Count > 0)
            {
                tvDocument.Nodes[0].ImageIndex = 0;
                tvDocument.ExpandAll();

            }
        }
        /// <summary>
        /// Worked example: focused folder A with children B and C, where B has child D, gives
        /// parentIds = [A, B, D, C], and the search covers all four folders.
        /// </summary>
        private void dgSearch()
        {
            // An exception anywhere here is swallowed, so the grid stays bound to its previous
            // list.
            try
            {
                Guid id = Guid.Empty;
                if (tvDocument.FocusedNode != null)
                {
                    id = ((DocumentVO)tvDocument.GetDataRecordByNode(tvDocument.FocusedNode)).Id;
                }
                // Cleared first so ids from the previously focused folder are not carried into
                // this search.
                parentIds.Clear();
                parentIds.Add(id);
                if (tvDocument.FocusedNode != null)
                {
                    GetAllChildrenIds(tvDocument.FocusedNode.Nodes);
                }
                // The search text comes from the toolbar item named "tbSearch", so
                // Items["tbSearch"] must exist on the strip.
                _documentList = _fdm.GetSubDocumentBy(this.tsDocumentList.Items["tbSearch"].Text, parentIds);
                
                gcDocumentList.DataSource = _documentList;
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Recursive helper for dgSearch that appends each descendant id to the shared parentIds
        /// list.
        /// </summary>
        private void GetAllChildrenIds(TreeListNodes childrenNodes)
        {
            try
            {
                foreach (TreeListNode childNode in childrenNodes)
                {
                    // An id already in the list is neither added again nor descended into, so each
                    // folder appears at most once.
                    if (!parentIds.Contains(((DocumentVO)tvDocument.GetDataRecordByNode(childNode)).Id))
                    {
                        parentIds.Add(((DocumentVO)tvDocument.GetDataRecordByNode(childNode)).Id);
                        // Recursion goes down only through nodes that have children; leaf nodes
                        // just contribute their own id.
                        if (childNode.HasChildren)
                        {
                            GetAllChildrenIds(childNode.Nodes);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            
        }
        /// <summary>
        /// The hidden "Parent.Id" column supplies the parent key, so the tree can build its
        /// hierarchy from the flat list returned by GetDocumentsBy.
        /// </summary>
        private void createTreeList()
        {
            var col = new TreeListColumn();
            col.Caption = "Parent Id";
            col.FieldName = "Parent.Id";
            col.OptionsColumn.AllowEdit = false;
            col.Visible = false;
            tvDocument.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = AppHelper.RightToLeft ? "الكود" : "Code";
            col.FieldName = "Code";
            col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            col.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            col.VisibleIndex = 1;
            tvDocument.Columns.Add(col);

            col = new TreeListColumn();
            col.Caption = AppHelper.RightToLeft ? "ملف" : "Folder";
            col.FieldName = "Name";
            col.OptionsColumn.AllowEdit = false;
            col.VisibleIndex = 6;
            tvDocument.Columns.Add(col);

            // With these two field names, each record is placed under the record whose Id equals
            // its Parent.Id, and a record with no matching parent becomes a root.
            tvDocument.ParentFieldName = "Parent.Id";
            tvDocument.KeyFieldName = "Id";
            tvDocument.OptionsBehavior.EnableFiltering = true;
            tvDocument.OptionsFilter.AllowFilterEditor = true;
            tvDocument.OptionsView.ShowAutoFilterRow = true;
            // These settings replace the designer's row height of 8 and its 12-point focused-row
            // font, which becomes 12 pixels here.
            tvDocument.RowHeight = 30;
            tvDocument.Appearance.FocusedRow.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);



        }
        /// <summary>
        /// Worked example: the Photo column takes VisibleIndex 1 and then 2 because index is
        /// incremented twice, so Code gets 3 and the later columns follow up to IssuePlace at 9.
        /// </summary>
        private void createGrid()
        {
            int index = 1;
            var col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Photo";
            col.FieldName = "Photo";
            photoEditor.Caption.Appearance.BackColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.White);
            photoEditor.Caption.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            photoEditor.Caption.Text = "{Name}";
            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // The editor is added to the grid's RepositoryItems before it is assigned as the Photo
            // column's ColumnEdit.
            gcDocumentList.RepositoryItems.Add(photoEditor);
            // BestFit runs first, and the fixed Width of 120 then replaces whatever width it
            // computed.
            col.BestFit();
            col.ColumnEdit = photoEditor;
            col.Width = 120;
            col.VisibleIndex = index++;
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Code";
            col.FieldName = "Code";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "DocumentCode";
            col.FieldName = "DocumentCode";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "Name";
            col.FieldName = "Name";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "IssueDate";
            col.FieldName = "IssueDate";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "ExpiryDate";
            col.FieldName = "ExpiryDate";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "StatusDescription";
            col.FieldName = "StatusDescription";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = index++;
            col.Name = "IssuePlace";
            col.FieldName = "IssuePlace";
            gvDocumentList.Columns.Add(col);

            // Captions are looked up by the column Name values set above, so a renamed column must
            // be renamed in both branches.
            if (!AppHelper.RightToLeft)
            {
                gvDocumentList.Columns["Code"].Caption = "Code";
                gvDocumentList.Columns["DocumentCode"].Caption = "DocumentCode";
                gvDocumentList.Columns["Name"].Caption = "Name";
                gvDocumentList.Columns["IssueDate"].Caption = "Issue Date";
                gvDocumentList.Columns["ExpiryDate"].Caption = "Expiry Date";
                gvDocumentList.Columns["IssuePlace"].Caption = "Issue Place";
                gvDocumentList.Columns["StatusDescription"].Caption = "Status Description";

            }
            else
            {
                gvDocumentList.Columns["Code"].Caption = "رقم الهوية";
                gvDocumentList.Columns["DocumentCode"].Caption = "الرقم";
                gvDocumentList.Columns["Name"].Caption = "اسم";
                gvDocumentList.Columns["IssueDate"].Caption = "تاريخ الاصدار";
                gvDocumentList.Columns["ExpiryDate"].Caption = "تاريخ الانتهاء";
                gvDocumentList.Columns["IssuePlace"].Caption = "مكان الاصدار";
                gvDocumentList.Columns["StatusDescription"].Caption = "الحالة";
                Text = "دليل الوثائق";

            }
            gvDocumentList.OptionsBehavior.Editable = false;

            gvDocumentList.OptionsView.ShowAutoFilterRow = true;

            // Restored only after every column exists, so a saved layout can be applied to them;
            // the key this.Name matches the one used when saving in OnFormClosing.
            AppHelper.RestoreLayoutFromXml(gvDocumentList, this.Name);


        }

        /// <summary>
        /// The base handler runs first, and the grid layout is then written under the same key used
        /// when it was restored.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvDocumentList, this.Name);

        }

        /// <summary>
        /// Acts when the tree has focus or the grid does not; the focused folder is handed to the
        /// dialog through frmDocumentItemMain.Parent, and the tree is rebound after the dialog
        /// closes.
        /// </summary>
        private void btnAddMain_Click(object sender, EventArgs e)
        {
            if (tvDocument.Focused || !gcDocumentList.Focused)
            {
                if (tvDocument.FocusedNode == null)
                {
                    frmDocumentItemMain.Parent = null;
                }
                frmDocumentItemMain.Parent = ((DocumentVO)tvDocument.GetDataRecordByNode(tvDocument.FocusedNode));
                ShowFormDialog<frmDocumentItemMain>();
                tvLoad();
            }

        }
        /// <summary>
        /// The focused folder's Id is passed to the dialog through AppHelper.Id, and the tree is
        /// rebound once the dialog closes.
        /// </summary>
        private void btnEditMain_Click(object sender, EventArgs e)
        {
            if (tvDocument.Focused || !gcDocumentList.Focused)
            {
                AppHelper.Id = ((DocumentVO)tvDocument.GetDataRecordByNode(tvDocument.FocusedNode)).Id;
                ShowFormDialog<frmDocumentItemMain>();
                tvLoad();
            }

        }
        /// <summary>
        /// Delete returns a message that is shown to the user before the tree is reloaded; any
        /// exception is reported instead.
        /// </summary>
        private void btnDeleteMain_Click(object sender, EventArgs e)
        {
            try
            {
                if (tvDocument.Focused || !gcDocumentList.Focused)
                {
                    msg = _fdm.Delete((DocumentVO)tvDocument.GetDataRecordByNode(tvDocument.FocusedNode));
                    this.ShowMessage(msg);
                    tvLoad();
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        #region Events
        /// <summary>
        /// Dispatches on the clicked item's Name; a name with no case here is ignored.
        /// </summary>
        private void tsDocumentList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var itemName = e.ClickedItem.Name;

            switch (itemName)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnRenew":
                    // A negative row handle means no data row is focused, so nothing is renewed.
                    if (gvDocumentList.FocusedRowHandle < 0)
                    {
                        return;
                    }
                    // The full document is loaded by the row's Id and opened with both trailing
                    // flags set to true; the grid is then re-queried to show the result.
                    var documentToRenew = _fdm.GetEmployeeDocumentBy(((DocumentVO)gvDocumentList.GetRow(gvDocumentList.FocusedRowHandle)).Id);
                    new frmDocumentItem().DocumentFormShow(documentToRenew, null, null, null, Guid.Empty, true, true);
                    dgSearch();
                    break;
                case "btnAdd":
                    // The focused tree node's Id is looked up as a document; a null result means
                    // no folder is selected, so a localized message is shown and nothing is added.
                    var selectedFolder = _fdm.GetEmployeeDocumentBy(((DocumentVO)tvDocument.GetDataRecordByNode(tvDocument.FocusedNode)).Id);
                    if (selectedFolder == null)
                    {
                        string message = "Please select a folder";
                        if (AppHelper.RightToLeft)
                        {
                            message = "يرجى تحديد مجموعة ";
                        }
                        AppHelper.ShowException(this, new Exception(message));
                        return;
                    }

                        // The folder is passed as the second argument with no document, and the
                        // grid is re-queried after the form returns.
                        new frmDocumentItem().DocumentFormShow(null, selectedFolder, null, null, Guid.Empty, false, true);
                    dgSearch();
                    break;
                case "btnEdit":
                    // DocumentHelper.DocumentEdit receives the grid view by reference; afterwards
                    // the grid is re-queried.
                    DocumentHelper.DocumentEdit(ref gvDocumentList);
                    dgSearch();
                    break;
                case "btnDelete":
                    try
                    {
                        // An empty list means there is no row to delete, so the method returns
                        // before any lookup.
                        if (_documentList.Count == 0)
                        {
                            return;
                        }
                        // The grid's rows are partial copies: the document itself is loaded for the delete.
                        msg = _fdm.Delete(_fdm.GetEmployeeDocumentBy(((DocumentVO)gvDocumentList.GetRow(gvDocumentList.FocusedRowHandle)).Id));
                        dgSearch();
                        this.ShowMessage(msg);

                    }
                    catch (Exception ex)
                    {
                        this.ShowException(ex);
                    }
                    break;
                case "btnPrint":
                    // Only hands the current grid list to currentObj; nothing is printed in this
                    // handler.
                    currentObj = _documentList;
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // Supplies a single tuple that uses the form title for both of its values
                        // before showing the default print for the grid.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>() { new Tuple<string, string>(this.Text, this.Text) };
                        AppHelper.ShowPrintDefault(gcDocumentList);
                    }
                    catch (Exception exc)
                    {
                        this.ShowException(exc);
                    }
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                
            }
        }

        /// <summary>
        /// Every focus change in the tree re-queries the grid for the new folder's subtree.
        /// </summary>
        private void tvDocument_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            dgSearch();
        }



        #endregion
        /// <summary>
        /// Group records get image 0 and Account records image 1; other node types keep the default
        /// image, and a node with no record is left unchanged.
        /// </summary>
        private void tvDocument_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            var itemVO = (DocumentVO)tvDocument.GetDataRecordByNode(e.Node);
            if (itemVO == null)
            {
                return;
            }
            if (itemVO.NodeType == AccountVO.NodeTypes.Group)
            {
                e.NodeImageIndex = 0;
            }
            else if (itemVO.NodeType == AccountVO.NodeTypes.Account)
            {
                e.NodeImageIndex = 1;
            }
        }

        private void gvDocumentList_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Only real data rows (handle > -1) that hold a photo are enlarged, to 120 pixels,
            // which matches the Photo column's width of 120.
            if (e.RowHandle > -1 && gvDocumentList.GetRow(e.RowHandle) is DocumentVO rowDocument && rowDocument.Photo != null)
            {
                e.RowHeight = 120;
            }
        }

        private void gvDocumentList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the same editing path as the toolbar's Edit item.
            DocumentHelper.DocumentEdit(ref gvDocumentList);
        }



    }
}
