/*
 * Edits one manufacturing stage. ShowForm stores the requested Id, Load fetches that stage or a
 * fresh one from ManufacturingStageFDM into _stage, and beginEdit copies its fields into the text
 * boxes. Toolbar clicks drive everything else. Before Persist, endEdit must copy the boxes back
 * into _stage; refresh reloads from the store and rewrites the boxes. Exceptions from loading or
 * from any toolbar action are caught and shown on the form, which stays open.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store.Manufacturing;
using FDM.Store.Manufacturing;

namespace AccountsProj.Store.Manufacturing
{
    /// <summary>
    /// One manufacturing stage; frmManufacturingStageList opens it as a dialog and reloads its
    /// grid after it closes.
    /// </summary>
    public partial class frmManufacturingStage : AppFormBase
    {
        ManufacturingStageFDM _fdm = new ManufacturingStageFDM();
        ManufacturingStageVO _stage;
        /// <summary>
        /// Guid.Empty, the default when ShowForm was not used, makes Load start a new stage.
        /// </summary>
        Guid _stageId;

        public frmManufacturingStage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the stage with the given Id as a dialog, or a new stage when the Id is empty.
        /// </summary>
        public void ShowForm(Guid manufacturingStageId)
        {
            _stageId = manufacturingStageId;
            OpenForm(this, true);
        }

        private void frmManufacturingStage_Load(object sender, EventArgs e)
        {
            try
            {
                tsStage.ShowNavigation = false;
                _stage = _stageId != Guid.Empty ? _fdm.GetManufacturingStageBy(_stageId) : _fdm.GetNew();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void beginEdit()
        {
            // The title shows Name, which the form does not edit; only Code and the two names are
            // written back on save.
            this.Text = _stage.Name;
            tbCode.Text = _stage.Code;
            tbLocalName.Text = _stage.LocalName;
            tbEnglishName.Text = _stage.EnglishName;
        }

        void endEdit()
        {
            _stage.Code = tbCode.Text;
            _stage.LocalName = tbLocalName.Text;
            _stage.EnglishName = tbEnglishName.Text;
        }

        private void tsStage_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        // Without this copy, Persist would store the values loaded into _stage and
                        // ignore whatever was typed.
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(_stage));
                        break;
                    case "btnDelete":
                        // An unsaved stage has no stored record, so delete does nothing and asks
                        // no confirmation.
                        if (_stage.Id == Guid.Empty) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_stage));
                        Close();
                        break;
                    case "btnRefresh":
                        // For an unsaved stage nothing is fetched, so the boxes are reset from the
                        // in-memory _stage, dropping any typing since the last save.
                        if (_stage.Id != Guid.Empty) _stage = _fdm.GetManufacturingStageBy(_stage.Id);
                        beginEdit();
                        break;
                    case "btnPrint":
                        AppFormBase.currentObj = _stage;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
