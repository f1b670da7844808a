/*
 * Shows representatives as a parent tree beside a grid of the representatives under the selected
 * tree node, with toolbar actions for add, edit, delete, ledger, printing, layout customization
 * and WhatsApp. Load builds the toolbar, grid columns and tree columns, then binds the tree and
 * fills the grid from the focused tree node. Each toolbar action that changes data reopens the
 * data through tvRefresh and then refreshGrid, in that order, because the grid query reads the
 * tree's focused record. Grid and layout arrangement are restored from XML keyed by the form name
 * when the grid is built and saved again on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.CommonMethods;
using FDM.Accounts.Representative;
using DevExpress.XtraEditors;
using AppServer.Commons;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;

namespace AccountsProj.Accounts.Representative
{
    public partial class frmRepresentativeList : AppFormBase
    {
        /// <summary>
        /// Tree data source: the parent-level records from RepresentativeFDM plus one synthetic
        /// "All" entry at index 0.
        /// </summary>
        IList<RepresentativeVO> _list = new List<RepresentativeVO>();
        /// <summary>
        /// Grid data source, replaced on every refreshGrid call.
        /// </summary>
        IList<RepresentativeVO> _listGrid = new List<RepresentativeVO>();
        RepresentativeFDM _fdm = new RepresentativeFDM();
        /// <summary>
        /// One search object reused across refreshes; refreshGrid overwrites only ParentId and
        /// Code, so any other criteria keep their values.
        /// </summary>
        RepresentativeFDM.Search _search = new RepresentativeFDM.Search();
        RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();
        /// <summary>
        /// Created in InittreeListAccount, so Add and Edit depend on that method having run during
        /// Load.
        /// </summary>
        private AppServer.Commons.TreeListViewState treeListViewState;

        public frmRepresentativeList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the tree columns and key fields must exist before tvRefresh binds data,
        /// and refreshGrid needs the tree bound to find a focused record. An exception in any step
        /// is shown and the remaining steps are skipped.
        /// </summary>
        private void frmRepresentativeList_Load(object sender, EventArgs e)
        {
            try
            {
                tsItems();
                createGridRepresentative();
                InittreeListAccount();
                tvRefresh();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #region TsItems

        /// <summary>
        /// Inserting at Items.Count appends the button after the existing toolstrip items; its Name
        /// is the key that tsRepresentative_ItemClicked switches on.
        /// </summary>
        private void tsItems()
        {
            var customize = new ToolStripButton();
            customize.Text = "Customization";
            if (AppHelper.RightToLeft)
            {
                customize.Text = "التخصيص";
            }
            customize.Name = "btnShowCustomization";
            customize.TextImageRelation = TextImageRelation.ImageAboveText;
            customize.ImageTransparentColor = Color.Magenta;
            customize.Image = AppServer.Properties.Resources.Customization;
            tsRepresentative.Items.Insert(tsRepresentative.Items.Count, customize);
            tsRepresentative.AddToolStripWhatsapp();
            tsRepresentative.AddStatement();
        }
        #endregion

        #region method
        void tvRefresh()
        {
            // Nodes are cleared before rebinding, which also drops the expansion state that Add
            // and Edit save and reload around this call.
            tvRepresentative.Nodes.Clear();
            _list = _fdm.GetAll(AccountVO.NodeTypes.Parent);
            // The synthetic "All" entry has only names and an empty code, so the count shown below
            // includes it: three parent records give "Main Count : 4".
            _list.Insert(0, new RepresentativeVO() {LocalName="الكل",EnglishName="All",Code="" });
            tvRepresentative.DataSource = _list;
            tvRepresentative.Refresh();
            MainCount.Text = ("Main Count : " + _list.Count);
        }

        private void InittreeListAccount()
        {
            var tlc = new TreeListColumn();
            tlc.Caption = "Parent Id";
            // Hidden column that carries the field named as ParentFieldName below, so nodes nest
            // under the record whose Id matches their Parent.Id.
            tlc.FieldName = "Parent.Id";
            tlc.Visible = false;
            tvRepresentative.Columns.Add(tlc);

            tlc = new TreeListColumn();
            tlc.Caption = "Code";
            tlc.FieldName = "Code";
            tlc.OptionsColumn.FixedWidth = true;
            // Code column is pinned to its minimum width so the Name column takes the remaining
            // tree width.
            tlc.Width = tlc.MinWidth;
            tlc.AppearanceCell.Options.UseTextOptions = true;
            tlc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            tlc.VisibleIndex = 1;
            tvRepresentative.Columns.Add(tlc);

            tlc = new TreeListColumn();
            tlc.Caption = "Name";
            tlc.FieldName = "Name";
            tlc.VisibleIndex = 2;
            tvRepresentative.Columns.Add(tlc);

            tvRepresentative.ParentFieldName = "Parent.Id";
            tvRepresentative.KeyFieldName = "Id";
            // ParentBranch filtering keeps the ancestors of a matching node visible, so filtered
            // results stay inside their tree branches.
            tvRepresentative.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
            tvRepresentative.OptionsBehavior.EnableFiltering = true;
            tvRepresentative.OptionsView.ShowAutoFilterRow = true;
            tvRepresentative.OptionsBehavior.Editable = false;
            
            if (AppHelper.RightToLeft)
            {
                // In right-to-left mode the captions are replaced with localized names by looking
                // columns up by field name.
                tvRepresentative.Columns["Code"].Caption = HelperName.Code;
                tvRepresentative.Columns["Name"].Caption = HelperName.Name;
            }

            treeListViewState = new AppServer.Commons.TreeListViewState(tvRepresentative);
        }

        private void createGridRepresentative()
        {
            // visibleIndex supplies consecutive visible indexes in the order the columns are added below.
            byte visibleIndex = 0;
            var column = new GridColumn();
            column.VisibleIndex = 1;
            column.Name = "Number";
            column.FieldName = "Number";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Code";
            column.FieldName = "Code";
            column.Visible = false;
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Name";
            column.FieldName = "Name";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "CellPhone";
            column.FieldName = "Contact.CellPhone";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "LandPhone";
            column.FieldName = "Contact.LandPhone";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Fax";
            column.FieldName = "Contact.Fax";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Email";
            column.FieldName = "Contact.Email";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Note";
            column.FieldName = "Note";
            gvRepresentative.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = "Photo";
            column.FieldName = "Photo";
            // The photo caption shows the record's Name over a white background at alpha 200 of
            // 255, so the image stays partly visible beneath it.
            photoEditor.Caption.Appearance.BackColor = Color.FromArgb(200,Color.White);
            photoEditor.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);
            photoEditor.Caption.Text = "{Name}";
            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // The editor must be registered with the grid control's repository before a column can
            // use it as ColumnEdit.
            gcRepresentative.RepositoryItems.Add(photoEditor);
            column.BestFit();
            column.ColumnEdit = photoEditor;
            // Width is set after BestFit, so the fixed 120 pixels is what the column gets.
            column.Width = 120;
            gvRepresentative.Columns.Add(column);

            if (AppHelper.RightToLeft)
            {
                gvRepresentative.Columns["Code"].Caption = HelperName.Code;
                gvRepresentative.Columns["Number"].Caption = HelperName.Number;
                gvRepresentative.Columns["Name"].Caption = HelperName.Name;
                gvRepresentative.Columns["Contact.CellPhone"].Caption = HelperName.CellPhone;
                gvRepresentative.Columns["Contact.LandPhone"].Caption = HelperName.LandPhone;
                gvRepresentative.Columns["Contact.Fax"].Caption = HelperName.Fax;
                gvRepresentative.Columns["Contact.Email"].Caption = HelperName.Fax;
                gvRepresentative.Columns["Note"].Caption = HelperName.Fax;
                gvRepresentative.Columns["Photo"].Caption = HelperName.Photo;
            }
            gvRepresentative.OptionsBehavior.Editable = false;
            gvRepresentative.OptionsView.ShowAutoFilterRow = true;

            // Restoring after all columns exist lets the saved layout apply to them; the key is
            // the form Name, shared with the save in OnFormClosing.
            AppHelper.RestoreLayoutFromXml(gvRepresentative, this.GetFormName());
            AppHelper.RestoreLayoutFromXml(layoutControl1, this.GetFormName());


        }

        private string GetFormName()
        {

            return this.Name;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Layouts are saved after the base closing logic, using the same form-name key as the
            // restore calls.
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvRepresentative, this.GetFormName());
            AppHelper.SaveLayoutToXml(layoutControl1, this.GetFormName());

           
        }
        #endregion

        #region Events

        //ts
        private void tsRepresentative_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the item Name, so buttons supplied by the toolstrip and the
            // Customization button added in tsItems must keep these exact names.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnLedger":
                    showLedger();
                    break;
                case "btnAdd":
                    RepresentativeAdd();
                    break;
                case "btnEdit":
                    RepresentativeEdit();
                    break;
                case "btnDelete":
                    RepresentativeDelete();
                    break;
                case "btnPrint":
                    
                    // Printing assigns the tree list, including the "All" entry, to currentObj
                    // rather than the grid rows.
                    currentObj = _list;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcRepresentative);
                    break;
                case "btnRefresh":
                    tvRefresh();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvRepresentative, this.GetFormName());
                    break;
                case "btnWhatsapp":
                    // WhatsApp takes the cell phone from the record focused in the tree, not in
                    // the grid; the null-conditional passes null when Contact is missing.
                    var entity = (RepresentativeVO)tvRepresentative.GetDataRecordByNode(tvRepresentative.FocusedNode);

                    new AppServer.Commons.Messages.frmWhatsAppMessage()
                    .ShowWhatsAppForm(entity.Contact?.CellPhone);
                    break;
            }
        }

        private void showLedger()
        {
            // A negative handle means no data row is focused, so no ledger is opened.
            if (gvRepresentative.FocusedRowHandle < 0)
                return;
            var entity = (RepresentativeVO)gvRepresentative.GetRow(gvRepresentative.FocusedRowHandle);
            new frmTeacher().TeacherShow(teacher: entity);
        }
        //ts//New
        private void RepresentativeAdd()
        {
            // The focused tree record is handed to the item form through AppHelper.Obj; when it is
            // a Child node its Parent is passed instead, so a new entry is placed under a parent
            // record.
            var vo = (RepresentativeVO)tvRepresentative.GetDataRecordByNode(tvRepresentative.FocusedNode);
            AppHelper.Obj = vo;
            if (vo != null && vo.NodeType == AccountVO.NodeTypes.Child)
                AppHelper.Obj = vo.Parent;
            // Expansion state is saved before the dialog and loaded after tvRefresh, so the user's
            // open branches survive the rebinding.
            treeListViewState.SaveState();
            this.ShowFormDialog<frmRepresentativeItem>(null, true);
            tvRefresh();
            refreshGrid();

            treeListViewState.LoadState();
        }

        //ts//Edit
        private void RepresentativeEdit()
        {
            try
            {
                treeListViewState.SaveState();
                // The record to edit comes from the tree when the tree has input focus, otherwise
                // from the grid's focused row; its Id is passed to the item form through
                // AppHelper.Id.
                if (tvRepresentative.Focused)
                    AppHelper.Id = ((RepresentativeVO)tvRepresentative.GetDataRecordByNode(tvRepresentative.FocusedNode)).Id;
                else
                    AppHelper.Id = ((RepresentativeVO)gvRepresentative.GetRow(gvRepresentative.FocusedRowHandle)).Id;


                this.ShowFormDialog<frmRepresentativeItem>(null, false);
                tvRefresh();
                refreshGrid();

                treeListViewState.LoadState();

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        //ts//Delete
        private void RepresentativeDelete()
        {
            try
            {
                RepresentativeVO vo;
                // Same rule as Edit: the tree's focused record when the tree has focus, otherwise
                // the grid's focused row.
                if (tvRepresentative.Focused)
                {
                    vo = (RepresentativeVO)tvRepresentative.GetDataRecordByNode(tvRepresentative.FocusedNode);
                }
                else
                {
                    vo = (RepresentativeVO)gvRepresentative.GetRow(gvRepresentative.FocusedRowHandle);
                }
                // The text returned by Delete is shown only after both views are reloaded, so the
                // message appears over the refreshed data.
                string message = _fdm.Delete(vo.Id);
                tvRefresh();
                refreshGrid();
                AppHelper.ShowMessage(this, message);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tvRepresentative_Click(object sender, EventArgs e)
        {
            refreshGrid();
        }

        void refreshGrid()
        {
            // Returns without touching the grid when no tree record is focused, leaving the
            // previous rows and count in place.
            var vo = (RepresentativeVO)tvRepresentative.GetDataRecordByNode(tvRepresentative.FocusedNode);
            if (vo == null)
                return;
            // Grid rows are the children of the focused tree record, narrowed by the text typed in
            // the toolstrip item named tbSearch, which is sent as the code criterion.
            _search.ParentId = vo.Id;
            _search.Code = tsRepresentative.Items["tbSearch"].Text;
            _listGrid = _fdm.GetBy(_search);
            gcRepresentative.DataSource = _listGrid;
            SubCount.Text = ("Sub Count : " + _listGrid.Count);
        }
        #endregion
    }
}
