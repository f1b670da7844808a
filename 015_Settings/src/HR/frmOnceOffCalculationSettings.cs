/*
 * Edits one once-off calculation setting, which is loaded through the FDM object, bound to the
 * controls and written back on save. On load, beginEdit replaces the record passed to the
 * constructor with a new or freshly reloaded one, and the toolbar routes Save, Delete and Exit to
 * endEdit, deleteOnceOffCalculationSetting and Hide. The buttons around the equation box open
 * selection dialogs and append bracketed element names to the formula, and the equals button has
 * the FDM evaluate it into Amount. All handlers share the single _onceOffCalculationSetting field,
 * so each one sees the edits the others made.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Data.VO.HR.HRCommon;
using Data.VO.Accounts;
using AppServer.BaseForm;
using System.Diagnostics;
using AppServer.AppCode;
using AppServer.Commons;

namespace Settings.HR
{
    public partial class frmOnceOffCalculationSetting : Form
    {
        /// <summary>
        /// Holds the record being edited; the constructor overwrites this initial instance,
        /// possibly with null, which beginEdit reads as "create new".
        /// </summary>
        Data.VO.HR.HRCommon.OnceOffCalculationSettingVO _onceOffCalculationSetting = new Data.VO.HR.HRCommon.OnceOffCalculationSettingVO();
        FDM.HR.HRCommon.OnceOffCalculationSettingFDM _fdm = new FDM.HR.HRCommon.OnceOffCalculationSettingFDM();
       
        /// <summary>
        /// Pass null to start a new setting, or an existing one whose Id is used to reload it.
        /// </summary>
        public frmOnceOffCalculationSetting(Data.VO.HR.HRCommon.OnceOffCalculationSettingVO onceOffCalculationSetting)
        {
           
            InitializeComponent();
            _onceOffCalculationSetting = onceOffCalculationSetting;
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            }
        }


        /// <summary>
        /// Runs toolbar setup before binding; any failure is reported against the dashboard form
        /// rather than this one.
        /// </summary>
        private void frmOnceOffCalculationSetting_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripConfig();
                beginEdit();
              
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(AppHelper.GetDashBoardForm(),ex);
            }
        }

     

        #region Interface

        private void toolStripConfig()
        {
            tsAttendanceMachine.HideNavigation();

        }

        private void tsAttendanceMachine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    // Hides rather than closes, so the form instance and its edited record stay
                    // alive for the caller.
                    this.Hide();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    deleteOnceOffCalculationSetting();
                    break;
            }
        }

        /// <summary>
        /// Asks for confirmation first, then shows whatever message the FDM returns from the
        /// delete; the form keeps showing the deleted record afterwards.
        /// </summary>
        private void deleteOnceOffCalculationSetting()
        {
            try
            {

                if (AppHelper.ConfirmBeforeDeleted() == DialogResult.No)
                {
                    return;
                }
                AppHelper.ShowMessage(_fdm.Delete(_onceOffCalculationSetting));
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Only the Id of the record passed in is used, so unsaved changes on that object are
        /// dropped in favour of the stored copy.
        /// </summary>
        private void beginEdit()
        {


            if (_onceOffCalculationSetting == null)
            {
                _onceOffCalculationSetting = _fdm.GetNewOnceOffCalculationSetting();
            }
            else
            {
                _onceOffCalculationSetting = _fdm.GetOnceOffCalculationSetting(_onceOffCalculationSetting.Id);
            }
           

            tbNumber.Text = _onceOffCalculationSetting.Number.ToString();
            tbCode.Text = _onceOffCalculationSetting.Code;
            tbLocalName.Text = _onceOffCalculationSetting.LocalName;
            tbEnglishName.Text = _onceOffCalculationSetting.EnglishName;
            cbIsFixedAmount.Checked = _onceOffCalculationSetting.IsFixedAmount;
            tbAmount.Text = AppHelper.ConvertToString(_onceOffCalculationSetting.Amount);
         
           
            // The enum must be bound as the data source before EditValue is set, and the value is
            // given as an int so it matches the bound items.
            cbType.DataSourceEnum(typeof(Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types));
            cbType.EditValue = (int)_onceOffCalculationSetting.Type;

            tbMathEquation.Text  = _onceOffCalculationSetting.MathEquation;

            // The designer caps From Minute at 600 and To Minute at 1440.
            tbFromMinute.Value   = _onceOffCalculationSetting.FromMinute;
            tbToMinute.Value     = _onceOffCalculationSetting.ToMinute;

            // Shows the linked element's name, or an empty box when there is none.
            stbElement.Text = _onceOffCalculationSetting.Element?.Name;

        }

        private void endEdit()
        {


            _onceOffCalculationSetting.Number = tbNumber.Text.ToInt();
            _onceOffCalculationSetting.Code = tbCode.Text;
            _onceOffCalculationSetting.LocalName = tbLocalName.Text;
            _onceOffCalculationSetting.EnglishName = tbEnglishName.Text;
            _onceOffCalculationSetting.IsFixedAmount = cbIsFixedAmount.Checked;
            _onceOffCalculationSetting.Amount = tbAmount.Text.ToDecimal();

            // EditValue is unboxed straight to the enum, so a lookup that holds no selection makes
            // this cast throw.
            _onceOffCalculationSetting.Type = (Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types)cbType.EditValue;
            _onceOffCalculationSetting.MathEquation = tbMathEquation.Text;

            // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to the
            // even neighbour, for example 2.5 becomes 2.
            _onceOffCalculationSetting.FromMinute = Convert.ToInt32(tbFromMinute.Value);
            _onceOffCalculationSetting.ToMinute   = Convert.ToInt32(tbToMinute.Value);

            // Clearing the box is the only way to remove the element; otherwise the element chosen
            // through stbElement is kept.
            if (string.IsNullOrEmpty(stbElement.Text))
            {
                _onceOffCalculationSetting.Element = null;
            }

            string message = _fdm.Persist(_onceOffCalculationSetting);
            AppHelper.ShowMessage(this, message);
        }

        #endregion

        private void btnAllowance_Click(object sender, EventArgs e)
        {
            // The current type is copied into the record first so the selection dialog can be
            // filtered by it.
            _onceOffCalculationSetting.Type = (Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types)cbType.EditValue;

            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.ServerSelect, Data.VO.HR.HRDictionaryVO.EntityKinds.SalaryElementAllowance, Data.VO.Accounts.AccountVO.NodeTypes.Undefined, true, _onceOffCalculationSetting.Type);
            frm.ShowDialog();
            addElement(AppHelper.Obj);
        }

        private void btnDeduction_Click(object sender, EventArgs e)
        {
            _onceOffCalculationSetting.Type = (Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types)cbType.EditValue;
            // Unlike the allowance dialog, this one is given null instead of the current type.
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.ServerSelect, Data.VO.HR.HRDictionaryVO.EntityKinds.SalaryElementDeduction, Data.VO.Accounts.AccountVO.NodeTypes.Undefined, true, null);
            frm.ShowDialog();
            addElement(AppHelper.Obj);
        }

        /// <summary>
        /// Reads the shared AppHelper.Obj once the dialog has closed; when that value is null or
        /// not an HRDictionaryVO, the equation is left unchanged.
        /// </summary>
        private void addElement(object selected)
        {
            var element = AppHelper.Obj as Data.VO.HR.HRDictionaryVO;
            if (element != null)
            {
                var oEntity = element;
                if (oEntity != null)
                {
                    // Appends the name in brackets at the end, for example "A+" with EnglishName
                    // "Basic" becomes "A+[Basic]".
                    tbMathEquation.Text = tbMathEquation.Text.Insert(tbMathEquation.Text.Length, "[" + oEntity.EnglishName + "]");
                    tbMathEquation.Focus();
                    // Moves the caret to the end so the user can keep typing after the inserted
                    // name.
                    tbMathEquation.SelectionStart = tbMathEquation.Text.Length;
                    tbMathEquation.SelectionLength = 0;
                }
            }
        }

        private void btnEqual_Click(object sender, EventArgs e)
        {
            try
            {
                // The record must hold the current text before evaluation, because the FDM works
                // on the record and not on the control.
                _onceOffCalculationSetting.MathEquation = tbMathEquation.Text;

               // Passed by ref, so the FDM may replace the record itself; Amount is read back from
               // whatever object the field holds afterwards.
               _fdm.calcMathEquation(ref _onceOffCalculationSetting);

                tbAmount.Text = AppHelper.ConvertToString(_onceOffCalculationSetting.Amount);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a functions reference page in the default browser through the shell.
                string url = "https://github.com/bijington/expressive/wiki/Functions";
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                };
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open URL: " + ex.Message);
            }
        }

        private void stbElement_SelectClick(object sender, EventArgs e)
        {
            addElement();
        }

        /// <summary>
        /// Stores the chosen element straight on the record; if the picker returns something that
        /// is not an HRDictionaryVO, the element becomes null.
        /// </summary>
        private void addElement()
        {
            _onceOffCalculationSetting.Type = (Data.VO.HR.HRCommon.OnceOffCalculationSettingVO.Types)cbType.EditValue;

            // The record's EntityKind decides whether processed salary elements or ordinary salary
            // elements are offered.
            if (_onceOffCalculationSetting.EntityKind == OnceOffCalculationSettingVO.EntityKinds.ProcessedElement)
            {
                _onceOffCalculationSetting.Element = stbElement.ShowEntitySelect(frmServerSelect.Kinds.ServerSelect, Data.VO.HR.HRDictionaryVO.EntityKinds.ProcessedSalaryElement) as Data.VO.HR.HRDictionaryVO;
            }
            else
            {
                _onceOffCalculationSetting.Element = stbElement.ShowEntitySelect(frmServerSelect.Kinds.ServerSelect, Data.VO.HR.HRDictionaryVO.EntityKinds.SalaryElement) as Data.VO.HR.HRDictionaryVO;
            }
        }

        private void cbType_SelectionChanged(object sender, PopupSelectionChangedEventArgs e)
        {

        }
    }
}
