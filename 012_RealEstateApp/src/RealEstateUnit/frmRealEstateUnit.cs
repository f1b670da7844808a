/*
 * A form that shows and edits one real-estate unit held in _realEstateUnit, copying it into the
 * controls in beginEdit and back out in endEditRealEstate. Load builds the two grids' columns,
 * picks the unit (by AppHelper.Id, or a new one under the RealEstateVO in AppHelper.Obj), and only
 * then creates the attachments control, which reads that unit's Id. The toolbar handler saves,
 * deletes, imports or moves to another unit; moves replace _realEstateUnit first and call
 * beginEdit with ignoreEdit so the Id lookup is skipped. The select buttons write their chosen
 * entities straight into _realEstateUnit, and endEditSelections drops any whose text box was
 * emptied.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.ExcelSheet;
using AppServer.Properties;
using AppServer.Translataion;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.RealEstate;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.RealEstate;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinControls;

namespace RealEstateApp.RealEstateUnit
{
    public partial class frmRealEstateUnit : AppFormBase
    {
        #region Properties

        /// <summary>
        /// The unit being edited; every handler reads and writes this one object, and it is null
        /// only briefly, while endEdit resets the form after saving a new unit.
        /// </summary>
        private RealEstateUnitVO _realEstateUnit = null;
        /// <summary>
        /// Data-access object for units: lookup, navigation by number, persist, delete, Excel
        /// import and photo conversion.
        /// </summary>
        private RealEstateUnitFDM _fdm = new RealEstateUnitFDM();
        private RealEstateUnitFDM.Search _search = new RealEstateUnitFDM.Search();
        /// <summary>
        /// Holds the last message returned by Delete, Persist or ImportFromExcel before it is
        /// shown.
        /// </summary>
        private string msg = "";
        private RepositoryItemPictureEdit _photoEditor = new RepositoryItemPictureEdit();

        #endregion

        #region Form Events

        public frmRealEstateUnit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: beginEdit must run before tabsLoading, which reads _realEstateUnit.Id to
        /// set up the attachments control.
        /// </summary>
        private void frmRealEstateUnit_Load(object sender, EventArgs e)
        {
            try
            {
                createGridRentPrice();
                createGridUnitFeatures();  
                beginEdit(ignoreEdit: false);
                tabsLoading();
                tsItemIndexCreateItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Builds the feature grid's five columns at visible indexes 1 to 5; the bound row fields
        /// are reached through dotted paths such as UnitFeature.Parent.Name.
        /// </summary>
        private void createGridUnitFeatures()
        {
            int i = 1;
            // Merging must be on at view level for the Parent column's AllowMerge to take effect,
            // so adjacent rows with the same parent name show as one cell.
            gvUnitFeatures.OptionsView.AllowCellMerge = true;

            var gridCol = new GridColumn();
            gridCol.VisibleIndex = i;
            gridCol.Name = "UnitFeature.Parent.Name";
            gridCol.FieldName = "UnitFeature.Parent.Name";
            gridCol.Caption = HelperName.Parent;
            gridCol.OptionsColumn.AllowMerge = DefaultBoolean.True;
            i++;
            gvUnitFeatures.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = i;
            gridCol.Name = "IsSelected";
            gridCol.FieldName = "IsSelected";
            gridCol.Caption = HelperName.Select;
            gridCol.OptionsColumn.AllowMerge = DefaultBoolean.False;
            i++;
            gvUnitFeatures.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = i;
            gridCol.Name = "UnitFeature.Name";
            gridCol.FieldName = "UnitFeature.Name";
            gridCol.Caption = HelperName.Name;
            gridCol.OptionsColumn.AllowMerge = DefaultBoolean.False;
            i++;
            gvUnitFeatures.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = i;
            gridCol.Name = "Description";
            gridCol.FieldName = "Description";
            gridCol.Caption = HelperName.Description;
            gridCol.OptionsColumn.AllowMerge = DefaultBoolean.False;
            i++;
            gvUnitFeatures.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = i;
            gridCol.Name = "Quantity";
            gridCol.FieldName = "Quantity";
            gridCol.Caption = HelperName.Quantity;
            gridCol.OptionsColumn.AllowMerge = DefaultBoolean.False;
            gridCol.AddDisplayFormat_HideZeroShowNegative();
            i++;
            gvUnitFeatures.Columns.Add(gridCol);

        }

        /// <summary>
        /// Adds the Import button, whose Name "btnImport" is the key the toolbar handler switches
        /// on; the caption follows the form's own RightToLeft setting.
        /// </summary>
        private void tsItemIndexCreateItems()
        {
            ToolStripButton toolStripItem = new ToolStripButton();
            toolStripItem.Text = "Import";
            if (RightToLeft == RightToLeft.Yes)
                toolStripItem.Text = "استيراد";
            toolStripItem.Name = "btnImport";
            toolStripItem.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripItem.ImageTransparentColor = Color.Magenta;
            toolStripItem.Image = Resources.Copy32;
            // Insert at index 3 needs the toolbar to hold at least three items already, or it
            // throws.
            tsRealEstateUnit.Items.Insert(3, toolStripItem);
        }

        /// <summary>
        /// Adds the rent-price columns, then sets captions and numeric formats by looking the
        /// columns up again through the names just given.
        /// </summary>
        private void createGridRentPrice()
        {
            var gridCol = new GridColumn();

            gridCol.VisibleIndex = 1;
            gridCol.Name = "RentalKindDescription";
            gridCol.FieldName = "RentalKindDescription";
            gvRentPrice.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = 2;
            gridCol.Name = "Price";
            gridCol.FieldName = "Price";
            gvRentPrice.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = 6;
            gridCol.Name = "MinPrice";
            gridCol.FieldName = "MinPrice";
            gvRentPrice.Columns.Add(gridCol);

            gridCol = new GridColumn();
            gridCol.VisibleIndex = 6;
            gridCol.Name = "MaxPrice";
            gridCol.FieldName = "MaxPrice";
            gvRentPrice.Columns.Add(gridCol);

            // Captions come from AppHelper.RightToLeft: English when it is false, Arabic
            // otherwise.
            if (!AppHelper.RightToLeft)
            {
                gvRentPrice.Columns["RentalKindDescription"].Caption = "Rental Kind";
                gvRentPrice.Columns["Price"].Caption = "Price";
                gvRentPrice.Columns["MinPrice"].Caption = "Min Price";
                gvRentPrice.Columns["MaxPrice"].Caption = "Max Price";

            }
            else
            {
                gvRentPrice.Columns["RentalKindDescription"].Caption = "نوع الايجار";
                gvRentPrice.Columns["Price"].Caption = "السعر";
                gvRentPrice.Columns["MinPrice"].Caption = "أدنى سعر";
                gvRentPrice.Columns["MaxPrice"].Caption = "اعلى سعر";
            }
            gvRentPrice.OptionsBehavior.Editable = true;
            gvRentPrice.Columns["Price"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvRentPrice.Columns["Price"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvRentPrice.Columns["MinPrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvRentPrice.Columns["MinPrice"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            gvRentPrice.Columns["MaxPrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvRentPrice.Columns["MaxPrice"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
        }

        private void tabsLoading()
        {
            // Only in right-to-left mode are the designer's English tab captions replaced.
            if (AppHelper.RightToLeft)
            {
                tabGeneral.Caption = "عام";
                tabLinks.Caption = "ملفات";
                tabRentPrice.Caption = "الايجار";
            }
            ucLinks ucLinks = new ucLinks();
            // The attachments control is created once with the Id of the unit shown at load time;
            // beginEdit points it, and its list of files, at each unit shown later.
            ucLinks.OwnerId = _realEstateUnit.Id;
            ucLinks.Dock = DockStyle.Fill;
            tabLinks.Controls.Add(ucLinks);
        }

        /// <summary>
        /// Copies _realEstateUnit into every control. With ignoreEdit false it first reloads the
        /// unit by AppHelper.Id; with true it keeps whatever the caller put in _realEstateUnit. If
        /// the unit is still null afterwards, a new one is created, so navigation that finds no
        /// unit shows a new one instead.
        /// </summary>
        private void beginEdit(bool ignoreEdit = false)
        {
            try
            {
                // On first load _realEstateUnit is null, so the reload happens only when
                // AppHelper.Id is set; a lookup that returns null falls through to the new-unit
                // branch.
                if (_realEstateUnit != null || AppHelper.Id != Guid.Empty)
                {
                    if (!ignoreEdit)

                        _realEstateUnit = _fdm.GetById(AppHelper.Id);

                }
                // A new unit gets the RealEstateVO left in AppHelper.Obj as its parent, or no
                // parent when that slot holds anything else.
                if (_realEstateUnit == null)
                {
                    RealEstateVO parentVO = null;
                    if (AppHelper.Obj is RealEstateVO)
                    {
                        parentVO = (RealEstateVO)AppHelper.Obj;

                    }
                    _realEstateUnit = _fdm.GetNewRealEstateUnit(parentVO);

                }

                tbLocalName.Text = _realEstateUnit.LocalName;
                tbEnglishName.Text = _realEstateUnit.EnglishName;
                tbNumber.Text = _realEstateUnit.Number.ToString();
                tbCode.Text = _realEstateUnit.Code;
                tbNote.Text = _realEstateUnit.Note;
                tbWaterMeterCode.Text = _realEstateUnit.WaterMeterCode;
                tbElectricityMeterCode.Text = _realEstateUnit.ElectricityMeterCode;
                cbStatus.EnumDataSource = typeof(RealEstateUnitVO.Statuses);
                cbStatus.SelectedValue = _realEstateUnit.Status;
                tbPeopleAllowed.Text = _realEstateUnit.PeopleAllowed.ToString();
                stbParent.Text = _realEstateUnit.RealEstate?.Name;
                stbCostCenter.Text = _realEstateUnit.CostCenter?.Name;
                stbUnitType.Text = _realEstateUnit.UnitType?.Name;
                stbClassification.Text = _realEstateUnit.Classification?.Name;
                // The attachments control is found among the tab's controls; on the first call
                // from Load it does not exist yet, since tabsLoading runs afterwards.
                var links = tabLinks.Controls.OfType<ucLinks>().FirstOrDefault();
                if (links != null)
                {
                    links.OwnerId = _realEstateUnit.Id;
                    links.refresgLinksGrid();
                }

                if (_realEstateUnit.Photo != null)
                {
                    // The stream is left open because an Image built with Image.FromStream needs
                    // its stream for as long as the image lives.
                    var ms = new MemoryStream(_realEstateUnit.Photo);
                    pictureEdit1.Image = Image.FromStream(ms);
                }
                else
                {
                    // With no photo the previous unit's image is cleared from the editor and
                    // disposed.
                    if (pictureEdit1.Image != null)
                    {
                        var oldImage = pictureEdit1.Image;
                        pictureEdit1.Image = null;
                        oldImage.Dispose();
                    }
                }

                // A unit that already has a cost center cannot ask for another one to be created.
                if (_realEstateUnit.CostCenter != null)
                    cbCreateCostCenter.Enabled = false;
                cbCreateCostCenter.Checked = _realEstateUnit.CreateCostCenter;

                Text = _realEstateUnit.Name;
                // Rent prices are shown sorted by RentalKind.
                gcRentPrice.DataSource = _realEstateUnit.RentPrices.OrderBy(x => x.RentalKind);
                gcUnitFeatures.DataSource = _realEstateUnit.UnitFeatures;

                gvUnitFeatures.ReportSetting(true, true);

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// If the dialog returns nothing of type RealEstateVO, the as cast yields null and the
        /// parent is cleared.
        /// </summary>
        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            _realEstateUnit.RealEstate = ((sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.RealEstate) as RealEstateVO) ?? null;
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, so these strings must match the names of the
        /// toolbar's items.
        /// </summary>
        private void winToolStripItm1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;

                case "btnDelete":
                    if (_realEstateUnit == null)
                        return;
                    try
                    {
                        // The form closes only after Delete returns; an exception is shown and
                        // leaves the form open on the same unit.
                        msg = _fdm.Delete(_realEstateUnit);
                        AppHelper.ShowMessage(this, msg);
                        Close();

                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                // Printing here only hands the unit to the base form through currentObj.
                case "btnPrint":
                    currentObj = _realEstateUnit;

                    break;

                case "btnFirst":
                    _realEstateUnit = _fdm.GetFirstRealEstateUnit();
                    beginEdit(ignoreEdit: true);

                    break;

                // Moves by unit number: from number 5 it asks for 6, and beginEdit shows a new
                // unit if none is found.
                case "btnNext":
                    if (_realEstateUnit == null)
                        return;
                    _realEstateUnit = _fdm.GetRealEstateUnitByNumber(_realEstateUnit.Number + 1);
                    beginEdit(ignoreEdit: true);

                    break;

                case "btnPrevious":
                    if (_realEstateUnit == null)
                        return;
                    _realEstateUnit = _fdm.GetRealEstateUnitByNumber(_realEstateUnit.Number - 1);
                    beginEdit(ignoreEdit: true);

                    break;

                case "btnLast":
                    _realEstateUnit = _fdm.GetLastRealEstateUnit();
                    beginEdit(ignoreEdit: true);
                    break;

                // The form's current values are written into the unit before the sheet is imported
                // against it; the form closes only when the import succeeds.
                case "btnImport":
                    try
                    {
                       var dt = new ExcelHelper().OpenExcelFile(true);
                       endEditRealEstate();
                       msg = _fdm.ImportFromExcel(_realEstateUnit,dt);
                       AppHelper.ShowMessage(this, msg);
                       Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;
            }
        }

        /// <summary>
        /// Saves the form's values. An exception in the copy step, such as a bad number, stops
        /// before Persist, so nothing is saved.
        /// </summary>
        private void endEdit()
        {
            try
            {
                // Newness is read before saving, from an empty Id.
                var blnIsNew = _realEstateUnit.Id == Guid.Empty ? true : false;
                endEditRealEstate();
                msg = _fdm.Persist(_realEstateUnit);
                AppHelper.ShowMessage(this, msg);
                // After a new unit is saved the form starts over on a fresh new unit; an edited
                // existing unit stays on screen.
                if (blnIsNew)
                {
                    _realEstateUnit = null;
                    beginEdit(ignoreEdit: true);
                }

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Copies the controls back into _realEstateUnit; the select-button entities are already
        /// set by their handlers and are only cleared here.
        /// </summary>
        private void endEditRealEstate()
        {

            _realEstateUnit.LocalName = tbLocalName.Text;
            _realEstateUnit.EnglishName = tbEnglishName.Text;
            // Convert.ToInt16 throws on empty text and on values outside -32768 to 32767.
            _realEstateUnit.Number = Convert.ToInt16(tbNumber.Text);
            _realEstateUnit.Code = tbCode.Text;
            _realEstateUnit.Note = tbNote.Text;
            _realEstateUnit.WaterMeterCode = tbWaterMeterCode.Text;
            _realEstateUnit.ElectricityMeterCode = tbElectricityMeterCode.Text;
            _realEstateUnit.Status = (RealEstateUnitVO.Statuses)cbStatus.SelectedValue;
            _realEstateUnit.CreateCostCenter = cbCreateCostCenter.Checked;
            // ToByte accepts 0 to 255; entering 300 throws OverflowException, which endEdit
            // catches before Persist.
            _realEstateUnit.PeopleAllowed = Convert.ToByte(tbPeopleAllowed.Text);
            // Commits any cell still being edited in the feature grid so its value reaches the
            // bound row before saving.
            gvUnitFeatures.CloseEditor();

            // A select box whose text was emptied drops its entity; non-empty text keeps whatever
            // the select handler stored, without checking it against the text.
            if (string.IsNullOrEmpty(stbClassification.Text))
            {
                _realEstateUnit.Classification = null;
            }
            endEditSelections();


        }

        #endregion

        #region CostCenter

        private void endEditSelections()
        {
            if (string.IsNullOrEmpty(stbParent.Text))
            {
                _realEstateUnit.RealEstate = null;
            }
            if (string.IsNullOrEmpty(stbCostCenter.Text))
            {
                _realEstateUnit.CostCenter = null;

            }
            if (string.IsNullOrEmpty(stbUnitType.Text))
            {
                _realEstateUnit.UnitType = null;
            }

        }
        #endregion
        #region PictureEditor_RealEstateUnit
        /// <summary>
        /// The file dialog opens only while the unit has no stored photo; with a photo,
        /// double-click does nothing.
        /// </summary>
        private void pictureEdit1_DoubleClick(object sender, EventArgs e)
        {
            if (_realEstateUnit.Photo == null)
            {
                pictureEdit1.LoadImage();
            }
        }

        /// <summary>
        /// The unit's Photo bytes are rebuilt from whatever image the editor now holds.
        /// </summary>
        private void pictureEdit1_ImageChanged(object sender, EventArgs e)
        {
            _realEstateUnit.Photo = _fdm.ConvertImageToArray(pictureEdit1.Image);
        }
        #endregion

        private void stbUnitType_SelectClick(object sender, EventArgs e)
        {
            _realEstateUnit.UnitType = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.RealEstate_Template) as RealEstateTemplateVO ?? null;
        }

        /// <summary>
        /// Unlike the other select buttons, this one passes the current text through AppHelper.Code
        /// and reads the result back from AppHelper.Obj, the same shared slot beginEdit reads a new
        /// unit's parent from. A result that is not a CostCenterVO clears both the cost center and
        /// the box's text.
        /// </summary>
        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbCostCenter.Text;
            var frm = new frmServerSelect(frmServerSelect.Kinds.Account);
            frm.ShowDialog();
            _realEstateUnit.CostCenter = AppHelper.Obj as CostCenterVO;
            stbCostCenter.Text = _realEstateUnit.CostCenter?.Name;
        }

        private void gvRentPrice_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// Fills the English name from the local name, passing the current English text along to
        /// TranslateToEnglish.
        /// </summary>
        private void tbLocalName_Leave(object sender, EventArgs e)
        {
            tbEnglishName.Text = TranslatHelper.TranslateToEnglish(tbLocalName.Text, tbEnglishName.Text);
        }

        /// <summary>
        /// The designer attaches this handler to the water meter box too, so leaving either box
        /// sets the local name from the English name.
        /// </summary>
        private void tbEnglishName_Leave(object sender, EventArgs e)
        {
            tbLocalName.Text = TranslatHelper.TranslateToArabic(tbEnglishName.Text, tbLocalName.Text);
        }

        /// <summary>
        /// As with the parent, a result of another type clears the classification.
        /// </summary>
        private void stbClassification_SelectClick(object sender, EventArgs e)
        {
            _realEstateUnit.Classification = ((sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Classification) as ClassificationVO) ?? null;
        }



    }
}
