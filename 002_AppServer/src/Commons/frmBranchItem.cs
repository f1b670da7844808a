/*
 * Loads one branch record, shows its fields on the Info and VAT Info tabs, and on Save writes the
 * controls back and persists the record through BranchFDM. _branch is the shared state: BeginEdit
 * fills it, the picture and folder handlers write into it directly between load and save, and
 * endEdit copies every control into it before Persist. After a new branch is saved, _branch is
 * cleared and BeginEdit runs again; saving an existing branch closes the form instead. Delete
 * sends the current Id to the FDM and closes the form.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using DevExpress.XtraPrinting;
using FDM.Commons;
using System;
using System.IO;
using System.Windows.Forms;
using WinControls;
using static Data.VO.Commons.BranchVO;
using Data.VO.Commons;
using System.Web;
using System.Drawing;
using FDM;

namespace AppServer.Commons
{
    public partial class frmBranchItem : AppFormBase
    {
        /// <summary>
        /// The record being edited. Image bytes and the e-invoice path are written here as soon as
        /// the user picks them, so replacing this object before Save discards those choices.
        /// </summary>
        BranchVO _branch = new BranchVO();
        BranchFDM _fdm = new BranchFDM();

        DevExpress.XtraBars.Alerter.AlertControl alert = new DevExpress.XtraBars.Alerter.AlertControl();

        public frmBranchItem()
        {
            InitializeComponent();
        }

        private void frmBranchItem_Load(object sender, EventArgs e)
        {
            try
            {
                BeginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowMessage(ex.Message);
            }
        }

        private void BeginEdit()
        {
            try
            {
                    // A null from GetById falls back to GetNew. A non-empty Id marks an existing
                    // record, and then the type cannot be changed.
                    _branch = _fdm.GetById(AppHelper.Id) ?? _fdm.GetNew();
                    if (_branch.Id!=Guid.Empty)
                    {
                        cbType.Enabled = false;
                    }
                tbCode.Text = _branch.Code;
                tbEnglishName.Text = _branch.EnglishName;
                tbLocalName.Text = _branch.LocalName;
                tbNumber.Text = _branch.Number.ToString();
                // The enum items are loaded before SelectedValue is assigned, so the stored type
                // has an item to match.
                cbType.EnumDataSource = typeof(Data.VO.Commons.BranchVO.Types);
                cbType.SelectedValue = _branch.Type;

                cbHeaderFull.Checked = _branch.HeaderFull;

                // Creating an empty contact here lets the reads below run without a
                // NullReferenceException. The new contact stays on _branch and is saved with it.
                if (_branch.Contact == null)
                    _branch.Contact = new ContactVO();
                tbLandPhone.Text = _branch.Contact.LandPhone;
                tbCellPhone.Text = _branch.Contact.CellPhone;
                tbFax.Text = _branch.Contact.Fax;
                
                tbEmail.Text = _branch.Contact.Email;
                tbWebSite.Text = _branch.Contact.WebSite;
                tbHomeAdrees.Text = _branch.Contact.HomeAdrees;

                tbWorkAdrees.Text = _branch.Contact.WorkAdrees;
                tbPostCode.Text = _branch.Contact.PostCode;

                tbTaxAgent.Text = _branch.TaxAgent;
                tbTaxAgentNumber.Text = _branch.TaxAgentNumber;
                tbTaxNumber.Text = _branch.TaxNumber;

                tbUserName.Text = _branch.PharamcyUserName;
                tbPassword.Text = _branch.PharamcyPassword;
                tbGLN.Text = _branch.PharamcyGLN;
                cbAutoPost.Checked = _branch.PharamcyAutoPost;
                cbPharmacyIntegrationEnable.Checked = _branch.PharmacyIntegrationEnable;
                // The number is shown as text, and endEdit parses it back with ToInt.
                tbPharamcyCodeReadFrom.Text = Convert.ToString(_branch.PharamcyCodeReadFrom);

                if (_branch.ImageIco != null)
                {
                    // The stream is left open, which Image.FromStream requires for as long as the
                    // image is in use.
                    MemoryStream ms = new MemoryStream(_branch.ImageIco);
                    pictureEdit.Image = Image.FromStream(ms);
                }
                cbZatcaEnable.Checked = _branch.ZatcaEnable;
                tbCertificateContent.Text = _branch.CertificateContent;
                tbPrivateKey.Text = _branch.PrivateKey;
                tbZatcaLink.Text = _branch.ZatcaLink;
                tbBinarySecurityToken.Text = _branch.BinarySecurityToken;
                tbSecret.Text = _branch.Secret;
                btnEInvoicePath.Text = _branch.EInvoicePath;
                this.Text = _branch.Name;
            }
            catch (Exception ex)
            {
                // A failure part way through leaves the controls filled only up to the failing
                // step.
                AppHelper.ShowException(ex);
            }
        }

        private void endEdit()
        {
            try
            {
                    _branch.Code = tbCode.Text;
                    _branch.EnglishName = tbEnglishName.Text;
                    _branch.LocalName = tbLocalName.Text;
                    // tbNumber is disabled, so its text is whatever BeginEdit wrote.
                    // Convert.ToInt32 throws FormatException on empty or non-numeric text, which
                    // lands in the catch below before anything is persisted.
                    _branch.Number = Convert.ToInt32(tbNumber.Text);
                    // Unboxing a null SelectedValue throws, and that also ends in the catch
                    // without saving.
                    _branch.Type = (Types)cbType.SelectedValue;

                    _branch.HeaderFull = cbHeaderFull.Checked;
                    // The current user's in-memory company flag changes here, before Persist runs,
                    // so it is already updated even if saving fails later.
                    AppHelper.CurrentUser.Company.HeaderFull = cbHeaderFull.Checked;

                    if (_branch.Contact == null)
                        _branch.Contact = new ContactVO();

                    // The contact's names are kept the same as the branch's names.
                    _branch.Contact.EnglishName = tbEnglishName.Text;
                    _branch.Contact.LocalName = tbLocalName.Text;


                    _branch.Contact.LandPhone = tbLandPhone.Text;
                    _branch.Contact.CellPhone = tbCellPhone.Text;
                    _branch.Contact.Fax = tbFax.Text;
                    
                    _branch.Contact.Email = tbEmail.Text;
                    _branch.Contact.WebSite = tbWebSite.Text;
                    _branch.Contact.HomeAdrees = tbHomeAdrees.Text;

                    _branch.Contact.WorkAdrees = tbWorkAdrees.Text;
                    _branch.Contact.PostCode = tbPostCode.Text;

                    _branch.TaxAgent = tbTaxAgent.Text;
                    _branch.TaxAgentNumber = tbTaxAgentNumber.Text;
                    _branch.TaxNumber = tbTaxNumber.Text;
                    string result = "";
                    bool newBranch = false;
                    // This flag is taken before Persist, so the choice after saving depends on
                    // whether the Id was empty when Save was pressed.
                    if(_branch.Id == Guid.Empty)
                    {
                        newBranch = true;
                    }

                    _branch.PharamcyUserName = tbUserName.Text;
                    _branch.PharamcyPassword = tbPassword.Text;
                    _branch.PharamcyGLN= tbGLN.Text;
                    _branch.PharamcyAutoPost= cbAutoPost.Checked;
                _branch.PharmacyIntegrationEnable = cbPharmacyIntegrationEnable.Checked;
                _branch.PharamcyCodeReadFrom= tbPharamcyCodeReadFrom.Text.ToInt();
                _branch.ZatcaEnable = cbZatcaEnable.Checked;
                _branch.CertificateContent = tbCertificateContent.Text;
                _branch.PrivateKey = tbPrivateKey.Text;
                _branch.ZatcaLink = tbZatcaLink.Text;
                _branch.BinarySecurityToken = tbBinarySecurityToken.Text;
                _branch.Secret = tbSecret.Text;
                // An empty path is stored as null rather than as an empty string.
                if (string.IsNullOrEmpty(btnEInvoicePath.Text))
                {
                    _branch.EInvoicePath = null;
                }
                else _branch.EInvoicePath = btnEInvoicePath.Text;

                // Persist returns the message text that is shown to the user.
                result = _fdm.Persist(_branch);
                AppHelper.ShowMessage(this, result);
                    // For a Company-type branch, the current user's company icon is replaced with
                    // the saved image bytes.
                    if (_branch.Type == BranchVO.Types.Company)
                    {
                        AppHelper.CurrentUser.Company.ImageIco = _branch.ImageIco;
                    }
                    // For a new branch the form stays open and reloads via BeginEdit, which again
                    // looks up AppHelper.Id. For an existing branch the form closes.
                    if (newBranch)
                    {
                        #region
                        _branch = null;
                        BeginEdit();
                        #endregion
                    }
                    else
                    {
                        #region
                        Close();
                        #endregion

                    }

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsBranchItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The action is chosen by the Name of the clicked toolstrip item. btnPrint and any
            // unlisted names do nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close(); break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        if (_branch == null)
                            return;
                        // Delete returns a message. The form closes only when neither Delete nor
                        // ShowMessage throws.
                        string result = _fdm.Delete(_branch.Id);
                        AppHelper.ShowMessage(this, result);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    break;
                default:
                    break;
            }


        }

        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            // Opens the image picker. A successful load raises EditValueChanged, which stores the
            // image bytes on _branch.
            pictureEdit.LoadImage();


        }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            Image originalImage = pictureEdit.Image;

            try
            {
                // The image is converted to bytes and kept only on _branch. It reaches storage
                // only when Save calls Persist.
                _branch.ImageIco = _fdm.ImageToByteArray(pictureEdit.Image);
            }
            catch (Exception ex)
            {
                pictureEdit.Image = originalImage;
                AppHelper.ShowException(ex);
            }
        }

        private void btnEInvoicePath_SelectClick(object sender, EventArgs e)
        {
            // The using block disposes the dialog. If the user cancels, the current path is left
            // unchanged.
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    if (sender is WinButtonEdit)
                    {
                        // The path is written to both the text box and _branch. endEdit copies it
                        // from the text box again at save time.
                        btnEInvoicePath.Text = _branch.EInvoicePath = folderDialog.SelectedPath;
                    }
                }
        }
    }
}
