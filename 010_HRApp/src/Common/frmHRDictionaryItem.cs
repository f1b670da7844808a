/*
 * Edits one HR dictionary entry. On load, the form takes its title from the static EntityKind,
 * shows the parent picker only for tree children, and fills its fields from a new or fetched
 * HRDictionaryVO. The toolbar does the rest: Save copies the text fields back and persists them
 * through HRDictionaryFDM, Delete removes a stored entry, and both close the form only on success.
 * The parent and account pickers write straight to the entry, so their texts are never read back.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.DAO.Commons;
using Data.VO.HR;
using FDM.HR;

namespace HRApp.Common
{
    /// <summary>
    /// One HR dictionary entry. frmHRDictionaryList and frmHRDictionaryTree set EntityKind and
    /// IsTreeViewChild before it opens. AppHelper.Id names the entry to edit; an empty Id, or a
    /// new record asked for by the tree (currentObj holds the parent), starts a new entry.
    /// </summary>
    public partial class frmHRDictionary : AppFormBase
    {
        #region Properties
        /// <summary>
        /// Static, so the value a caller sets before opening is seen by this instance and stays for
        /// every later instance until it is changed again.
        /// </summary>
        public static HRDictionaryVO.EntityKinds EntityKind { get; set; }
        public static bool IsTreeViewChild { get; set; }

        /// <summary>
        /// The entry being edited; beginEdit always assigns it, so the toolbar and picker handlers
        /// rely on Load having run first.
        /// </summary>
        HRDictionaryVO _dictionary;
        HRDictionaryFDM _fdm = new HRDictionaryFDM();
        #endregion

        public frmHRDictionary()
        {
            InitializeComponent();
        }

        private void frmHRDictionary_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = DataHelper.GetDescriptionResource(EntityKind);
                stbParent.Visible = IsTreeViewChild;
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        void beginEdit()
        {
            // _isNew and currentObj belong to the base form; either a new request or an empty Id
            // takes the new-entry path.
            if (_isNew || AppHelper.Id == Guid.Empty)
            {
                _dictionary = _fdm.getNewHRDictionary(EntityKind);
                // The as cast leaves Parent null when currentObj is not an HRDictionaryVO.
                if (IsTreeViewChild)
                    _dictionary.Parent = currentObj as HRDictionaryVO;
            }
            else
            {
                _dictionary = _fdm.GetBy(AppHelper.Id);
            }
            // The Id is taken once; the next dialog starts from an empty Id.
            AppHelper.Id = Guid.Empty;

            tbCode.Text = _dictionary.Code;
            // endEdit parses this text back with Convert.ToInt32, so empty or non-numeric text
            // throws there and the form stays open.
            tbNumber.Text = _dictionary.Number.ToString();
            tbLocalName.Text = _dictionary.LocalName;
            tbEnglishName.Text = _dictionary.EnglishName;
            tbNote.Text = _dictionary.Note;
            // With no parent or account the box text is set to null.
            stbParent.Text = _dictionary.Parent?.Name;
            stbAccount.Text = _dictionary.Account?.Name;
        }

        void endEdit()
        {
            try
            {
                _dictionary.Code = tbCode.Text;
                _dictionary.Number = Convert.ToInt32(tbNumber.Text);
                _dictionary.LocalName = tbLocalName.Text;
                _dictionary.EnglishName = tbEnglishName.Text;
                _dictionary.Note = tbNote.Text;
                // Persist returns the text shown to the user; Close is reached only when nothing
                // above threw.
                string message = _fdm.Persist(_dictionary);
                AppHelper.ShowMessage(this, message);
                this.Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsHRDictionary_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // An entry that was never saved has an empty Id, so Delete returns quietly
                        // without calling the FDM.
                        if (_dictionary == null || _dictionary.Id == Guid.Empty) return;
                        AppHelper.ShowMessage(this, _fdm.Delete(_dictionary));
                        this.Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case "btnPrint":
                    // This only stores the entry in currentObj; nothing else happens in this
                    // handler.
                    currentObj = _dictionary;
                    break;
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The as cast means any result that is not an HRDictionaryVO sets Parent to null.
            _dictionary.Parent = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.HRDictionary, EntityKind, Data.VO.Accounts.AccountVO.NodeTypes.None) as HRDictionaryVO;
        }

        /// <summary>
        /// The account an allowance, deduction or compensation posts to (HRDictionaryBE asks for it).
        /// </summary>
        private void stbAccount_SelectClick(object sender, EventArgs e)
        {
            // Called in static form, which is the same call as sender.ShowEntitySelect; a result
            // that is not an AccountVO clears Account.
            _dictionary.Account = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, frmServerSelect.Kinds.Accounts) as Data.VO.Accounts.AccountVO;
        }
    }
}
