/*
 * Lets the user create, edit, delete or print a store node: a store or an item, either a group or
 * a single entry. On load, the base form's currentObj is read as the parent for a new node, and
 * `beginEdit` either builds a new `StoreVO` through `StoreFDM` or uses currentObj as the node to
 * edit. It then copies the node's fields into the controls. Saving copies the controls back into
 * `_store` and persists it, then starts a fresh new node of the same kind. Parent and branch are
 * chosen in a selection dialog whose result is passed back through `AppHelper.Obj`.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.VO.Commons;
using Data.VO.Store;

namespace AccountsProj.Store
{
    public partial class frmStoreItem : AppFormBase
    {
        /// <summary>
        /// Parent group for a new node, taken from currentObj at load and kept for later saves on
        /// this form.
        /// </summary>
        StoreVO _parent;
        /// <summary>
        /// The node being edited; the control handlers and save all write into it.
        /// </summary>
        StoreVO _store = new StoreVO();
        FDM.Store.StoreFDM _fdm = new FDM.Store.StoreFDM();
        String msg = "";
        public frmStoreItem()
        {
            InitializeComponent();
        }

        private void frmStoreItem_Load(object sender, EventArgs e)
        {
            _parent = (StoreVO)currentObj;

            beginEdit();
        }
        void beginEdit()
        {
            if (_isNew)
            {
                // Both the title and the kind of the new node come from `frmStoreIndex._Kind`.
                this.Text = frmStoreIndex._Kind.ToString();
                _store = _fdm.GetNewStore(frmStoreIndex._Kind);
                    if (_parent != null)
                {
                    // Only a Group node can be a parent, so any other node type leaves the new
                    // node without a parent.
                    _store.Parent = _parent.Type == StoreVO.NodeTypes.Group ? _parent : null;
                }
            }
            else
            {
                // When editing, currentObj holds the node itself rather than its parent.
                _store = (StoreVO)currentObj;
                this.Text = _store.Name;
            }

            //Photo
            if (_store.Photo != null)
            {
               System.IO.MemoryStream ms = new System.IO.MemoryStream(_store.Photo);
                pictureEdit.Image = System.Drawing.Image.FromStream(ms);
            }

            // The type can only be changed while `Id` is still `Guid.Empty`, that is, before the
            // node is first saved.
            cbType.EnumDataSource = typeof(StoreVO.NodeTypes);
            cbType.SelectedValue = _store.Type;
            cbType.Enabled = _store.Id == Guid.Empty;
            tbCode.Text = _store.Code.ToString();
            tbLocalName.Text = _store.LocalName;
            tbEnglishName.Text = _store.EnglishName;
            stbParent.Text = _store.Parent != null ? _store.Parent.Name : "";
            stbBranch.Text = _store.Branch != null ? _store.Branch.Name : "";
            tbArgbColor.Color = System.Drawing.Color.FromArgb(_store.ArgbColor);

            tbNote.Text = _store.Note;
        }

        private void tsStore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                    // Asks for confirmation before deleting, then shows the message returned by
                    // `Delete` and closes the form.
                    if (_store == null) { return; }
                    if (DialogResult.No == MessageBox.Show("Are you sure to DELETE THIS item?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        return;
                    }
                    msg = _fdm.Delete(_store);
                    AppHelper.ShowMessage(this, msg);
                    Close();
                    break;

                case "btnPrint":
                    // Printing here only sets the report mode to the node's kind and puts the node
                    // in currentObj; no report is produced in this handler.
                    ReportMode = _store.Kind.ToString();
                    currentObj = _store;
                    break;
            }
        }
        async Task EndEdit()
        {
            try
            {
                 _store.Code = tbCode.Text;
                _store.LocalName = tbLocalName.Text;
                _store.EnglishName = tbEnglishName.Text;
                _store.Type = (StoreVO.NodeTypes)cbType.SelectedValue;
                _store.Note = tbNote.Text;
                _store.SaveItemGroupRoot=cbitemGroupRootSave.Checked;
                // Clearing a text box removes the parent or branch; any other text keeps the
                // object chosen earlier in the selection dialog.
                if (stbParent.Text == "") { _store.Parent = null; }
                 if (string.IsNullOrEmpty(stbBranch.Text))
                {
                    _store.Branch = null;
                }
                msg = await _fdm.Persist(_store);
                // After saving, the form switches to new mode and reloads, so the user continues
                // with a fresh node of the same kind under the same `_parent`.
                _isNew = true;
                beginEdit();
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception ex)
            {
                // An exception from reading the controls or from `Persist` is shown to the user,
                // and `_store` keeps the values already copied into it.
                AppHelper.ShowException(this, ex);
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // `AppHelper.Code` is set before the dialog opens, and the chosen object is read from
            // `AppHelper.Obj` after it closes.
            AppHelper.Code = stbParent.Text;
            frmServerSelect Frm = null;
            // Items take their parent from item groups; every other kind takes it from store
            // groups.
            if (frmStoreIndex._Kind == StoreVO.Kinds.Item)
            {
               Frm = new frmServerSelect(frmServerSelect.Kinds.itemGroup);
            }
            else
            {
               Frm = new frmServerSelect(frmServerSelect.Kinds.storeGroup);
            }
            Frm.ShowDialog();
            // If AppHelper.Obj is null or not a StoreVO, the current parent and the text box
            // stay as they are.
            StoreVO picked = AppHelper.Obj as StoreVO;
            if (picked == null) { return; }
            _store.Parent = picked;
            stbParent.Text = _store.Parent.Name;
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbBranch.Text;
            frmServerSelect Frm = new frmServerSelect(frmServerSelect.Kinds.Branch);
            Frm.ShowDialog();
            if (AppHelper.Obj == null) { return; }
            _store.Branch = AppHelper.Obj as BranchVO;
            stbBranch.Text = _store.Branch.Name;
        }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps `_store.Photo` as a byte array matching the image shown in the editor.
            _store.Photo = _fdm.ConvertImageToArray(pictureEdit.Image);
        }

        private void pictureEdit_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the image loader only while the node has no photo.
            if (_store.Photo == null) { pictureEdit.LoadImage(); }
        }

        private void tbArgbColor_ColorChanged(object sender, EventArgs e)
        {
            _store.ArgbColor = tbArgbColor.Color.ToArgb();
        }
    }
}
