/*
 * Edits one menu entry (MenuVO) in a dialog and saves or deletes it through a MenuFDM instance. A
 * caller prepares the state with ShowForm, which opens the form. The Load handler then runs
 * beginEdit, which fetches an existing entry or prepares a new one and copies its values into the
 * controls. The select buttons write their choices straight into _menu, while the toolbar's save
 * runs EndEdit to copy the boxes back and persist them. beginEdit can run again after a property
 * is picked, so it guards against reloading the entry.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using DevExpress.XtraEditors;
using Data;
using Data.VO.Commons;
using Data.VO.UserAccess;
using FDM.UserAccess;
using System;
using System.Windows.Forms;
using WinControls;

namespace AppServer.DashBoard
{
    public partial class frmMenuItem : AppFormBase
    {
        #region constractor

        public frmMenuItem()
        {
            InitializeComponent();
        }

        #endregion constractor

        #region private member

        /// <summary>
        /// The entry being edited; a fresh MenuVO stands for a new entry until beginEdit swaps in a
        /// loaded one.
        /// </summary>
        private MenuVO _menu = new MenuVO();
        private ReportVO _report;
        private MenuVO _parent;
        private MenuFDM _fdm = new MenuFDM();
        /// <summary>
        /// Holds the result text from the last Persist or Delete call, which is shown to the user.
        /// </summary>
        private string msg = "";
        private Guid _menuId = Guid.Empty;
        /// <summary>
        /// Set once the entry has been fetched, so later beginEdit calls keep the fields already
        /// changed on the form.
        /// </summary>
        private bool _menuLoaded = false;

        #endregion private member

        #region events handler

        private void frmMenuItem_Load(object sender, EventArgs e)
        {
            try
            {
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #endregion events handler

        #region private function

        private void beginEdit()
        {
            // A non-empty id means an existing entry, and its type is locked here.
            if (_menuId != Guid.Empty)
            {
                if (!_menuLoaded)
                {
                    _menu = _fdm.GetMenu(_menuId);
                    _menuLoaded = true;
                }
                cbMenuType.Enabled = false;
            }
            else if (_parent != null)
            {
                // A child of a page must be a group: a parent of type MenuPage makes the new entry
                // a MenuGroup, while other parents leave the type as it is.
                if (_parent.MenuType == MenuVO.MenuTypes.MenuPage)
                    _menu.MenuType = MenuVO.MenuTypes.MenuGroup;

                _menu.Parent = _parent;
            }

            tbNumber.Text = _menu.Number.ToString();
            // A report-based entry takes its names from the report and gets a new random FormID on
            // each call; the form id and property boxes are locked so those values can't be
            // replaced.
            if (_report != null)
            {
                _menu.LocalName = _report.LocalName;
                _menu.EnglishName = _report.EnglishName;
                _menu.FormID = string.Format("{0}", Guid.NewGuid());
                    
                _menu.ReportId = _report.Id;
                _menu.Report = _report;

                stbFormId.Enabled = false;
                stbProperty.Enabled = false;
            }
            tbLocalName.Text = _menu.LocalName;
            tbEnglishName.Text = _menu.EnglishName;
            cbMenuType.EnumDataSource = typeof(MenuVO.MenuTypes);
            cbMenuType.SelectedValue = _menu.MenuType;
            stbImagePath.Text = _menu.ImagePath != null ? _menu.ImagePath : "";
            stbParent.Text = _menu.Parent != null ? _menu.Parent.Name : "";
            stbFormId.Text = _menu.FormID;

            // Entries bound to a property hide the form id box.
            if (!string.IsNullOrEmpty(_menu.PropertyFormID))
            {
                stbFormId.Visible = false;
            }


            stbProperty.Text = this._menu.Name;
        }

        private void EndEdit()
        {
            try
            {
                // Text that is not an integer throws here; the catch shows the error and the form
                // stays open.
                _menu.Number = Convert.ToInt32(tbNumber.Text);
                _menu.LocalName = tbLocalName.Text;
                _menu.EnglishName = tbEnglishName.Text;
                _menu.MenuType =(MenuVO.MenuTypes) cbMenuType.SelectedValue;
                _menu.FormID = stbFormId.Text;
                // An empty image box clears the path; otherwise ImagePath keeps the value set by
                // the image picker.
                if (stbImagePath.Text == "")
                {
                    _menu.ImagePath = null;
                }
                if (_report != null)
                {
                    _menu.Report = _report;
                }
                // Close runs only after Persist returns; on any exception the form stays open with
                // its edits.
                msg = _fdm.Persist(_menu);
                AppHelper.ShowMessage(this, msg);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion private function


        private void tsMenuItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;

                case "btnSave":
                    EndEdit();
                    break;

                case "btnDelete":

                    // Returns without deleting when no entry is held.
                    if (_menu == null) return;

                    try
                    {
                        msg = _fdm.Delete(_menu);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                // Print has no action.
                case "btnPrint":
                    break;
            }
        }

        private void stbImagePath_SelectClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != null)
            {
                // The chained assignment puts the chosen file in both the box and the entry.
                stbImagePath.Text = _menu.ImagePath = openFileDialog1.FileName;
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {

            // A group is offered pages as parents and other types are offered groups, matching the
            // rule in beginEdit; any result that is not a MenuVO leaves Parent null.
            if((MenuVO.MenuTypes)cbMenuType.SelectedValue == MenuVO.MenuTypes.MenuGroup)
            {
                _menu.Parent = ((sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.MenuPage)) as MenuVO;
            }
            else
            {
                _menu.Parent = ((sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.MenuGroup)) as MenuVO;
            }
            
            
        }

        private void stbFormId_SelectClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK && openFileDialog1.FileName != null)
            {
                // The path reaches _menu.FormID only when EndEdit copies the box on save.
                stbFormId.Text = openFileDialog1.FileName;
            }
        }

        public void ShowForm(Guid menuId, MenuVO parent = null, string formID = "",ReportVO report = null)
        {
            // These fields are set before OpenForm because beginEdit reads them on Load; for an
            // existing entry, the formID given here is lost when _menu is replaced by the loaded
            // one.
            _menuId = menuId;
            _menu.FormID = formID;
            _report = report;
            _parent = parent; 
            OpenForm(this, true);
        }

        private void stbProperty_SelectClick(object sender, EventArgs e)
        {
            var winControl = (sender as WinButtonEdit);
            // Only an InvoicePropertiesVO result is used; null and other results leave the entry
            // unchanged.
            var property = winControl.ShowEntitySelect(frmServerSelect.Kinds.ListProperties);
            if (property!= null)
            {
                var invoiceProperty = property as Data.VO.Store.InvoicePropertiesVO;
                if (invoiceProperty != null)
                {

                    _menu.PropertyFormID = invoiceProperty.Document;
                    _menu.PropertyID = invoiceProperty.Id;
                    // Each pick gives a new random FormID, while PropertyFormID takes the
                    // property's document.
                    _menu.FormID = Guid.NewGuid().ToString();
                    _menu.Photo = invoiceProperty.ImageIco;
                    _menu.LocalName = invoiceProperty.LocalName;
                    _menu.EnglishName = invoiceProperty.EnglishName;
                    // Shows the new values and hides the form id box. An entry already loaded from
                    // _fdm is kept as it is.
                    beginEdit();
                }
            }
        }
    }
}
