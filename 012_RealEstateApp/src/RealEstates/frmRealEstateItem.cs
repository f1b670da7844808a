/*
 * Loads one real estate record into the edit panel, lets the user pick its six posting accounts,
 * and saves, deletes or pages through records from the toolbar. Load reads the caller's id and
 * parent, then beginEdit copies the record into the controls. endEdit copies typed values back and
 * must run before Persist. Account picks are written straight into _realEstate when chosen, not in
 * endEdit. _realEstate is the shared state every handler reads or replaces; setting it to null
 * before beginEdit yields a fresh record under _parent.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using FDM.RealEstate;
using WinControls;

namespace RealEstateApp.RealEstates
{
    /// <summary>
    /// Edits one real estate (main property, building, file ...). The caller hands the record to
    /// edit through AppHelper.Id; with Guid.Empty a new one is made under the parent in
    /// AppHelper.Obj (none when that is not a RealEstateVO).
    /// </summary>
    public partial class frmRealEstateItem : AppFormBase
    {
        RealEstateFDM _fdm = new RealEstateFDM();
        RealEstateVO _realEstate;
        RealEstateVO _parent;

        public frmRealEstateItem()
        {
            InitializeComponent();
        }

        private void frmRealEstateItem_Load(object sender, EventArgs e)
        {
            try
            {
                // The combos are bound to their enums before beginEdit sets SelectedValue, so the
                // values have items to match.
                cbNodeType.EnumDataSource = typeof(RealEstateVO.NodeTypes);
                cbKind.EnumDataSource = typeof(RealEstateVO.Kinds);
                tbParent.ReadOnly = true;
                _parent = AppHelper.Obj as RealEstateVO;
                if (AppHelper.Id != Guid.Empty)
                    _realEstate = _fdm.GetById(AppHelper.Id);
                // The id is used once: a later Add from the list must not reopen this record.
                AppHelper.Id = Guid.Empty;
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void beginEdit()
        {
            // A null record means a new one; _parent may be null here, and is passed on as it is.
            if (_realEstate == null)
                _realEstate = _fdm.GetNewRealEstate(_parent);
            tbCode.Text = _realEstate.Code;
            tbLocalName.Text = _realEstate.LocalName;
            tbEnglishName.Text = _realEstate.EnglishName;
            cbNodeType.SelectedValue = _realEstate.NodeType;
            cbKind.SelectedValue = _realEstate.Kind;
            tbNote.Text = _realEstate.Note;
            tbParent.Text = _realEstate.Parent?.Name;
            setAccountName();
        }

        /// <summary>
        /// The posting accounts a lease of the property's units takes (frmLeaseItem copies them
        /// when its unit is chosen).
        /// </summary>
        private void setAccountName()
        {
            stbPropertyOwner.Text = _realEstate.PropertyOwner?.Name;
            stbPropertyRevenue.Text = _realEstate.PropertyRevenue?.Name;
            stbUnearnedRevenue.Text = _realEstate.UnearnedRevenue?.Name;
            stbTenantInsurance.Text = _realEstate.TenantInsurance?.Name;
            stbManagementRevenue.Text = _realEstate.ManagementRevenue?.Name;
            stbOtherRevenue.Text = _realEstate.OtherRevenue?.Name;
        }

        private void stbAccount_SelectClick(object sender, EventArgs e)
        {
            // All six account buttons share this handler, and the sender decides which property
            // takes the pick. A null or non-account result leaves account null, which clears that
            // property.
            var account = ((WinButtonEdit)sender).ShowEntitySelect(frmServerSelect.Kinds.Accounts) as AccountVO;
            if (sender == stbPropertyOwner)
                _realEstate.PropertyOwner = account;
            else if (sender == stbPropertyRevenue)
                _realEstate.PropertyRevenue = account;
            else if (sender == stbUnearnedRevenue)
                _realEstate.UnearnedRevenue = account;
            else if (sender == stbTenantInsurance)
                _realEstate.TenantInsurance = account;
            else if (sender == stbManagementRevenue)
                _realEstate.ManagementRevenue = account;
            else if (sender == stbOtherRevenue)
                _realEstate.OtherRevenue = account;
            // Every name is redrawn, not just the changed one, so all boxes show what the record
            // now holds.
            setAccountName();
        }

        private void endEdit()
        {
            _realEstate.Code = tbCode.Text;
            _realEstate.LocalName = tbLocalName.Text;
            _realEstate.EnglishName = tbEnglishName.Text;
            // The type checks skip a combo with no enum value selected, so the record keeps its
            // old value instead of failing on the cast.
            if (cbNodeType.SelectedValue is RealEstateVO.NodeTypes)
                _realEstate.NodeType = (RealEstateVO.NodeTypes)cbNodeType.SelectedValue;
            if (cbKind.SelectedValue is RealEstateVO.Kinds)
                _realEstate.Kind = (RealEstateVO.Kinds)cbKind.SelectedValue;
            _realEstate.Note = tbNote.Text;
        }

        private void show(RealEstateVO realEstate)
        {
            // When a lookup returns null, the current record stays on screen unchanged.
            if (realEstate == null) return;
            _realEstate = realEstate;
            beginEdit();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnSave":
                        endEdit();
                        AppHelper.ShowMessage(this, _fdm.Persist(_realEstate));
                        break;
                    case "btnDelete":
                        // A record that was never saved has no id, so there is nothing to delete
                        // and no message is shown.
                        if (_realEstate.Id == Guid.Empty) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_realEstate));
                        // After a delete the form starts a new blank record under the same parent.
                        _realEstate = null;
                        beginEdit();
                        break;
                    case "btnRefresh":
                        // Refresh drops unsaved edits and starts a new record; it does not reload
                        // the current one.
                        _realEstate = null;
                        beginEdit();
                        break;
                    case "btnFirst":
                        show(_fdm.GetFirstRealEstate());
                        break;
                    case "btnLast":
                        show(_fdm.GetLastRealEstate());
                        break;
                    case "btnPrevious":
                        // Previous and Next step by Number, so a record with Number 5 asks for 4
                        // or 6.
                        show(_fdm.GetRealEstateByNumber(_realEstate.Number - 1));
                        break;
                    case "btnNext":
                        show(_fdm.GetRealEstateByNumber(_realEstate.Number + 1));
                        break;
                    case "btnPrint":
                        // Print only stores the current record in the inherited currentObj field.
                        currentObj = _realEstate;
                        break;
                    case "btnExit":
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from any toolbar action are caught and shown to the user, so the form
                // stays open.
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
