/*
 * Shows a department tree beside an employee grid and keeps the grid matched to the focused tree
 * node, the status picker and the toolbar search text. On load the form builds the tree and grid
 * columns in code, adds toolbar items, sets the status picker, fills the tree with an "All" entry
 * placed first, and then runs the first search. dgSearch is the one path that fetches employees:
 * it stores the result in _employees and binds it to the grid, and add, edit, delete, import and
 * refresh all call it afterwards. The grid layout is restored from XML when the columns are built
 * and saved again on closing, both keyed by the form's Name.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Messages;
using AppServer.XtraGrid;
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.RealEstate;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.Utils;
using System.Linq;

namespace HRApp
{
    public class frmEmpoyeeIndex : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsEmpoyeeIndex;
        private DevExpress.XtraGrid.GridControl gcEmpoyeeIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmpoyeeIndex;
        private DevExpress.XtraTreeList.TreeList tvDepartment;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private WinControls.WinLookUpEdit cbEmployeeStatus;

        /// <summary>
        /// The list last bound to the grid; delete checks its count for emptiness and CalcRowHeight
        /// indexes into it by row handle.
        /// </summary>
        IList<EmployeeVO> _employees = new List<EmployeeVO>();
        /// <summary>
        /// Data access object used for every department and employee fetch, and for delete.
        /// </summary>
        FDM.HR.EmployeeFDM _fdm = new FDM.HR.EmployeeFDM();
        /// <summary>
        /// Holds the text returned by the delete call, which is then shown to the user.
        /// </summary>
        string msg = "";
        /// <summary>
        /// One picture editor shared by the photo column; createGrid registers it with the grid
        /// control before assigning it to the column.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit photoEditor =
            new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();

        public frmEmpoyeeIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the tree columns and key fields must exist before tvLoad binds data,
        /// the status picker needs its value from tsItems before dgSearch casts it, and the tree is
        /// filled before dgSearch reads its ids. An exception here is shown and the remaining steps
        /// are skipped.
        /// </summary>
        private void frmEmpoyeeIndex_Load(object sender, EventArgs e)
        {
            try
            {
                createTreeList();
                createGrid();
                tsItems();
                tvLoad();
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The button's Name "btnShowCustomization" is the key matched in
        /// tsEmpoyeeIndex_ItemClicked, so renaming it stops the click from doing anything.
        /// </summary>
        private void tsItems()
        {
            ToolStripButton btnCustomized = new ToolStripButton();
            btnCustomized.Text = "Customization";
            if (RightToLeft == RightToLeft.Yes)
            {
                btnCustomized.Text = "التخصيص";
            }
            btnCustomized.ToolTipText = btnCustomized.Text + " F11";
            btnCustomized.Name = "btnShowCustomization";
            btnCustomized.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCustomized.ImageTransparentColor = Color.Magenta;
            btnCustomized.Image = AppServer.Properties.Resources.Customization;
            // Inserting at Items.Count places the button after all existing toolbar items.
            tsEmpoyeeIndex.Items.Insert(tsEmpoyeeIndex.Items.Count, btnCustomized);
            tsEmpoyeeIndex.AddToolStripImport();
            tsEmpoyeeIndex.AddToolStripWhatsapp();
            // Fills the picker from the status enum and starts it at Working, so the first search
            // is run with that status.
            cbEmployeeStatus.DataSourceEnum(typeof(EmployeeVO.EmployeeStatuses));
            cbEmployeeStatus.EditValue = EmployeeVO.EmployeeStatuses.Working;
        }

        /// <summary>
        /// Errors are shown here and not rethrown, so the load sequence still reaches dgSearch.
        /// </summary>
        private void tvLoad()
        {
            try
            {
                var departments = _fdm.GeDepartmentBy(HRDictionaryVO.EntityKinds.Department, "");

                // The entry is built with only its two names and inserted at index 0, so it is the
                // first record in the bound list.
                departments.Insert(0, new HRDictionaryVO
                {
                    LocalName = "الكل",
                    EnglishName = "All"
                });
                tvDepartment.DataSource = departments;
                // Only the first node gets image 0; the whole tree is then expanded.
                if (tvDepartment.Nodes.Count > 0)
                {
                    tvDepartment.Nodes[0].ImageIndex = 0;
                    tvDepartment.ExpandAll();
                }
            }
            catch (System.Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Adds three columns: a hidden Parent.Id column, Code and Name. Widths are fractions of
        /// the form width at the time of the call; a form 909 pixels wide gives Code (int)(909 *
        /// 0.53) = 481 and Name (int)(909 * 0.65) = 590.
        /// </summary>
        private void createTreeList()
        {
            TreeListColumn colparentId = new TreeListColumn();
            colparentId.Caption = "Parent Id";
            colparentId.FieldName = "Parent.Id";
            colparentId.OptionsColumn.AllowEdit = false;
            colparentId.Visible = false;
            this.tvDepartment.Columns.Add(colparentId);

            TreeListColumn colCode = new TreeListColumn();
            colCode.Caption = AppHelper.RightToLeft ? "الكود" : "Code";
            colCode.FieldName = "Code";
            colCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colCode.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCode.Width = (int)(this.Width * 0.53);
            colCode.VisibleIndex = 1;

            this.tvDepartment.Columns.Add(colCode);

            TreeListColumn colName = new TreeListColumn();
            colName.Caption = AppHelper.RightToLeft ? "القسم" : "Name";
            colName.FieldName = "Name";
            colName.OptionsColumn.AllowEdit = false;
            colName.VisibleIndex = 6;
            colName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            colName.AppearanceHeader.Options.UseTextOptions = true;
            colName.Width = (int)(this.Width * 0.65);
            this.tvDepartment.Columns.Add(colName);

            // These two fields turn the flat department list into a hierarchy: each record is
            // nested under the record whose Id equals its Parent.Id.
            tvDepartment.ParentFieldName = "Parent.Id";
            tvDepartment.KeyFieldName = "Id";
            tvDepartment.OptionsBehavior.EnableFiltering = true;
            tvDepartment.OptionsFilter.AllowFilterEditor = true;
            tvDepartment.OptionsView.ShowAutoFilterRow = true;
            tvDepartment.RowHeight = 30;
            tvDepartment.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;

            // Runs after InitializeComponent, so this pixel-unit font replaces the point-unit
            // focused-row font set there.
            tvDepartment.Appearance.FocusedRow.Font = new System.Drawing.Font("Comic Sans MS", 12F,
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));

        }

        /// <summary>
        /// Dispatches on the clicked item's Name; names that match no case are ignored.
        /// </summary>
        private void tsEmpoyeeIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var btnName = e.ClickedItem.Name;
            switch (btnName)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // The focused department is preset on the item form only when it has a
                    // non-empty Id and is a Group node; otherwise frmEmployeeItem.Department, a
                    // static member, keeps whatever value it already had.
                    var dep = (HRDictionaryVO)tvDepartment.GetDataRecordByNode(tvDepartment.FocusedNode);
                    if (dep.Id != Guid.Empty && dep.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.Group)
                        frmEmployeeItem.Department = dep;

                    var form = new frmEmployeeItem();
                    // Passes Guid.Empty where beginEdit passes the focused employee's Id.
                    form.ShowEmployeeForm(Guid.Empty);
                    this.dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // With no employees listed, delete stops here; otherwise the focused row's
                        // employee is reloaded by Id, passed to Delete, and the returned text is
                        // shown before the grid is refreshed.
                        if (this._employees.Count <= 0) break;
                        EmployeeVO o = _fdm.GetEmployeeBy(((EmployeeVO)this.gvEmpoyeeIndex.GetRow(this.gvEmpoyeeIndex.FocusedRowHandle)).Id);
                        msg = _fdm.Delete(o);
                        AppHelper.ShowMessage(this, msg);
                        this.dgSearch();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case "btnPrint":
                    // Reloads the listed employees by their ids and hands the result to
                    // currentObj; the grid keeps its earlier data source.
                    var list = this._employees.Select(o => o.Id).ToList();
                    this._employees = this._fdm.GetEmployeesBy(list);
                    currentObj = this._employees;
                    break;
                case "btnPrintDefault":
                    // The static tuple list is set before ShowPrintDefault is called, with the
                    // form caption as its first pair.
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>()
                {
                    new Tuple<string, string>(this.Text,this.Text),
                    new Tuple<string, string>(AppHelper.RightToLeft ? "" : "",""),
                };
                    AppHelper.ShowPrintDefault(gcEmpoyeeIndex);

                    break;
                case "btnRefresh":
                    this.dgSearch();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvEmpoyeeIndex, this.Name);
                    break;
                case "btnImport":
                    try
                    {
                        var frm = new frmImportFromExcel();
                        frm.ShowImportForm(frmImportFromExcel.ImportKinds.Employee);
                        this.dgSearch();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case "btnWhatsapp":
                    string mobile = "";
                    // A handle of -1 or below means no data row is focused, so the mobile number
                    // stays empty; Contact?. gives null when the employee has no contact.
                    if (gvEmpoyeeIndex.FocusedRowHandle > -1)
                        mobile = ((EmployeeVO)gvEmpoyeeIndex.GetRow(gvEmpoyeeIndex.FocusedRowHandle)).Contact?.CellPhone;

                    var fieldNames = gvEmpoyeeIndex.GetFieldNames();
                    var customers = gvEmpoyeeIndex.GetVisibleRows<EmployeeVO>();

                    var frmWhatsApp = new frmWhatsAppMessage();
                    // Passes the grid's field names and its visible rows as currentObj, with
                    // customers left null.
                    frmWhatsApp.ShowWhatsAppForm(mobileNumber: mobile, customers: null, fieldNames: fieldNames, currentObj: customers);
                    break;
            }
        }

        /// <summary>
        /// Shared by the Edit button and grid double-click; after the item form returns, the grid
        /// is searched again.
        /// </summary>
        private void beginEdit()
        {
            try
            {
                // A negative handle means no data row is focused, so nothing opens.
                if (gvEmpoyeeIndex.FocusedRowHandle < 0) return;

                var ItemForm = new frmEmployeeItem();
                ItemForm.ShowEmployeeForm(((EmployeeVO)gvEmpoyeeIndex.GetRow(gvEmpoyeeIndex.FocusedRowHandle)).Id);

                this.dgSearch();
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }

        /// <summary>
        /// Combines three filters: the ids from the department tree, the picked status and the text
        /// of the toolbar item named "tbSearch".
        /// </summary>
        private void dgSearch()
        {
            var ids = tvDepartment.GetAllSubIds();

            // EditValue must hold a status value; unboxing a null into the enum would throw.
            var empStatus = (EmployeeVO.EmployeeStatuses)cbEmployeeStatus.EditValue;
            _employees = this._fdm.GetEmployeeListBy(tsEmpoyeeIndex.Items["tbSearch"].Text, ids, empStatus);
            gcEmpoyeeIndex.DataSource = _employees;
        }

        /// <summary>
        /// Adds twelve columns whose VisibleIndex follows gIndex from 0 to 11 in the order shown.
        /// Columns marked Visible = false are added but hidden, and the EmployeeID footer carries a
        /// row count.
        /// </summary>
        private void createGrid()
        {
            byte gIndex = 0;
            GridColumn col;

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "EmployeeID";
            col.FieldName = "EmployeeID";
            col.AddFooterSummary(SummaryItemType.Count, ref gvEmpoyeeIndex);
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Number";
            col.FieldName = "Number";
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = HelperName.Code;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Gender";
            col.FieldName = "Gender";
            col.Caption = HelperName.Gender;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "DateOfBirth";
            col.FieldName = "DateOfBirth";
            col.Caption = HelperName.DateOfBirth;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "JoiningDate";
            col.FieldName = "JoiningDate";
            col.Caption = HelperName.JoiningDate;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Profession.Name";
            col.FieldName = "Profession.Name";
            col.Caption = HelperName.Profession;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Nationality.Name";
            col.FieldName = "Nationality.Name";
            col.Caption = HelperName.Nationality;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Name";
            col.FieldName = "Name";
            this.gvEmpoyeeIndex.Columns.Add(col);

            // The photo column is fixed at 120 wide, the same value CalcRowHeight uses as the
            // height of rows with a photo.
            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Contact.Photo";
            col.FieldName = "Contact.Photo";
            photoEditor.Caption.Appearance.BackColor = Color.FromArgb(200, Color.White);
            photoEditor.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);
            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            gcEmpoyeeIndex.RepositoryItems.Add(photoEditor);

            col.BestFit();
            col.ColumnEdit = photoEditor;
            col.Width = 120;

            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Classification.Name";
            col.FieldName = "Classification.Name";
            col.Caption = HelperName.Classification;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = gIndex++;
            col.Name = "Branch.Name";
            col.FieldName = "Branch.Name";
            col.Caption = HelperName.Branch;
            col.Visible = false;
            this.gvEmpoyeeIndex.Columns.Add(col);

            // EmployeeID, Number and Name get captions by language, and the Arabic branch also
            // sets the form title; the other columns take captions from HelperName.
            if (!AppHelper.RightToLeft)
            {
                this.gvEmpoyeeIndex.Columns["EmployeeID"].Caption = "EmployeeID";
                this.gvEmpoyeeIndex.Columns["Number"].Caption = "Number";
                this.gvEmpoyeeIndex.Columns["Name"].Caption = "Name";
            }
            else
            {
                this.gvEmpoyeeIndex.Columns["EmployeeID"].Caption = "رقم الهوية";
                this.gvEmpoyeeIndex.Columns["Number"].Caption = "الرقم";
                this.gvEmpoyeeIndex.Columns["Name"].Caption = "اسم الموظف";
                this.Text = "دليل الموظفين";
            }

            this.gvEmpoyeeIndex.OptionsBehavior.Editable = false;
            this.gvEmpoyeeIndex.OptionsView.ShowAutoFilterRow = true;
            // Runs after every column is added so a saved layout can apply to all of them and
            // override the defaults set above.
            AppHelper.RestoreLayoutFromXml(gvEmpoyeeIndex, this.Name);
        }

        /// <summary>
        /// Saves under the same Name key that createGrid uses to restore, so the next opening shows
        /// the user's column layout.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvEmpoyeeIndex, this.Name);
        }

        /// <summary>
        /// Each change of the focused department reruns the search.
        /// </summary>
        private void tvDepartment_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            dgSearch();
        }

        /// <summary>
        /// Node records get image 0 and Group records image 1 from imageCollection1; null records
        /// and other node types keep the default image.
        /// </summary>
        private void tvDepartment_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            var o = (HRDictionaryVO)tvDepartment.GetDataRecordByNode(e.Node);
            if (o == null) return;
            if (o.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.Node) { e.NodeImageIndex = 0; return; }
            if (o.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.Group) { e.NodeImageIndex = 1; return; }
        }

        /// <summary>
        /// A row gets 120 pixels only when its employee has a contact with a photo; the row handle
        /// is used directly as an index into _employees, and any exception leaves the default
        /// height.
        /// </summary>
        private void gvEmpoyeeIndex_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
            try
            {
                if (e.RowHandle > -1 && _employees[e.RowHandle].Contact != null)
                    if (_employees[e.RowHandle].Contact.Photo != null)
                        e.RowHeight = 120;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Double-clicking the grid behaves like the Edit button.
        /// </summary>
        private void gvEmpoyeeIndex_DoubleClick(object sender, EventArgs e)
        {
            this.beginEdit();
        }

        /// <summary>
        /// Each status change reruns the search with the new value.
        /// </summary>
        private void cbEmployeeStatus_EditValueChanged(object sender, EventArgs e)
        {
            dgSearch();
        }

        /// <summary>
        /// Disposes the designer container, which owns the toolbar and image collection, before
        /// base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the tree in a 294-pixel column on the left and the grid on the right, with the
        /// status picker anchored top-right over the toolbar. It also wires every event handler in
        /// this form: toolbar clicks, grid row height and double-click, tree image and focus
        /// change, status change, and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmpoyeeIndex));
            this.tsEmpoyeeIndex = new WinControls.WinToolStripIndex(this.components);
            this.gcEmpoyeeIndex = new DevExpress.XtraGrid.GridControl();
            this.gvEmpoyeeIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tvDepartment = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbEmployeeStatus = new WinControls.WinLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmpoyeeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmpoyeeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmployeeStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsEmpoyeeIndex
            // 
            this.tsEmpoyeeIndex.Location = new System.Drawing.Point(0, 0);
            this.tsEmpoyeeIndex.Name = "tsEmpoyeeIndex";
            this.tsEmpoyeeIndex.Size = new System.Drawing.Size(909, 38);
            this.tsEmpoyeeIndex.TabIndex = 0;
            this.tsEmpoyeeIndex.Text = "winToolStripIndex1";
            this.tsEmpoyeeIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsEmpoyeeIndex_ItemClicked);
            // 
            // gcEmpoyeeIndex
            // 
            this.gcEmpoyeeIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEmpoyeeIndex.Location = new System.Drawing.Point(296, 2);
            this.gcEmpoyeeIndex.MainView = this.gvEmpoyeeIndex;
            this.gcEmpoyeeIndex.Name = "gcEmpoyeeIndex";
            this.gcEmpoyeeIndex.Size = new System.Drawing.Size(611, 465);
            this.gcEmpoyeeIndex.TabIndex = 1;
            this.gcEmpoyeeIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmpoyeeIndex});
            // 
            // gvEmpoyeeIndex
            // 
            this.gvEmpoyeeIndex.GridControl = this.gcEmpoyeeIndex;
            this.gvEmpoyeeIndex.Name = "gvEmpoyeeIndex";
            this.gvEmpoyeeIndex.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gvEmpoyeeIndex_CalcRowHeight);
            this.gvEmpoyeeIndex.DoubleClick += new System.EventHandler(this.gvEmpoyeeIndex_DoubleClick);
            // 
            // tvDepartment
            // 
            this.tvDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvDepartment.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tvDepartment.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tvDepartment.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tvDepartment.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tvDepartment.Appearance.FocusedRow.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDepartment.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tvDepartment.Appearance.FocusedRow.Options.UseFont = true;
            this.tvDepartment.Appearance.FocusedRow.Options.UseTextOptions = true;
            this.tvDepartment.Appearance.FocusedRow.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tvDepartment.CaptionHeight = 25;
            this.tvDepartment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvDepartment.HorzScrollVisibility = DevExpress.XtraTreeList.ScrollVisibility.Always;
            this.tvDepartment.Location = new System.Drawing.Point(2, 2);
            this.tvDepartment.Name = "tvDepartment";
            this.tvDepartment.OptionsBehavior.Editable = false;
            this.tvDepartment.RowHeight = 8;
            this.tvDepartment.Size = new System.Drawing.Size(290, 465);
            this.tvDepartment.StateImageList = this.imageCollection1;
            this.tvDepartment.TabIndex = 10;
            this.tvDepartment.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tvDepartment_GetStateImage);
            this.tvDepartment.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvDepartment_FocusedNodeChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.InsertGalleryImage("open_32x32.png", "images/actions/open_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/open_32x32.png"), 0);
            this.imageCollection1.Images.SetKeyName(0, "open_32x32.png");
            this.imageCollection1.InsertGalleryImage("home_32x32.png", "office2013/navigation/home_32x32.png", DevExpress.Images.ImageResourceCache.Default.GetImage("office2013/navigation/home_32x32.png"), 1);
            this.imageCollection1.Images.SetKeyName(1, "home_32x32.png");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gcEmpoyeeIndex);
            this.layoutControl1.Controls.Add(this.tvDepartment);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 38);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1220, 246, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(909, 469);
            this.layoutControl1.TabIndex = 11;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(909, 469);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tvDepartment;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(294, 469);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gcEmpoyeeIndex;
            this.layoutControlItem2.Location = new System.Drawing.Point(294, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(615, 469);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // cbEmployeeStatus
            // 
            this.cbEmployeeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEmployeeStatus.IsFinancialYear = false;
            this.cbEmployeeStatus.IsTaxPeriod = false;
            this.cbEmployeeStatus.Label = "Effect Kind";
            this.cbEmployeeStatus.LabelArabic = "التأثير";
            this.cbEmployeeStatus.Location = new System.Drawing.Point(792, 9);
            this.cbEmployeeStatus.Name = "cbEmployeeStatus";
            this.cbEmployeeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEmployeeStatus.ShowUnselectedItem = false;
            this.cbEmployeeStatus.Size = new System.Drawing.Size(106, 20);
            this.cbEmployeeStatus.TabIndex = 17;
            this.cbEmployeeStatus.EditValueChanged += new System.EventHandler(this.cbEmployeeStatus_EditValueChanged);
            // 
            // frmEmpoyeeIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 507);
            this.Controls.Add(this.cbEmployeeStatus);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.tsEmpoyeeIndex);
            this.Name = "frmEmpoyeeIndex";
            this.Text = "Empoyee Index";
            this.Load += new System.EventHandler(this.frmEmpoyeeIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcEmpoyeeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmpoyeeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEmployeeStatus.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
