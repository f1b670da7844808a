/*
 * Loads one cost center into the form's fields, either by id or as a new record, and writes the
 * fields back on save. fillLookups runs first on Load. It fills the type combo with the NodeTypes
 * values in enum order and fills the parent lookup with Main centers. Load then takes the id from
 * currentObj or AppHelper.Id and passes it to beginEdit, which reads the record through
 * CostCenterDAO or starts a new one. Save and delete both close the form when they finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// A cost center: code, names, its parent and whether it groups others (Main) or takes
    /// postings (Sub). Opened with the cost center's id in AppHelper.Id (the user tracker does), or
    /// for a new cost center.
    /// </summary>
    public partial class frmCostCenterItem : AppFormBase
    {
        #region Fields

        private readonly CostCenterFDM _fdm = new CostCenterFDM();
        /// <summary>
        /// If this is already set when the form loads, Load only shows it and skips the id lookup.
        /// </summary>
        private CostCenterVO _entity;

        #endregion

        #region Constructor

        public frmCostCenterItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void fillLookups()
        {
            // Each combo index matches the value's position in Enum.GetValues. showEntity and save
            // both depend on this to convert between the combo and Type.
            foreach (object value in Enum.GetValues(typeof(CostCenterVO.NodeTypes)))
            {
                cmbType.Properties.Items.Add(value.ToString());
            }
            // Loaded once, on Load. btnRefresh does not reload this list.
            lkpParent.Properties.DataSource = _fdm.GetBy("", CostCenterVO.ObjectKinds.None).Where(o => o.Type == CostCenterVO.NodeTypes.Main).ToList();
            lkpParent.Properties.DisplayMember = "Name";
            lkpParent.Properties.ValueMember = "Id";
        }

        private void beginEdit(Guid id)
        {
            // Guid.Empty skips the DAO. If the DAO returns null, the code also falls back to a new
            // record.
            _entity = id == Guid.Empty ? null : new CostCenterDAO().GetEntityById<CostCenterVO>(id);
            if (_entity == null)
            {
                _entity = _fdm.GetNew(null, CostCenterVO.ObjectKinds.Normal);
            }
            showEntity();
        }

        private void showEntity()
        {
            txtCode.Text = _entity.Code;
            txtName.Text = _entity.LocalName;
            txtEnglishName.Text = _entity.EnglishName;
            // If Type is the second enum value, the index is 1. A Type not found gives -1, which
            // leaves the combo with no selection.
            cmbType.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(CostCenterVO.NodeTypes)), _entity.Type);
            lkpParent.EditValue = _entity.Parent?.Id;
            txtManager.Text = _entity.Manager;
            txtApproximateCost.Text = _entity.ApproximateCost.ToString();
            txtNote.Text = _entity.Note;
        }

        private void save()
        {
            _entity.Code = txtCode.Text;
            _entity.LocalName = txtName.Text;
            _entity.EnglishName = txtEnglishName.Text;
            // With no selection, the record keeps its current Type.
            if (cmbType.SelectedIndex >= 0)
            {
                _entity.Type = (CostCenterVO.NodeTypes)Enum.GetValues(typeof(CostCenterVO.NodeTypes)).GetValue(cmbType.SelectedIndex);
            }
            _entity.Parent = lkpParent.GetSelectedDataRow() as CostCenterVO;
            _entity.Manager = txtManager.Text;
            decimal txtApproximateCostValue;
            // If the text does not parse, such as "abc", TryParse sets the value to 0, and that 0
            // is stored.
            decimal.TryParse(txtApproximateCost.Text, out txtApproximateCostValue);
            _entity.ApproximateCost = txtApproximateCostValue;
            _entity.Note = txtNote.Text;
            AppHelper.ShowMessage(this, _fdm.Persist(_entity));
            // The form closes after Persist, whatever message Persist returned.
            Close();
        }

        private void delete()
        {
            // A record that has never been saved (its Id is Guid.Empty) is never deleted. The
            // method also returns when the dialog helper returns true.
            if (_entity.Id == Guid.Empty || AppHelper.GetResultDialogResultDelete(_entity.Name))
            {
                return;
            }
            AppHelper.ShowMessage(this, _fdm.Delete(_entity));
            Close();
        }

        #endregion

        #region EventHandlers

        private void frmCostCenterItem_Load(object sender, EventArgs e)
        {
            try
            {
                fillLookups();
                if (_entity == null)
                {
                    // The index passes the record to edit through currentObj (ShowFormDialog) or
                    // AppHelper.Id; both are cleared so that the next add starts a new record.
                    Guid id = currentObj is Guid ? (Guid)currentObj : AppHelper.Id;
                    currentObj = null;
                    AppHelper.Id = Guid.Empty;
                    beginEdit(id);
                }
                else
                {
                    showEntity();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        save();
                        break;
                    case "btnDelete":
                        delete();
                        break;
                    case "btnRefresh":
                        // Reloads from the store by Id and discards any unsaved edits. For a new
                        // record with an empty Id, this starts a fresh new record.
                        beginEdit(_entity.Id);
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        // Hands the record to currentObj for printing.
                        currentObj = _entity;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
