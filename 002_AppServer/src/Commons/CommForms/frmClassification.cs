/*
 * Opens a classification record for viewing, creating or editing, and writes it back through the
 * ClassificationFDM object. A caller sets the record id, type and optional parent with ShowForm,
 * and the Load event then runs beginEdit, which fetches the record and fills the controls.
 * _classification is the single record that beginEdit fills, stbParent_SelectClick assigns a
 * parent to, and EndEdit or the toolbar's delete sends back. Saving copies each control back onto
 * that record, persists it, shows the returned message and closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Data.VO.Commons;
using DevExpress.XtraEditors;
using static Data.VO.Commons.ClassificationVO;
using static Data.VO.Accounts.AccountVO;
using Data;
using AppServer.BaseForm;

namespace AppServer.Commons.CommForms
{
    public partial class frmClassification : AppFormBase
    {
        /// <summary>
        /// Optional parent handed in by ShowForm; it is read only when a new record is created.
        /// </summary>
        private Data.VO.Commons.ClassificationVO _parent;
        public frmClassification()
        {
            InitializeComponent();
        }
        // define variables
        Data.VO.Commons.ClassificationVO _classification = new Data.VO.Commons.ClassificationVO();
        FDM.Commons.ClassificationFDM _fdm = new FDM.Commons.ClassificationFDM();
        string msg = "";
        /// <summary>
        /// Guid.Empty marks a new record; ShowForm replaces it with the id of a passed
        /// classification, so beginEdit loads that record instead.
        /// </summary>
        Guid _classificationId = Guid.Empty;
        Data.VO.Commons.ClassificationVO.ClassificationTypes _classificationType;
        #region "Buttons Events"
        /// <summary>
        /// btnSave starts EndEdit without awaiting it, so EndEdit catches and reports its own
        /// errors.
        /// </summary>
        private async void tsClassification_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    // Returns before the confirmation prompt when there is no record to delete.
                    if (_classification == null) return;
                    if (System.Windows.Forms.DialogResult.No == System.Windows.Forms.MessageBox.Show("Are you sure to DELETE THIS item?", "Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning)) return;
                    msg = _fdm.Delete(_classification);
                    this.Close();
                    break;
                case "btnPrint":
                    currentObj = _classification;
                    break;
                default:
                    break;
            }
        }
        private void frmClassification_Load(object sender, EventArgs e)
        {
            try
            {
                // Loading errors are shown to the user instead of escaping the Load event.
                beginEdit();
            }
            catch (Exception ex)
            {
                AppCode.AppHelper.ShowException(this, ex);
            }
        }
        private void beginEdit()
        {
            // Loading data from Controller //
            if (this._classificationId == Guid.Empty)
            {
                // A new record has no name yet, so the window title shows the classification
                // type's enum name.
                this.Text = _classificationType.ToString();
                _classification = _fdm.GetNew(_classificationType);
                 if (this._parent != null)
                {
                    // The passed parent is kept only when it is a Main node; for example, a parent
                    // whose NodeType is not Main leaves Parent null.
                    _classification.Parent = _parent.NodeType == Data.VO.Accounts.AccountVO.NodeTypes.Main ? _parent : null;
                }
            }
            else
            {
                _classification = _fdm.GetClassificationBy(this._classificationId);
                this.Text = _classification.Name;
            }
            // Node type choices come straight from the NodeTypes enum.
            cbType.DataSourceEnum(typeof(Data.VO.Accounts.AccountVO.NodeTypes));
            cbType.EditValue = _classification.NodeType;
            // A record with a non-empty Id already exists, so its node type is locked.
            if (_classification.Id != System.Guid.Empty)
            {
                cbType.Enabled = false;
            }

            tbCode.Text = _classification.Code;
            tbLocalName.Text = _classification.LocalName;
            tbEnglishName.Text = _classification.EnglishName;
            tbDiscount.Text = _classification.Discount;
            // stbParent keeps its empty text when there is no parent.
            if (_classification.Parent != null)
                this.stbParent.Text = _classification.Parent.Name;

            tbNote.Text = _classification.Note;
            // The discount box and its help button are hidden by the designer and shown only for
            // Customer and Supplier classifications.
            if (_classification.ClassificationType == ClassificationTypes.Customer || _classification.ClassificationType == ClassificationTypes.Supplier)
            {
                tbDiscount.Visible = true;
                btnHelp.Visible = true;
            }
        }
        private async System.Threading.Tasks.Task EndEdit()
        {
            try
            {
                _classification.Code = tbCode.Text;
                _classification.LocalName = tbLocalName.Text;
                _classification.EnglishName = tbEnglishName.Text;

                // An empty lookup would make this cast throw; the catch reports it and the form
                // stays open.
                _classification.NodeType = (Data.VO.Accounts.AccountVO.NodeTypes)cbType.EditValue;
                _classification.Note = tbNote.Text;
                _classification.Discount = tbDiscount.Text;
                // Clearing the parent box is how a parent is removed; otherwise Parent keeps the
                // loaded value or the one picked in stbParent_SelectClick.
                if (stbParent.Text == "")
                {
                    _classification.Parent = null;
                }
                // The form closes only after Persist returns; on an exception the entered values
                // stay on screen.
                this.msg = await _fdm.Persist(_classification);
                //-show success message-//
                AppCode.AppHelper.ShowMessage(this, msg);
                this.Close();
            }
            catch (System.Exception ex)
            {
                AppCode.AppHelper.ShowException(this, ex);
            }
        }
        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // Each classification type opens a picker limited to Main nodes of that type, matching
            // the rule in beginEdit; any other type leaves Parent unchanged.
            switch (_classificationType)
            {
                case ClassificationTypes.Customer:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_Customer_Main) as ClassificationVO;
                    break;
                case ClassificationTypes.Representative:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_Representative_Main) as ClassificationVO;
                    break;
                case ClassificationTypes.Supplier:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_Supplier_Main) as ClassificationVO;
                    break;
                case ClassificationTypes.Employees:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_Employees_Main) as ClassificationVO;
                    break;
                case ClassificationTypes.LeaseUnit:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_LeaseUnit_Main) as ClassificationVO;
                    break;
                case ClassificationTypes.UnitFeature:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_UnitFeature_Main) as ClassificationVO;
                    break;
                case ClassificationTypes.Brand:
                    _classification.Parent = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Classification_Brand_Main) as ClassificationVO;
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region "Methods"
        /// <summary>
        /// Entry point for callers: pass null as classification to create a new record of
        /// classificationType.
        /// </summary>
        public void ShowForm(Data.VO.Commons.ClassificationVO classification, ClassificationVO.ClassificationTypes classificationType,  Data.VO.Commons.ClassificationVO parent = null)
        {
            // These fields are set before OpenForm so that beginEdit finds them when the form
            // loads.
            _classificationType = classificationType;
            if (classification != null) _classificationId = classification.Id;
            _parent = parent;
            OpenForm(this);
        }
        #endregion
    }
}
