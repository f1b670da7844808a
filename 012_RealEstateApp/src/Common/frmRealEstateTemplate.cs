/*
 * Edits a single real-estate template, either an existing one or a new one. On load it fetches the
 * template whose id is in the shared AppHelper.Id. If none is found, it asks for a new template of
 * the kind set in the static frmRealEstateTemplateIndex.kind, so the caller must set both before
 * opening the form. Field values are copied into the controls on load and copied back and
 * persisted on save; the toolbar can also delete the template or close the form.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.RealEstate;
using FDM.RealEstate;
using WinControls;


namespace RealEstateApp.Common
{
    public partial class frmRealEstateTemplate : AppFormBase
    {
        private RealEstateTemplateVO _template = new RealEstateTemplateVO();
        private readonly RealEstateTemplateFDM _fdm = new RealEstateTemplateFDM();

        public frmRealEstateTemplate()
        {
            InitializeComponent();
        }

        private void frmRealEstateTemplate_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void beginEdit()
        {
            // An id with no stored template leads to a new template of the current kind instead.
            _template = _fdm.GetById(AppHelper.Id);
            if (_template == null)
            {
                _template = new RealEstateTemplateVO();
                _template = _fdm.GetNew(frmRealEstateTemplateIndex.kind);
            }

            tbCode.Text = _template.Code;
            tbEnglishName.Text = _template.EnglishName;
            tbLocalName.Text = _template.LocalName;
            // Number is shown as text in a read-only box and parsed back with Convert.ToInt32 when
            // saving.
            tbNumber.Text = _template.Number.ToString();

            cbTaxKind.EnumDataSource = typeof(RealEstateTemplateVO.TaxKinds);
            cbTaxKind.SelectedValue = _template.TaxKind;

            Text = _template.Kind + " : " + _template.Name;
            tbLocalName.Focus();
        }

        private void tsTemplate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    return;
                case "btnSave":
                    EndEdit();
                    break;
                case "btnDelete":
                    if (_template == null) return;
                    // Whatever message Delete returns is shown, and then the form closes.
                    AppHelper.ShowMessage(this, _fdm.Delete(_template.Id));
                    Close();
                    break;
                case "btnPrint":
                    break;
            }

        }

        private void EndEdit()
        {
            try
            {
                _template.Code = tbCode.Text;
                _template.EnglishName = tbEnglishName.Text;
                _template.LocalName = tbLocalName.Text;
                // If the text is not numeric, this throws, the catch below reports it, and the
                // form stays open.
                _template.Number = Convert.ToInt32(tbNumber.Text);
                // The combo is bound to the TaxKinds enum, and a null selection gives a null
                // TaxKind.
                _template.TaxKind = (RealEstateTemplateVO.TaxKinds?) cbTaxKind.SelectedValue;
                string msg = _fdm.Persist(_template);

                AppHelper.ShowMessage(this, msg);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }

        }
    }
}
