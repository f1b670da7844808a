/*
 * Edits the translation rows (local and English names, show and validate flags) for the controls
 * of another form passed to the constructor. On Load it builds the grid columns in code, then
 * loads saved rows from TranslationFDM by that form's Name and Tag; when none are saved it
 * generates rows from the form's controls plus one for the form itself. The same _translations
 * list is the grid's data source, so cell edits land directly in the objects that Save persists
 * and Delete removes. Save stamps every row with the form's Name and Tag before persisting.
 */
using AppServer.AppCode;
using Data;
using Data.CommonMethods;
using Data.VO;
using DevExpress.XtraBars.Alerter;
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.Data;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.BaseForm
{
    public partial class frmTranslat : AppFormBase
    {
        /// <summary>
        /// The form being translated; its Name becomes FormID and its Tag becomes PropertyId, so it
        /// must be non-null before Load.
        /// </summary>
        private Form _formSender;
        private IList<TranslationVO> _translations = new List<TranslationVO>();
        private FDM.TranslationFDM _fdm = new FDM.TranslationFDM();
        /// <summary>
        /// Used only to show the string returned by the delete call.
        /// </summary>
        private DevExpress.XtraBars.Alerter.AlertControl alert = new AlertControl();
        public frmTranslat(Form form)
        {
            InitializeComponent();

            _formSender = form;


        }

        private void frmTranslat_Load(object sender, EventArgs e)
        {

            createGridView();
            refreshGrid();
        }


        /// <summary>
        /// Columns get VisibleIndex 0 to 5 in the order added: LocalName, EnglishName, ControlID,
        /// IsGridColumn, IsShow, IsValidate; ControlID and IsGridColumn are read-only.
        /// </summary>
        private void createGridView()
        {
            int index = 0;
            #region LocalName
            DevExpress.XtraGrid.Columns.GridColumn LocalName = new DevExpress.XtraGrid.Columns.GridColumn();
            LocalName.VisibleIndex = index++;
            LocalName.Name = "LocalName";
            LocalName.FieldName = "LocalName";
            LocalName.Caption = HelperName.Name;

            // Gives the LocalName column a footer that counts the rows.
            LocalName.AddFooterSummary(SummaryItemType.Count, ref gvTranslat);

            gvTranslat.Columns.Add(LocalName);

            #endregion

            #region EnglishName
            DevExpress.XtraGrid.Columns.GridColumn EnglishName = new DevExpress.XtraGrid.Columns.GridColumn();
            EnglishName.VisibleIndex = index++;
            EnglishName.Name = "EnglishName";
            EnglishName.FieldName = "EnglishName";
            EnglishName.Caption = HelperName.EnglishName;

            gvTranslat.Columns.Add(EnglishName);

            #endregion


            #region ControlID

            DevExpress.XtraGrid.Columns.GridColumn ControlID = new DevExpress.XtraGrid.Columns.GridColumn();
            ControlID.VisibleIndex = index++;
            ControlID.Name = "ControlID";
            ControlID.FieldName = "ControlID";
            ControlID.Caption = HelperName.Code;
            ControlID.OptionsColumn.AllowEdit = false;

            gvTranslat.Columns.Add(ControlID);

            #endregion

            #region _customObject

            // The variable name aside, this column binds IsGridColumn and is given no caption.
            DevExpress.XtraGrid.Columns.GridColumn _customObject = new DevExpress.XtraGrid.Columns.GridColumn();
            _customObject.VisibleIndex = index++;
            _customObject.Name = "IsGridColumn";
            _customObject.FieldName = "IsGridColumn";
            _customObject.OptionsColumn.AllowEdit = false;
            gvTranslat.Columns.Add(_customObject);

            #endregion

            #region IsShow

            DevExpress.XtraGrid.Columns.GridColumn IsShow = new DevExpress.XtraGrid.Columns.GridColumn();
            IsShow.VisibleIndex = index++;
            IsShow.Name = "IsShow";
            IsShow.FieldName = "IsShow";

            gvTranslat.Columns.Add(IsShow);

            #endregion

            #region IsValidate

            DevExpress.XtraGrid.Columns.GridColumn IsValidate = new DevExpress.XtraGrid.Columns.GridColumn();
            IsValidate.VisibleIndex = index++;
            IsValidate.Name = "IsValidate";
            IsValidate.FieldName = "IsValidate";

            gvTranslat.Columns.Add(IsValidate);

            #endregion


        }

        private void refreshGrid()
        {

            // A null Tag is passed on as null through the ?. operator.
            _translations = _fdm.GetByFormID(_formSender.Name, _formSender.Tag?.ToString());

            // No saved rows means a first visit, so rows are built from the live controls instead.
            if (_translations.Count == 0)
            {
                _translations = AppHelper.GetControls(_formSender.Controls);
                // The form's own row uses its Name for Name, FormID and ControlID, and its Text
                // for both names, with IsShow set.
                _translations.Add(new TranslationVO { Name = _formSender.Name, IsShow = true, LocalName = _formSender.Text, EnglishName = _formSender.Text, FormID = _formSender.Name, ControlID = _formSender.Name });
            }

            // apply order by
            _translations = _translations.OrderBy(o => o.IsGridColumn).ToList();
            // OrderBy on a bool puts false before true, so rows that are not grid columns come
            // first; ToList makes a new list, and _translations is reassigned to it before binding
            // so later saves and deletes use the same objects the grid edits.
            gcTranslat.DataSource = _translations;
        }



        private void tbTranslat_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;


                case "btnSave":

                    try
                    {
                        // The form closes only when saving returns without throwing; on an
                        // exception it stays open with the edits kept.
                        var result = this.EndEdit();
                        AppHelper.ShowMessage(this, result);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnDelete":
                    try
                    {
                        // The string returned by Delete is the alert text; the form closes only if
                        // Delete did not throw.
                        alert.Show(this, "Notification", _fdm.Delete(_translations), ".......", global::AppServer.Properties.Resources.ApplyOk);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                default:
                    break;
            }
        }

        string EndEdit()
        {
            // Commits the value in the open cell editor to its row; otherwise the last typed value
            // would be missing from what is persisted.
            gvTranslat.CloseEditor();


            int index = 0;
            foreach (TranslationVO item in _translations)
            {
                // Applied to every row, including generated ones, so each row is saved under the
                // current form's Name and Tag.
                item.FormID = _formSender.Name;
                item.PropertyId = _formSender.Tag?.ToString();
                index++;

            }

            return _fdm.Persist(_translations);
        }

    }
}
