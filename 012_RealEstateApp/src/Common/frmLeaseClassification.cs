/*
 * Lets the user assign one classification template to a lease and save it. LeaseClassificationShow
 * must run first: it loads the lease and then opens the form, whose Load handler fills the lookup
 * and preselects the lease's current classification. Saving writes the choice back to the lease
 * and closes the form; an exception is shown and the form stays open.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Commons;
using Data.VO.RealEstate;
using DevExpress.XtraEditors;
using FDM.RealEstate;
using WinControls;
using System.Collections.Generic;

namespace RealEstateApp.Common
{
    public partial class frmLeaseClassification : AppFormBase
    {
        private readonly LeaseFDM _fdm = new LeaseFDM();
        private LeaseVO _lease = new LeaseVO();
        private IList<TemplateVO> _classificationList;

        public frmLeaseClassification()
        {
            InitializeComponent();
        }

        private void frmLeaseClassification_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        public void LeaseClassificationShow(Guid leaseId, bool isDialog = true)
        {
            // The lease is loaded before OpenForm so that beginEdit, which runs from the Load
            // event, sees this lease rather than the empty default one.
            _lease = _fdm.GetLeaseBy(leaseId);
            OpenForm(this, isDialog);
        }

        private void beginEdit()
        {
            _classificationList = _fdm.GetTemplateBy(TemplateVO.Kinds.Classification);
            cbClassification.DataSourceIList(_classificationList);

            if (_lease.Classification != null)
                cbClassification.EditValue = _lease.Classification.Id;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The lookup holds template ids, so the matching object from the loaded list is
                // stored; a cleared lookup removes the classification.
                if (cbClassification.EditValue != null)
                    _lease.Classification =
                        _classificationList.FirstOrDefault(o => o.Id == (Guid) cbClassification.EditValue);
                else
                    _lease.Classification = null;

                _fdm.LeaseUpdateClassification(_lease);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
    }
}
