/*
 * Edits one menu record, either an existing one or a new child of a given parent, and saves or
 * deletes it through MenuFDM. On load, beginEdit chooses the mode from AppHelper.Id. A non-empty
 * Id loads that menu and locks its type; otherwise a new menu takes a MenuVO in currentObj as its
 * parent. The record's fields are then copied into the controls, and the selection boxes change
 * _menu directly or through their text. On save, EndEdit copies the text boxes, type and FormId
 * back into _menu before persisting, and picking an invoice property fills in the names and a
 * generated FormID in one step.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.IO;
using System.ComponentModel;
using System.Drawing;

using AppServer.AppCode;
using AppServer.Commons;
using AppServer.BaseForm;

using FDM;
using FDM.UserAccess;
using Data.VO.UserAccess;
using Data.VO.Store;

namespace AppMain.Admin
{
    public class frmMenuItem : AppServer.BaseForm.AppFormBase
    {

        #region properties

        /// <summary>
        /// The record being edited; it starts as a new MenuVO and is replaced by the loaded one in
        /// edit mode.
        /// </summary>
        MenuVO _menu = new MenuVO();
        MenuFDM _fdm = new MenuFDM();
        string msg = "";

        #endregion

        #region Win
        private System.ComponentModel.IContainer components;
        private WinControls.WinComboBox cbMenuType;
        private WinControls.WinTextBox tbNumber;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinToolStripItm tsMenuItem;
        private WinControls.WinSelectionTextbox stbImagePath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private WinControls.WinSelectionTextbox stbParent;
        private WinControls.WinSelectionTextbox stbFormId;
        private WinControls.WinSelectionTextbox stbProperty;
        #endregion

        public frmMenuItem()
        {
            #region win
            InitializeComponent();
            #endregion
        }

        private void frmMenuItem_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void beginEdit()
        {
            // Guid.Empty means no record was chosen for editing, so a new menu is built.
            if (AppHelper.Id != Guid.Empty)
            {
                _menu = _fdm.GetMenu(AppHelper.Id);

                // An existing menu's type cannot be changed on this form.
                cbMenuType.Enabled = false;
            }
            else
            {
                //Parent Node
                MenuVO menu = currentObj as MenuVO;
                // A child of a Group starts as a Page; under any other parent the new menu keeps
                // its default type.
                if (menu != null)
                {
                    //set menutype for new enqueued menu
                    if (menu.MenuType == MenuVO.MenuTypes.Group)
                        _menu.MenuType = MenuVO.MenuTypes.Page;

                    _menu.Parent = currentObj as MenuVO;
                }
            }

            // Number is shown, but the designer disables its box, so EndEdit writes the same value
            // back.
            tbNumber.Text = _menu.Number.ToString();
            tbLocalName.Text = _menu.LocalName;
            tbEnglishName.Text = _menu.EnglishName;

            cbMenuType.EnumDataSource = typeof(MenuVO.MenuTypes);
            cbMenuType.SelectedValue = _menu.MenuType;
            stbImagePath.Text = _menu.ImagePath != null ? _menu.ImagePath : "";
            stbParent.Text = _menu.Parent != null ? _menu.Parent.Name : "";
           
            stbFormId.Text =  _menu.FormID ;

            // A menu tied to a property form hides the FormId box, because its FormID comes from
            // the property selection.
            if (!string.IsNullOrEmpty(_menu.PropertyFormID))
                stbFormId.Visible = false;

            stbProperty.Text = _menu.Name;
        }

        private void EndEdit()
        {
            try
            {
                // Convert.ToInt32 throws on non-numeric text; the catch then reports it, so
                // nothing is persisted and the form stays open.
                _menu.Number = Convert.ToInt32(tbNumber.Text);
                _menu.LocalName = tbLocalName.Text;
                _menu.EnglishName = tbEnglishName.Text;

                _menu.MenuType = (MenuVO.MenuTypes)cbMenuType.SelectedValue;
                _menu.FormID = stbFormId.Text;
                // A cleared box clears ImagePath. Otherwise ImagePath keeps the value set by the
                // file dialog, since the box text is not copied here.
                if (stbImagePath.Text == "")
                    _menu.ImagePath = null;

                // Persist returns the message shown to the user, and the form closes only after it
                // succeeds.
                msg = _fdm.Persist(_menu);
                AppHelper.ShowMessage(this, msg);
                Close();
            }
            catch (Exception ex)
            {

                AppHelper.ShowException(this, ex);
            }
        }

        private void tsMenuItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                    // Deletes whatever _menu holds. On success it shows the message and closes; on
                    // an error it shows the error and stays open.
                    if (_menu == null)
                        return;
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
                case "btnPrint":
                    break;
                default:
                    break;
            }
        }

        private void stbImagePath_SelectClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // The chosen path goes to both the box and _menu.ImagePath, and EndEdit keeps it
            // unless the box is emptied.
            if (openFileDialog1.FileName!=null)
                stbImagePath.Text = _menu.ImagePath = openFileDialog1.FileName;
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect ui = null;
            // Reads the type currently selected in the combo: a Page opens the selector with
            // Form_MaintainGroupWithoutPage, and any other type opens it with Form_MaintainMenu.
            if ((MenuVO.MenuTypes)cbMenuType.SelectedValue == MenuVO.MenuTypes.Page)
                 ui = new frmServerSelect(frmServerSelect.Kinds.Form_MaintainGroupWithoutPage);
            else
                ui = new frmServerSelect(frmServerSelect.Kinds.Form_MaintainMenu);

            ui.ShowDialog();

            // The selector leaves its pick in AppHelper.Obj; anything that is not a MenuVO leaves
            // the parent unchanged.
            MenuVO parent = AppHelper.Obj as MenuVO;
            if (parent == null)
                return;
            _menu.Parent = parent;
            stbParent.Text = _menu.Parent.Name;
        }

        private void stbFormId_SelectClick(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            // Only the box text changes here; EndEdit copies it into FormID on save.
            if (openFileDialog1.FileName != null)
                stbFormId.Text = openFileDialog1.FileName;
        }

        private void stbProperty_SelectClick(object sender, EventArgs e)
        {
            var entity = stbProperty.ShowEntitySelect(frmServerSelect.Kinds.Form_InvoiceProperties);

            if (entity != null)
            {
                InvoicePropertiesVO invoiceProperty = entity as InvoicePropertiesVO;
                if (invoiceProperty != null)
                {
                    // Copies the property's document, id, icon and names into _menu.
                    _menu.PropertyFormID =  invoiceProperty.Document;
                    _menu.PropertyID = invoiceProperty.Id;

                    // FormID gets a fresh GUID string. It is also written to stbFormId below,
                    // because EndEdit overwrites FormID from that box.
                    _menu.FormID = Guid.NewGuid().ToString();

                    _menu.Photo = invoiceProperty.ImageIco;
                    // The names must also go into the text boxes, since EndEdit reads them from
                    // there and would otherwise overwrite these values.
                    _menu.LocalName = invoiceProperty.LocalName;
                    _menu.EnglishName = invoiceProperty.EnglishName;

                    stbProperty.Text = invoiceProperty.Name;

                    // Show the names copied from the property and the new FormID in the controls.
                    tbLocalName.Text = _menu.LocalName;
                    tbEnglishName.Text = _menu.EnglishName;
                    stbFormId.Text = _menu.FormID;
                    if (!string.IsNullOrEmpty(_menu.PropertyFormID))
                        stbFormId.Visible = false;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which the toolbar and text boxes were created with,
        /// then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: tbNumber starts disabled, and each selection box's SelectClick is wired
        /// to its handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.stbImagePath = new WinControls.WinSelectionTextbox();
            this.tsMenuItem = new WinControls.WinToolStripItm(this.components);
            this.cbMenuType = new WinControls.WinComboBox();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.tbLocalName = new WinControls.WinTextBox(this.components);
            this.tbEnglishName = new WinControls.WinTextBox(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.stbParent = new WinControls.WinSelectionTextbox();
            this.stbFormId = new WinControls.WinSelectionTextbox();
            this.stbProperty = new WinControls.WinSelectionTextbox();
            this.SuspendLayout();
            // 
            // stbImagePath
            // 
            this.stbImagePath.DecmailRound = 2;
            this.stbImagePath.Label = "Image Path";
            this.stbImagePath.LabelArabic = "الصورة";
            this.stbImagePath.Location = new System.Drawing.Point(94, 99);
            this.stbImagePath.Name = "stbImagePath";
            this.stbImagePath.Size = new System.Drawing.Size(165, 20);
            this.stbImagePath.TabIndex = 23;
            this.stbImagePath.SelectClick += new System.EventHandler(this.stbImagePath_SelectClick);
            // 
            // tsMenuItem
            // 
            this.tsMenuItem.Location = new System.Drawing.Point(0, 0);
            this.tsMenuItem.Name = "tsMenuItem";
            this.tsMenuItem.Size = new System.Drawing.Size(664, 38);
            this.tsMenuItem.TabIndex = 21;
            this.tsMenuItem.tb_KeyDown = null;
            this.tsMenuItem.Text = "winToolStripItm1";
            this.tsMenuItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsMenuItem_ItemClicked);
            // 
            // cbMenuType
            // 
            this.cbMenuType.ChekForItemExists = false;
            this.cbMenuType.FormattingEnabled = true;
            this.cbMenuType.Label = "Menu Type";
            this.cbMenuType.LabelArabic = "النوع";
            this.cbMenuType.Location = new System.Drawing.Point(375, 46);
            this.cbMenuType.Name = "cbMenuType";
            this.cbMenuType.ShowUnselectedItem = false;
            this.cbMenuType.Size = new System.Drawing.Size(165, 21);
            this.cbMenuType.TabIndex = 19;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.Enabled = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "الرقم";
            this.tbNumber.Location = new System.Drawing.Point(94, 46);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(165, 20);
            this.tbNumber.TabIndex = 16;
            // 
            // tbLocalName
            // 
            this.tbLocalName.DecmailRound = 2;
            this.tbLocalName.Label = "Local Name";
            this.tbLocalName.LabelArabic = "الاسم";
            this.tbLocalName.Location = new System.Drawing.Point(94, 72);
            this.tbLocalName.Name = "tbLocalName";
            this.tbLocalName.Size = new System.Drawing.Size(165, 20);
            this.tbLocalName.TabIndex = 17;
            // 
            // tbEnglishName
            // 
            this.tbEnglishName.DecmailRound = 2;
            this.tbEnglishName.Label = "English Name";
            this.tbEnglishName.LabelArabic = "الاسم الاجنبي";
            this.tbEnglishName.Location = new System.Drawing.Point(375, 72);
            this.tbEnglishName.Name = "tbEnglishName";
            this.tbEnglishName.Size = new System.Drawing.Size(165, 20);
            this.tbEnglishName.TabIndex = 18;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // stbParent
            // 
            this.stbParent.DecmailRound = 2;
            this.stbParent.Label = "Parent";
            this.stbParent.LabelArabic = "الاصل";
            this.stbParent.Location = new System.Drawing.Point(375, 99);
            this.stbParent.Name = "stbParent";
            this.stbParent.Size = new System.Drawing.Size(165, 20);
            this.stbParent.TabIndex = 23;
            this.stbParent.SelectClick += new System.EventHandler(this.stbParent_SelectClick);
            // 
            // stbFormId
            // 
            this.stbFormId.DecmailRound = 2;
            this.stbFormId.Label = "FormId";
            this.stbFormId.LabelArabic = "FormId";
            this.stbFormId.Location = new System.Drawing.Point(94, 125);
            this.stbFormId.Name = "stbFormId";
            this.stbFormId.Size = new System.Drawing.Size(165, 20);
            this.stbFormId.TabIndex = 23;
            this.stbFormId.SelectClick += new System.EventHandler(this.stbFormId_SelectClick);
            // 
            // stbProperty
            // 
            this.stbProperty.DecmailRound = 2;
            this.stbProperty.Label = "Property";
            this.stbProperty.LabelArabic = "خاصية";
            this.stbProperty.Location = new System.Drawing.Point(375, 125);
            this.stbProperty.Name = "stbProperty";
            this.stbProperty.Size = new System.Drawing.Size(165, 20);
            this.stbProperty.TabIndex = 23;
            this.stbProperty.SelectClick += new System.EventHandler(this.stbProperty_SelectClick);
            // 
            // frmMenuItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 153);
            this.Controls.Add(this.stbProperty);
            this.Controls.Add(this.stbParent);
            this.Controls.Add(this.stbFormId);
            this.Controls.Add(this.stbImagePath);
            this.Controls.Add(this.tsMenuItem);
            this.Controls.Add(this.cbMenuType);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbLocalName);
            this.Controls.Add(this.tbEnglishName);
            this.Name = "frmMenuItem";
            this.Text = "Menu Item";
            this.Load += new System.EventHandler(this.frmMenuItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
