/*
 * Lists the nationalities that match the toolstrip search text in a read-only grid, and edits one
 * at a time in the panel below it. Every action goes through the NationalityFDM in _fdm: the grid
 * is refilled from it, and the record in _nationality is loaded from it, written back by Save and
 * then replaced by a fresh one. After a save or delete the grid is reloaded before the panel is
 * reset, so the list shows the change at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.Commons;
using FDM.Commons;

namespace AppMain.Commons
{
    /// <summary>
    /// The nationalities: the list that matches the search text, and below it the nationality
    /// being added or edited (a new one takes the next number as its code).
    /// </summary>
    public partial class frmNationalityIndex : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Holds the rows last bound to the grid; the print action hands this same list on.
        /// </summary>
        private IList<NationalityVO> _list = new List<NationalityVO>();
        private NationalityFDM _fdm = new NationalityFDM();
        /// <summary>
        /// The record the panel is editing; Load fills it before any click can reach Save, so Save
        /// never sees it unset.
        /// </summary>
        private NationalityVO _nationality;

        public frmNationalityIndex()
        {
            InitializeComponent();
        }

        private void frmNationalityIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before the first binding, and a new record is started last so
                // the panel opens ready for an add.
                createGrid();
                refreshGrid();
                beginEdit(_fdm.GetNewNationality());
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Post-increment numbers the columns 1, 2 and 3 in the order added: Code, LocalName,
            // EnglishName.
            byte visibleIndex = 1;
            gvNationality.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = Data.CommonMethods.HelperName.Code });
            gvNationality.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() { VisibleIndex = visibleIndex++, Name = "LocalName", FieldName = "LocalName", Caption = AppHelper.RightToLeft ? "الاسم" : "Local Name" });
            gvNationality.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn() { VisibleIndex = visibleIndex++, Name = "EnglishName", FieldName = "EnglishName", Caption = AppHelper.RightToLeft ? "الاسم الاجنبي" : "English Name" });
            // The grid is display-only; changes are typed in the panel and stored through btnSave.
            gvNationality.OptionsBehavior.Editable = false;
        }

        private void refreshGrid()
        {
            // The search text comes from the toolstrip item named tbSearch, so every reload,
            // including those after a save or delete, keeps the current filter.
            _list = _fdm.GetAllNationality(tsNationality.Items["tbSearch"].Text);
            gcNationality.DataSource = _list;
            ssNationality.Text = "Item Total = " + _list.Count;
        }

        private void beginEdit(NationalityVO nationality)
        {
            _nationality = nationality;
            tbCode.Text = _nationality.Code;
            tbLocalName.Text = _nationality.LocalName;
            tbEnglishName.Text = _nationality.EnglishName;
        }

        private NationalityVO focusedNationality()
        {
            // A negative handle means no data row is focused, for example in an empty grid, so
            // callers get null and do nothing.
            if (gvNationality.FocusedRowHandle < 0)
                return null;
            return gvNationality.GetRow(gvNationality.FocusedRowHandle) as NationalityVO;
        }

        private void tsNationality_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        beginEdit(_fdm.GetNewNationality());
                        tbLocalName.Focus();
                        break;
                    case "btnEdit":
                        NationalityVO edited = focusedNationality();
                        if (edited != null)
                            beginEdit(_fdm.GetNationalityBy(edited.Id));
                        break;
                    case "btnDelete":
                        NationalityVO deleted = focusedNationality();
                        // Stops when nothing is focused or when the delete helper returns true;
                        // only otherwise is the record deleted.
                        if (deleted == null || AppHelper.GetResultDialogResultDelete(deleted.Name))
                            return;
                        string msg = _fdm.Delete(deleted);
                        refreshGrid();
                        beginEdit(_fdm.GetNewNationality());
                        AppHelper.ShowMessage(this, msg);
                        break;
                    case "btnPrint":
                        // Print only hands the current list to currentObj.
                        currentObj = _list;
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel text is copied onto the held record, which keeps whatever Id it was
                // loaded with before Persist receives it.
                _nationality.Code = tbCode.Text;
                _nationality.LocalName = tbLocalName.Text;
                _nationality.EnglishName = tbEnglishName.Text;
                string msg = _fdm.Persist(_nationality);
                refreshGrid();
                beginEdit(_fdm.GetNewNationality());
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvNationality_DoubleClick(object sender, EventArgs e)
        {
            NationalityVO edited = focusedNationality();
            if (edited != null)
                beginEdit(_fdm.GetNationalityBy(edited.Id));
        }
    }
}
