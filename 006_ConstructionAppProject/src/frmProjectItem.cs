/*
 * Edits one project record in a tabbed form. beginEdit gets a ProjectVO from the FDM, either by a
 * pending id or as a new record under the given parent, and copies its fields and contact details
 * into the controls. endEdit copies the control values back and persists the record. ShowProject
 * must store the id and parent before the form opens, so that Load's call to beginEdit picks them
 * up. The toolbar navigation buttons replace _project and call beginEdit again, which also
 * rebuilds the attachments control for the new record. The photo and parent handlers write
 * straight into the shared _project.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Construction;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using Data.VO.Commons;
using DevExpress.XtraEditors.Repository;

namespace ConstructionApp.Project
{
    public partial class frmProjectItem : AppFormBase
    {
        /// <summary>
        /// One FDM instance serves every lookup, save, delete and image conversion in the form.
        /// </summary>
        private FDM.Construction.ProjectFDM _fdm = new FDM.Construction.ProjectFDM();

        private ProjectVO _project;
        private ProjectVO _parent;
        private string msg = "";

        /// <summary>
        /// Pending id from ShowProject. beginEdit uses it once and then resets it to Guid.Empty, so
        /// later reloads keep the navigated project.
        /// </summary>
        private Guid _projectId = Guid.Empty;
        RepositoryItemPictureEdit _photoEditor = new RepositoryItemPictureEdit();

        public frmProjectItem()
        {
            InitializeComponent();
        }
        private void frmProjectItem_Load(object sender, EventArgs e)
        {
            try
            {
                // beginEdit has to run first, because tabsLoading reads _project.Id and _project
                // stays null until beginEdit fills it.
                beginEdit();
                tabsLoading();

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Switches the tab captions to Arabic in right-to-left mode, then builds an attachments
        /// control for the current project and keeps it in _links so that beginEdit can replace it.
        /// </summary>
        void tabsLoading()
        {
            if (AppHelper.RightToLeft)
            {
                tabGeneral.Caption = "عام";
                tabAccounts.Caption = "حسابات";
                tabLinks.Caption = "ملفات";
                tabLandlordInfo.Caption = "بيانات المالك";
                
            }

            // OwnerId is set only here, so showing another project means building a new control
            // rather than updating this one.
            ucLinks ulinks = new ucLinks();
            ulinks.OwnerId = _project.Id;
            ulinks.Dock = DockStyle.Fill;
            tabLinks.Controls.Add(ulinks);
            _links = ulinks;
        }
        /// <summary>
        /// Parent candidates loaded by beginEdit; stbParent1_EditValueChanged resolves the selected
        /// id against this list.
        /// </summary>
        IList<ProjectVO> projects;
        ucLinks _links;

        void beginEdit()
        {


            // The pending id is used only while no project object is held.
            if (_project == null && _projectId != Guid.Empty)
            {
                _project = _fdm.GetProjectById(_projectId);
                _projectId = Guid.Empty;
            }


            // When nothing was loaded, the FDM supplies a new project under _parent, which can be
            // null.
            if (_project == null)
            {
                _project = _fdm.GetNewProject(_parent);
            }
            // Only Project node types are offered as parents, with an empty filter string.
            projects = _fdm.GetProjects(ProjectVO.NodeTypes.Project, "");


            stbParent.DataSourceIList<ProjectVO>(projects);
            stbParent.EditValue = _project.Parent?.Id;

            this.tbLocalName.Text = _project.LocalName;
            this.tbEnglishName.Text = _project.EnglishName;
            this.tbNumber.Text = _project.Number.ToString();
            this.tbCode.Text = _project.Code;
            this.tbNote.Text = _project.Note;
            this.tbZone.Text = _project.PropertyZone;
            this.tbSector.Text = _project.PropertySector;
            this.tbPlotNumber.Text = _project.PlotNumber;
            this.tbEstateNumber.Text = _project.PropertyNumber.ToString();
            this.tbStreetName.Text = _project.StreetName;
            this.tbLandlord.Text = _project.Landlord;

            // Creates a missing Contact here so the contact boxes below and endEdit can read it
            // without null checks.
            if (_project.Contact == null)
                _project.Contact = new ContactVO();

                this.tbLandPhone.Text = _project.Contact.LandPhone;
                this.tbCellPhone.Text = _project.Contact.CellPhone;
                this.tbFax.Text = _project.Contact.Fax;
                this.tbEmail.Text = _project.Contact.Email;
                this.tbWebSite.Text = _project.Contact.WebSite;
                this.tbHomeAdrees.Text = _project.Contact.HomeAdrees;
                this.tbWorkAdrees.Text = _project.Contact.WorkAdrees;
                this.tbPostCode.Text = _project.Contact.PostCode;

            cbType.EnumDataSource = typeof(ProjectVO.NodeTypes);
            cbType.SelectedValue = _project.NodeType;


            // The node type can be chosen only while the project has an empty Id; a stored record
            // keeps its type.
            cbType.Enabled = _project.Id == Guid.Empty;
            // Setting EditValue can raise stbParent1_EditValueChanged; a null or empty id makes
            // that handler return without touching _project.Parent.
            stbParent.Text = _project.Parent?.Name;
            stbParent.EditValue = _project.Parent?.Id;

            if (_project.Photo != null)
            {
                // GDI+ needs the stream to stay open for the image's lifetime. Assigning Image
                // also raises pictureEdit1_ImageChanged, which writes the bytes back into
                // _project.Photo.
                var tempStream = new MemoryStream(_project.Photo);
                pictureEdit1.Image = Image.FromStream(tempStream);
            }
            else
            {
                // When there is no photo the previous image is cleared from the control and
                // disposed.
                var oldImage = pictureEdit1.Image;
                pictureEdit1.Image = null;
                oldImage?.Dispose();
            }

            // On the first load _links is still null and Load calls tabsLoading itself. On a
            // reload the old attachments control is removed and disposed, and a new one is built
            // for the current project id.
            if (_links != null)
            {
                tabLinks.Controls.Remove(_links);
                _links.Dispose();
                _links = null;
                tabsLoading();
            }
        }
        void endEdit()
        {

            try
            {
                // Captured before Persist so that only a record that was new when Save was pressed
                // closes the form; an existing record stays open.
                bool isNew = _project.Id == Guid.Empty;

                _project.NodeType = ((ProjectVO.NodeTypes)cbType.SelectedValue);

                this._project.LocalName = this.tbLocalName.Text;
                this._project.EnglishName = this.tbEnglishName.Text;
                // Convert.ToInt16 throws on empty or non-numeric text and on values outside
                // -32768..32767, such as "40000". The catch then shows the error, and Persist is
                // never reached.
                this._project.Number = Convert.ToInt16(this.tbNumber.Text);
                this._project.Code = this.tbCode.Text;
                this._project.Note = this.tbNote.Text;
                this._project.PropertyZone = this.tbZone.Text;
                this._project.PropertySector = this.tbSector.Text;
                this._project.PlotNumber = this.tbPlotNumber.Text;
                // int.Parse throws on an empty Property No box, with the same result as above.
                this._project.PropertyNumber = int.Parse(this.tbEstateNumber.Text);
                this._project.StreetName = this.tbStreetName.Text;
                this._project.Landlord = this.tbLandlord.Text;

                // The contact's names are copied from the project's names, not entered separately.
                this._project.Contact.EnglishName = this.tbEnglishName.Text;
                this._project.Contact.LocalName = this.tbLocalName.Text;
                this._project.Contact.LandPhone= this.tbLandPhone.Text;
                this._project.Contact.CellPhone= this.tbCellPhone.Text;
                this._project.Contact.Fax= this.tbFax.Text;
                this._project.Contact.Email= this.tbEmail.Text;
                this._project.Contact.WebSite= this.tbWebSite.Text;
                this._project.Contact.HomeAdrees= this.tbHomeAdrees.Text;
                this._project.Contact.WorkAdrees= this.tbWorkAdrees.Text;
                this._project.Contact.PostCode= this.tbPostCode.Text;

                msg = _fdm.Persist(_project);
                AppHelper.ShowMessage(this, msg);

                if (isNew) this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);

            }

        }


        /// <summary>
        /// Dispatches on the toolbar item's name. btnNext and btnPrevious step Number by one, so
        /// record 7 asks the FDM for 8 or 6, and every navigation ends in beginEdit.
        /// </summary>
        private void tsProjectItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit": this.Close(); break;
                case "btnSave": endEdit(); break;
                case "btnDelete":
                    // The form closes only after Delete returns; an exception shows the error and
                    // leaves the form open.
                    if (_project == null) return;
                    try
                    {
                        msg = _fdm.Delete(_project);
                        AppHelper.ShowMessage(this, msg);
                        this.Close();

                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;
                case "btnPrint":
                    // Print only hands the current project to currentObj; this handler does
                    // nothing else.
                    currentObj = _project;
                    break;
                case "btnFirst":
                    _project = _fdm.GetFirst();
                    beginEdit();
                    break;
                case "btnNext":
                    if (_project == null) return;
                    _project = _fdm.GetByNumber(_project.Number + 1);
                    beginEdit();
                    break;
                case "btnPrevious":
                    if (_project == null) return;
                    _project = _fdm.GetByNumber(_project.Number - 1);
                    beginEdit();
                    break;
                case "btnLast":
                    _project = _fdm.GetLast();
                    beginEdit();
                    break;
            }

        }


        private void pictureEdit1_ImageChanged(object sender, EventArgs e)
        {
            // Keeps _project.Photo in step with the control, including when beginEdit sets or
            // clears the image; a cleared image is passed to the converter as null.
            _project.Photo = _fdm.ConvertImageToArray(pictureEdit1.Image);

        }

        private void pictureEdit1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click loads an image only when no photo is stored yet.
            if (_project.Photo == null)
                pictureEdit1.LoadImage();
        }

        private void stbParent1_BeforePopup(object sender, EventArgs e)
        {

        }

        private void stbParent1_EditValueChanged(object sender, EventArgs e)
        {
            // A null or empty selection returns early and leaves the previous parent in place.
            // Otherwise EditValue is cast to Guid and looked up in projects, where SingleOrDefault
            // gives null for an unlisted id and throws if the id appears twice.
            if (stbParent.EditValue == null || ((Guid)stbParent.EditValue) == Guid.Empty) return;
            _project.Parent = projects.SingleOrDefault(o => o.Id == Guid.Parse(Convert.ToString(stbParent.EditValue)));
        }

        private void stbParent1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// Pass Guid.Empty as projectId together with a parent to create a new child project;
        /// OpenForm then shows the form, and Load reads both values.
        /// </summary>
        public void ShowProject(Guid projectId,ProjectVO parent)
        {
            _projectId = projectId;
            _parent = parent;
            OpenForm(this, true);
        }

        private void stbCostCenterMain_SelectClick(object sender, EventArgs e)
        {
        }
    }
}
