/*
 * Edits one maintenance module record (element, model, type, piece or section) and the list of
 * related module items beneath it. ShowItem stores the module type, parent and id before opening
 * the form. Load then adds the grid columns and calls BeginEdit, which fetches or creates the
 * record through _fdm and copies it into the controls. It also adds the import toolbar item and
 * sizes the layout from the node type. Every handler shares _maintenanceModule: picker clicks
 * write references into it directly, while EndEdit copies the typed fields back just before a save
 * or an Excel import.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.Commons;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Maintenance;
using Data.VO.Store;
using FDM.Maintenance;
using WinControls;

namespace MaintenanceApp.MaintenanceModules
{
    public partial class frmMaintenanceModuleItem : AppServer.BaseForm.AppFormBase
    {
        private MaintenanceModuleVO _maintenanceModule;
        private MaintenanceModuleVO _parent;
        /// <summary>
        /// Data-access object behind every load, new-record, save, delete, item add and import call
        /// in this form.
        /// </summary>
        private MaintenancekindFDM _fdm = new MaintenancekindFDM();
        /// <summary>
        /// Kind of record offered by the add-item picker; it stays Subitem until
        /// SwitchToRelatedModule runs for a non-Macro record.
        /// </summary>
        private AppServer.BaseForm.frmServerSelect.Kinds _maintenanceKindSub = AppServer.BaseForm.frmServerSelect.Kinds.Subitem;
        private Guid _maintenanceModuleId;
        private MaintenanceModuleVO.ModuleTypes _moduleType;
        private MaintenanceModuleVO.ModuleTypes _moduleTypeRelated;
        /// <summary>
        /// Holds the last result of a model, color or size picker; the three handlers share it.
        /// </summary>
        private AppBaseEntity appBaseEntity;
        /// <summary>
        /// Set only when BeginEdit creates a record; Persist uses it to choose between closing and
        /// starting a fresh entry.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Last recorded height of the related-items panel; it starts at 0 and is set only on the
        /// non-Macro branch of LayoutConfig.
        /// </summary>
        private int panelGirdHeight;
        public frmMaintenanceModuleItem()
        {
            InitializeComponent();
        }
        public void ShowItem(MaintenanceModuleVO.ModuleTypes moduleType, MaintenanceModuleVO parent, Guid maintenanceModuleId)
        {
            // The chained assignment stores the type in _moduleType and also puts it, boxed, in
            // the form's Tag.
            this.Tag = _moduleType = moduleType;
            _parent = parent;
            _maintenanceModuleId = maintenanceModuleId;
            OpenForm(this);
        }
        private void LayoutConfig()
        {
            // A Macro record hides the related-items panel and shrinks the form by its height; any
            // other node type shows the panel again. It grows the form by the height recorded last
            // time, then records the current one. Example: on a first load as non-Macro, 0 is
            // added and 415 is recorded. Switching to Macro then subtracts 415, and switching back
            // adds 415.
            if (_maintenanceModule.NodeType == AccountVO.NodeTypes.Macro)
            {
                this.Height -= gpanelGird.Height;
                gpanelGird.Visible = false;
            }
            else
            {
                this.Height += panelGirdHeight;
                gpanelGird.Visible = true;
                panelGirdHeight = gpanelGird.Height;
                // Picks the related module type before the caption reads it. For Section the
                // related type stays at its default value, because SwitchToRelatedModule has no
                // case for it.
                SwitchToRelatedModule();
                gpanelGird.Text = HelperName.Related + " : " + Data.DAO.Commons.DataHelper.GetDescriptionResource(_moduleTypeRelated) + " ";
            }
        }
        private void frmItem_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: LayoutConfig reads _maintenanceModule.NodeType, which BeginEdit
                // has to load first.
                CreateGrid();
                BeginEdit();
                tsItems();
                LayoutConfig();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void CreateGrid()
        {
            // The counter gives the three columns the visible positions 0, 1 and 2 in the order
            // they are added.
            byte bCol = 0;
            DevExpress.XtraGrid.Columns.GridColumn colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode.VisibleIndex = bCol++;
            colCode.Name = "Code";
            // Dotted field names bind each column to a property of the nested
            // MaintenanceModuleItem on every row object.
            colCode.FieldName = "MaintenanceModuleItem.Code";
            colCode.Caption = HelperName.Code;
            colCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            colCode.OptionsColumn.AllowEdit = false;
            this.gvModuleItems.Columns.Add(colCode);


            DevExpress.XtraGrid.Columns.GridColumn colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colName.VisibleIndex = bCol++;
            colName.Name = "Name";
            colName.FieldName = "MaintenanceModuleItem.Name";
            colName.Caption = HelperName.Name;
            colName.OptionsColumn.AllowEdit = false;
            this.gvModuleItems.Columns.Add(colName);

            DevExpress.XtraGrid.Columns.GridColumn colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            colNote.VisibleIndex = bCol++;
            colNote.Name = "Note";
            colNote.FieldName = "MaintenanceModuleItem.Note";
            colNote.Caption = HelperName.Note;
            colNote.OptionsColumn.AllowEdit = false;
            this.gvModuleItems.Columns.Add(colNote);
            // The auto-filter row has a negative row handle, so DeleteModuleItem's handle check
            // also ignores it.
            this.gvModuleItems.OptionsView.ShowAutoFilterRow = true;
        }
        private void tsItems()
        {
            tsAccountItem.AddToolStripImport();
        }
        private void BeginEdit()
        {
            try
            {
                // An empty id means a new record: GetNew builds it from the module type and
                // parent, and isNew is set.
                if (_maintenanceModuleId != Guid.Empty)
                {
                    _maintenanceModule = _fdm.GetMaintenanceModuleById(_maintenanceModuleId);
                }
                else
                {
                    _maintenanceModule = _fdm.GetNew(_moduleType, _parent);
                    isNew = true;
                }

                cbType.EnumDataSource = typeof(AccountVO.NodeTypes);
                cbType.SelectedValue = _maintenanceModule.NodeType;
                // The node type is locked once the record has an id, so only records without one
                // can switch between Macro and the grid layout.
                if (_maintenanceModule.Id != Guid.Empty)
                    cbType.Enabled = false;
                tbCode.Text = _maintenanceModule.Code.ToString();
                tbEnglishName.Text = _maintenanceModule.EnglishName;
                tbLocalName.Text = _maintenanceModule.LocalName;
                tbNote.Text = _maintenanceModule.Note;
                tbDescription.Text = _maintenanceModule.Description;
                tbRemark.Text = _maintenanceModule.Remark;
                stbParent.Text = _maintenanceModule.Parent?.Name;
                stbColor.Text = _maintenanceModule.ItemColor?.Name;
                stbSize.Text = _maintenanceModule.ItemSize?.Name;
                stbMaintenanceModel.Text = _maintenanceModule.MaintenanceModel?.Name;
                tbSpecialNumber.Text = _maintenanceModule.SpecialNumber;
                tbSerialNumber.Text = _maintenanceModule.SerialNumber;
                // A start date before 1999 counts as unset, for example year 1 for
                // DateTime.MinValue. Both dates then become now.
                if (_maintenanceModule.StartDate.Year < 1999 )
                {
                    _maintenanceModule.StartDate=DateTime.Now;
                    _maintenanceModule.EndDate = DateTime.Now;
                }
                dtStartDate.Value = _maintenanceModule.StartDate;
                dtEndDate.Value = _maintenanceModule.EndDate;
                //photo
                if (_maintenanceModule.Photo != null)
                {
                    // The stream stays open, as Image.FromStream needs for as long as the image is
                    // used.
                    MemoryStream ms = new MemoryStream(_maintenanceModule.Photo);
                    pictureEdit.Image = Image.FromStream(ms);
                }
                // The grid binds straight to the record's ModuleItems collection, so adding or
                // deleting items only needs a RefreshData.
                gcModuleItems.DataSource = _maintenanceModule.ModuleItems;
                gvModuleItems.RefreshData();
                this.Text = Data.DAO.Commons.DataHelper.GetDescriptionResource(_moduleType) + " / " + _maintenanceModule.Code + " :  " + _maintenanceModule.Name;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void EndEdit()
        {
            try
            {
                // The cast throws if nothing is selected. The catch below shows the exception and
                // does not rethrow it, so the caller carries on.
                _maintenanceModule.NodeType = (AccountVO.NodeTypes)cbType.SelectedValue;
                _maintenanceModule.Code = tbCode.Text;
                _maintenanceModule.EnglishName = tbEnglishName.Text;
                _maintenanceModule.LocalName = tbLocalName.Text;
                _maintenanceModule.Note = tbNote.Text;
                _maintenanceModule.Description = tbDescription.Text;
                _maintenanceModule.Remark = tbRemark.Text;
                _maintenanceModule.SpecialNumber = tbSpecialNumber.Text;
                _maintenanceModule.SerialNumber = tbSerialNumber.Text;
                _maintenanceModule.StartDate = dtStartDate.Value;
                _maintenanceModule.EndDate = dtEndDate.Value;
                // A cleared picker text removes the reference. Non-empty text keeps whatever the
                // picker handlers last assigned.
                if (string.IsNullOrEmpty(stbParent.Text)) _maintenanceModule.Parent = null;
                if (string.IsNullOrEmpty(stbColor.Text)) _maintenanceModule.ItemColor = null;
                if (string.IsNullOrEmpty(stbSize.Text)) _maintenanceModule.ItemSize = null;
                if (string.IsNullOrEmpty(stbMaintenanceModel.Text)) _maintenanceModule.MaintenanceModel = null;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void Persist()
        {
            string errorMessage = "";
            try
            {

                EndEdit();
                // The returned message is shown whether the save succeeded or not.
                errorMessage = _fdm.Persist(_maintenanceModule);
                AppHelper.ShowMessage(this, errorMessage);
                // Saving an existing module closes the form. A new module, once it is stored,
                // makes BeginEdit run again with the id still empty, so a fresh module is created
                // for the next entry and isNew stays true; one the save refused stays as typed.
                if (isNew == false)
                {
                    this.Close();
                }
                else if (_fdm.GetMaintenanceModuleById(_maintenanceModule.Id) != null)   //تهيئة الشاشة بعد الحفظ لادخال جديد
                    BeginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        private void tsItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Toolbar items are told apart by their Name property.
            var name = e.ClickedItem.Name;
            switch (name)
            {
                case "btnExit":
                    this.Close(); break;
                case "btnSave":
                    Persist(); break;
                case "btnDelete":
                    // The record is deleted through _fdm, and the form closes after the returned
                    // message whatever that message says.
                    if (_maintenanceModule == null)
                        return;
                    try
                    {
                        string errorMessage = _fdm.Delete(_maintenanceModule);
                        AppHelper.ShowMessage(this, errorMessage);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only hands the record to the inherited currentObj field; nothing is printed
                    // in this method.
                    currentObj = _maintenanceModule;
                    break;
                case "btnImport":
                    try
                    {
                        AppServer.ExcelSheet.ExcelHelper eHelper = new AppServer.ExcelSheet.ExcelHelper();
                        DataTable dt = eHelper.OpenExcelFile(true);
                        // EndEdit runs before the import so that the values typed in the form go
                        // in with the spreadsheet rows; the form closes afterwards.
                        EndEdit();
                        string errorMessage = _fdm.ImportFromExcel(_maintenanceModule, dt);
                        AppHelper.ShowMessage(this, errorMessage);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
            }
        }
        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            GetMaintenanceModule_Parent(stbParent);
        }
        /// <summary>
        /// This handler is also attached to the Leave events of tbDescription and tbRemark. It
        /// still reads only tbLocalName and writes only tbEnglishName.
        /// </summary>
        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            // The English box's current text is passed along with the local name to the
            // translation helper.
            tbEnglishName.Text = AppServer.Translataion.TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            tbLocalName.Text = AppServer.Translataion.TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }
        private void SwitchToRelatedModule()
        {
            // Maps each type to the level below it, the one its grid lists: Element to Model,
            // Model to Type, Type to Piece, Piece to Section. Other types keep the previous
            // values.
            switch (_moduleType)
            {
                case MaintenanceModuleVO.ModuleTypes.Element:
                    _maintenanceKindSub = AppServer.BaseForm.frmServerSelect.Kinds.Unit;
                    _moduleTypeRelated = MaintenanceModuleVO.ModuleTypes.Model;
                    break;

                case MaintenanceModuleVO.ModuleTypes.Model:
                    _maintenanceKindSub = AppServer.BaseForm.frmServerSelect.Kinds.Type;
                    _moduleTypeRelated = MaintenanceModuleVO.ModuleTypes.Type;
                    // Only models show the Element Info tab, and no branch hides it again.
                    tabElementInfo.PageVisible = true;
                    break;
                case MaintenanceModuleVO.ModuleTypes.Type:
                    _maintenanceKindSub = AppServer.BaseForm.frmServerSelect.Kinds.Piece;
                    _moduleTypeRelated = MaintenanceModuleVO.ModuleTypes.Piece;
                    break;
                case MaintenanceModuleVO.ModuleTypes.Piece:
                    _maintenanceKindSub = AppServer.BaseForm.frmServerSelect.Kinds.Section;
                    _moduleTypeRelated = MaintenanceModuleVO.ModuleTypes.Section;
                    break;
            }
        }
        private void btnAddModuleItem_Click(object sender, EventArgs e)
        {
            // new Guid() is Guid.Empty, so no id is passed to the picker and no item filter is
            // applied.
            AppServer.BaseForm.frmServerSelect frm = new AppServer.BaseForm.frmServerSelect(_maintenanceKindSub, new Guid() , Data.VO.Store.ItemVO.Filters.None);
            frm.ShowDialog();
            // The modal picker returns its choice through AppHelper.Obj, which is read once the
            // dialog closes.
            if ((AppHelper.Obj as MaintenanceModuleVO) != null)
            {
                // The record is passed by ref, so _fdm may replace the _maintenanceModule
                // reference itself.
                _fdm.AddNewmaintenanceModuleItem(AppHelper.Obj as MaintenanceModuleVO, ref _maintenanceModule);
                this.gvModuleItems.RefreshData();
            }

        }
        private void GetMaintenanceModule_Parent(WinButtonEdit winButtonEdit)
        {
            // Maps each type to the level above it for the parent picker: a Model's parent is an
            // Element, and so on up. Element and any other type fall back to Group.
            AppServer.BaseForm.frmServerSelect.Kinds kind = AppServer.BaseForm.frmServerSelect.Kinds.Group;
            switch (_moduleType)
            {
                case MaintenanceModuleVO.ModuleTypes.Model: // model
                    kind = AppServer.BaseForm.frmServerSelect.Kinds.MaintenanceElement;
                    break;
                case MaintenanceModuleVO.ModuleTypes.Type:
                    kind = AppServer.BaseForm.frmServerSelect.Kinds.MaintenanceModel;
                    break;
                case MaintenanceModuleVO.ModuleTypes.Piece:
                    kind = AppServer.BaseForm.frmServerSelect.Kinds.MaintenanceType;
                    break;
                case MaintenanceModuleVO.ModuleTypes.Section:
                    kind = AppServer.BaseForm.frmServerSelect.Kinds.MaintenancePiece;
                    break;
            }
            if (winButtonEdit != null)
            {
                // A result that is not a MaintenanceModuleVO becomes null, so every click
                // overwrites Parent, clearing it in that case.
                _maintenanceModule.Parent = winButtonEdit.ShowEntitySelect(kind) as MaintenanceModuleVO ?? null;
            }
        }

        private void btnDeleteModuleItems_Click(object sender, EventArgs e)
        {
            DeleteModuleItem();
        }
        private void DeleteModuleItem()
        {
            try
            {
                // A negative handle means no data row is focused, as with the auto-filter row or
                // an empty grid.
                if (gvModuleItems.FocusedRowHandle < 0) return;
                string errorMessage = _fdm.DeleteById(gvModuleItems.GetRow(gvModuleItems.FocusedRowHandle) as MaintenanceModuleItemVO, ref _maintenanceModule);
                gvModuleItems.RefreshData();

                AppHelper.ShowMessage(this, errorMessage);

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
           // A double-click opens the image loader only while the record has no photo.
           if(_maintenanceModule.Photo == null)
            pictureEdit.LoadImage();
            
            
         }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The bytes are stored on the record at once, so Persist saves them without any step
            // in EndEdit.
            _maintenanceModule.Photo =_fdm.ConvertImageToArray(pictureEdit.Image);
        }
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacting only when the combo has focus ignores the programmatic selection made in
            // BeginEdit, so only user changes re-run the layout.
            if (cbType.Focused)
            {
                _maintenanceModule.NodeType = (AccountVO.NodeTypes)cbType.SelectedValue;
                LayoutConfig();
            }

        }

        private void stbMaintenanceModel_SelectClick(object sender, EventArgs e)
        {
            // The current text is put in AppHelper.Code before the model picker opens; a null
            // result keeps the existing model.
            AppHelper.Code = stbMaintenanceModel.Text;
            appBaseEntity = stbMaintenanceModel.ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.MaintenanceModel);
            if (appBaseEntity != null)
            {
                _maintenanceModule.MaintenanceModel = (MaintenanceModuleVO)appBaseEntity;
            }
        }

        private void stbColor_SelectClick(object sender, EventArgs e)
        {
            appBaseEntity = stbColor.ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Color);
            // A result that is not an ItemAttributeVO leaves the current color unchanged.
            ItemAttributeVO _itemAttribute = appBaseEntity as ItemAttributeVO;
            if (_itemAttribute != null)
            {
                _maintenanceModule.ItemColor = _itemAttribute;
            }
        }

        private void stbSize_SelectClick(object sender, EventArgs e)
        {
            appBaseEntity = stbSize.ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Size);
            // As with color, only an ItemAttributeVO result replaces the current size.
            ItemAttributeVO _itemAttribute = appBaseEntity as ItemAttributeVO;
            if (_itemAttribute != null)
            {
                _maintenanceModule.ItemSize = _itemAttribute;
            }
        }
    }
}
