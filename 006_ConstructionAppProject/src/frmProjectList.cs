/*
 * Shows a tree of project nodes on the left and a grid of projects on the right, with the grid
 * filtered by the focused tree node and the toolbar search text. Load builds the tree and grid
 * columns first, then tvRefresh reloads the tree and calls refreshGrid, so columns exist before
 * any data is bound. Every toolbar action that changes data (add, delete, tree edit) ends with
 * tvRefresh, so the tree and grid reload together. The _projects and _search fields are shared by
 * these methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using FDM.Construction;
using System.Drawing;
using DevExpress.XtraBars.Alerter;
using System.Drawing.Imaging;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Data.VO.Construction;
using DevExpress.XtraTreeList.Nodes;
using AppServer.AppCode;
namespace ConstructionApp.Project
{
    public partial class frmProjectList : AppFormBase
    {
        /// <summary>
        /// Holds whatever was loaded last: the tree list after tvRefresh binds it, then the grid
        /// results once refreshGrid overwrites it. Print hands over this grid list.
        /// </summary>
        IList<ProjectVO> _projects;
        ProjectFDM _fdm = new ProjectFDM();
        /// <summary>
        /// Reused on every grid load, so a ParentId set earlier stays in effect whenever no tree
        /// node is focused.
        /// </summary>
        ProjectFDM.Search _search = new ProjectFDM.Search();
        string msg = "";
        AlertControl _alert = new AlertControl();
        /// <summary>
        /// Created once and shared by the photo column; createGrid registers it in the grid's
        /// RepositoryItems before assigning it to the column.
        /// </summary>
        RepositoryItemPictureEdit _photoEditor = new RepositoryItemPictureEdit();
        public frmProjectList()
        {
            InitializeComponent();
        }

        private void frmProjectList_Load(object sender, EventArgs e)
        {
            try {
                // Columns must exist before tvRefresh binds data; any failure in the three steps
                // is shown to the user and not rethrown.
                createTreeList();
                createGrid();
                // Call tvRefresh to display projects
                tvRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }



        void createTreeList() {
            DevExpress.XtraTreeList.Columns.TreeListColumn cpID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            cpID.Caption = "Parent Id";
            // Hidden column that binds the nested Parent.Id path of each record.
            cpID.FieldName = "Parent.Id";
            cpID.Visible = false;
            tvDepartment.Columns.Add(cpID);

            DevExpress.XtraTreeList.Columns.TreeListColumn cCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            cCode.Caption = HelperName.Code;
            cCode.FieldName = "Code";
            cCode.VisibleIndex = 0;
            tvDepartment.Columns.Add(cCode);

            DevExpress.XtraTreeList.Columns.TreeListColumn cName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            cName.Caption = HelperName.Name;
            cName.FieldName = "Name";
            cName.VisibleIndex = 1;
            tvDepartment.Columns.Add(cName);
        }


        void createGrid()
        {

            GridColumn colPhoto = new GridColumn();
            colPhoto.VisibleIndex = 1;
            colPhoto.Name = "Photo";
            colPhoto.FieldName = "Photo";
            // Name captions are drawn over the photo in dark text on a semi-transparent white
            // band; the {Name} placeholder takes the row's Name field.
            _photoEditor.Caption.Appearance.BackColor = Color.FromArgb(200, Color.White);
            _photoEditor.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);
            _photoEditor.Caption.Text = "{Name}";
            _photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.tvProjectList.RepositoryItems.Add(_photoEditor);
            colPhoto.BestFit();
            colPhoto.ColumnEdit = _photoEditor;  // connect to the cellEditor
            // Same 120 as the row height gvProjectList_CalcRowHeight gives photo rows, so pictures
            // stretch into a square cell.
            colPhoto.Width = 120;
            this.gvProjectList.Columns.Add(colPhoto);

            GridColumn cCode = new GridColumn();
            cCode.VisibleIndex = 1;
            cCode.Name = "Code";
            cCode.FieldName = "Code";
            this.gvProjectList.Columns.Add(cCode);

            GridColumn cName = new GridColumn();
            cName.VisibleIndex = 2;
            cName.Name = "Name";
            cName.FieldName = "Name";
            this.gvProjectList.Columns.Add(cName);



            GridColumn cNote = new GridColumn();
            cNote.VisibleIndex = 6;
            cNote.Name = "Note";
            cNote.FieldName = "Note";
            this.gvProjectList.Columns.Add(cNote);
            // Captions switch between English and Arabic with the app's right-to-left setting; the
            // lookups work because each column's Name and FieldName are the same string.
            if(!AppServer.AppCode.AppHelper.RightToLeft)
            {
                this.gvProjectList.Columns["Code"].Caption = "Code";
                this.gvProjectList.Columns["Name"].Caption = "Name";
                this.gvProjectList.Columns["Note"].Caption = "Note";
            }
            else
            {
                this.gvProjectList.Columns["Code"].Caption = "كود";
                this.gvProjectList.Columns["Name"].Caption = "الاسم";
                this.gvProjectList.Columns["Note"].Caption = "البيان";
            }

            // Read-only grid; the auto filter row still allows typing filter values.
            this.gvProjectList.OptionsBehavior.Editable = false;
            this.gvProjectList.OptionsView.ShowAutoFilterRow = true;
           
        }

        private void tvProjectList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            refreshGrid();
        }

        private void gcProjectList_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void tsProjectList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Actions are dispatched by the clicked toolbar item's Name, so renaming a button
            // silently disables its case.
            string name = e.ClickedItem.Name;
            switch (name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnAdd":
                    // An empty id asks the item form for a new project. The parent comes from the
                    // focused tree node only while the tree itself has focus; otherwise it stays
                    // null.
                    Guid depId = Guid.Empty; ;
                    ProjectVO parentDep = null;
                    if (tvDepartment.Focused && tvDepartment.FocusedNode != null)
                    {
                        parentDep = ((ProjectVO)tvDepartment.GetDataRecordByNode(tvDepartment.FocusedNode));
                    
                    }
                    frmProjectItem frm = new frmProjectItem();
                    frm.ShowProject(depId, parentDep);
                    tvRefresh();
                    break;

                case "btnEdit":
                    beginEdit();
                    break;

                case "btnDelete":
                    try
                    {

                        // Delete acts on the focused tree node when the tree has focus, otherwise on
                        // the focused grid row; any exception inside this try is shown to the user.
                        ProjectVO delProject = (tvDepartment.Focused && tvDepartment.FocusedNode != null)
                            ? (ProjectVO)tvDepartment.GetDataRecordByNode(tvDepartment.FocusedNode)
                            : (ProjectVO)gvProjectList.GetRow(gvProjectList.FocusedRowHandle);
                        msg = _fdm.Delete(delProject);

                        AppHelper.ShowMessage(this, msg);
                        tvRefresh();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnPrint":
                    // Passes the current grid list to the base form's currentObj; nothing else
                    // happens here.
                    currentObj = _projects;
                    break;

                case "btnRefresh":
                    tvRefresh();
                    break;
            }
        }

        void beginEdit()
        {
            // The tree takes priority only when it has keyboard focus. A tree edit passes the
            // record's own Parent along and reloads everything.
            if (tvDepartment.Focused && tvDepartment.FocusedNode != null)
            {
                ProjectVO ParentDep = ((ProjectVO)tvDepartment.GetDataRecordByNode(tvDepartment.FocusedNode));
                frmProjectItem frm = new frmProjectItem();
                frm.ShowProject(ParentDep.Id, ParentDep.Parent);
                tvRefresh();
            }
            else if (gvProjectList.FocusedRowHandle >= 0)
            {
                Guid depId = ((ProjectVO)gvProjectList.GetRow(gvProjectList.FocusedRowHandle)).Id;
                frmProjectItem frm = new frmProjectItem();

                frm.ShowProject(depId, null);
                // Only redraws the already-bound list; it does not query the projects again,
                // unlike the tree branch.
                gvProjectList.RefreshData();
            }
        }

        void tvRefresh()
        {
            // Loads only records of type Node with an empty filter string; these become the tree
            // entries.
            _projects = _fdm.GetProjects(ProjectVO.NodeTypes.Node, "");

            // Adds an "All" entry at the front, which also keeps the list non-empty before
            // Nodes[0] is read below.
            _projects.Insert(0, new ProjectVO() {
                LocalName = "الكل",
                EnglishName = "All",
                Code=""
            });

            tvDepartment.DataSource = _projects;
            tvDepartment.Nodes[0].ImageIndex =0;
            // Expanding after binding shows every level, then the grid is reloaded for the current
            // focus.
            tvDepartment.ExpandAll();
            refreshGrid();

        }

        void refreshGrid()
        {
            // Reads the search text from the toolbar item named "tbSearch" on every reload; the
            // whole form depends on that item existing.
            _search.Code = tsProjectList.Items["tbSearch"].Text;
            if (tvDepartment.FocusedNode != null)
            {
                ProjectVO ParentDep = (ProjectVO)tvDepartment.GetDataRecordByNode(tvDepartment.FocusedNode);
                // With the "All" entry focused, ParentId becomes that entry's Id, which comes from
                // a freshly constructed ProjectVO.
                _search.ParentId = ParentDep.Id;
            }
            // The grid results replace _projects, so the tree keeps its own bound list while the
            // field now refers to the grid data.
            _projects = _fdm.GetBy(_search);

            tvProjectList.DataSource = _projects;
        }

        private void gvProjectList_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // Handles of -1 or below are special rows and get the default height; only data rows
            // with a photo are made 120 pixels tall.
            ProjectVO rowProject = e.RowHandle > -1 ? gvProjectList.GetRow(e.RowHandle) as ProjectVO : null;
            if (rowProject != null && rowProject.Photo != null)
            {
                e.RowHeight = 120;
            }
        }

        private void tvDepartment_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Every change of tree focus reloads the grid through refreshGrid.
            refreshGrid();
        }

        private void tvDepartment_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            ProjectVO _d;
           _d  =(ProjectVO)this.tvDepartment.GetDataRecordByNode(e.Node);
            // Index 0 is the folder image and 1 the home image from the designer's collection; any
            // other node type keeps the default image.
            if (_d.NodeType == ProjectVO.NodeTypes.Node)
            {
                e.NodeImageIndex = 0;
            }
            else 
                if (_d.NodeType == ProjectVO.NodeTypes.Item)
            {
                e.NodeImageIndex = 1;
            }
        }
    }
}
