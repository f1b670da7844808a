/*
 * Lets the user change a cheque's status and ledger classification. The cheque must be assigned to
 * the static VoucherCheque property before the form loads. Loading offers two statuses and the
 * accounts-ledger templates, with the cheque's current values preselected. Saving reloads the
 * cheque by Id, applies the chosen values, persists it and closes the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using AppServer.AppCode;
using Data.VO.Accounts;
using AppServer.BaseForm;
using System.Collections.Generic;
using FDM.Accounts;
using System.Linq;
using static Data.VO.Accounts.VoucherChequeVO;
using Data.VO.Commons;
using WinControls;
namespace AccountsProj.Accounts.cheques
{
    public partial class frmStatusChange : AppFormBase
    {
        private IList<TemplateVO> _classificationList;
        /// <summary>
        /// Static, so every instance of the form shares this value.
        /// </summary>
        private static VoucherChequeVO _voucherCheque;
        public static VoucherChequeVO VoucherCheque { get => _voucherCheque; set => _voucherCheque = value; }
        VoucherFDM _fdm = new VoucherFDM();     
        public frmStatusChange()
        {
            InitializeComponent();
        }
       
        private void frmStatusChange_Load(object sender, System.EventArgs e)
        {
            beginEdit();

        }
        void beginEdit()
        {
            cbchequeStatus.ItemsDataSource = EnumHelper.ToBindingList<VoucherChequeVO.ChequeStatuses>(ChequeStatuses.Cached, ChequeStatuses.Cleared);
            cbchequeStatus.SelectedValue = _voucherCheque.chequeStatus;
            _classificationList = _fdm.GetTemplateBy(TemplateVO.Kinds.AccountsLedger);
            cbClassification.DataSourceIList(_classificationList);
            if (_voucherCheque.Classification != null)
            {
                cbClassification.EditValue = _voucherCheque.Classification.Id;
            }
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            string result = "";
            try
            {

                // Reloads the stored cheque so that only the status and classification are
                // overwritten from the form.
                _voucherCheque = _fdm.GetChequeById(_voucherCheque.Id);
                _voucherCheque.chequeStatus = (ChequeStatuses)cbchequeStatus.SelectedValue;
                if (cbClassification.EditValue!=null) {
                     // The classification comes from the list loaded in beginEdit; if no Id
                     // matches, it becomes null.
                     _voucherCheque.Classification = _classificationList.FirstOrDefault(o => o.Id == (Guid)cbClassification.EditValue);
                }
                else{
                    _voucherCheque.Classification=null;
                }
                 result = _fdm.Persist(_voucherCheque);

                AppHelper.ShowMessage(this, result);
                this.Close();

            }
            catch (Exception ex)
            {
                // On failure the form stays open and the message is not shown.
                AppHelper.ShowException(this, ex);
            }


        }
    }
}
