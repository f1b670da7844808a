/*
 * Lets the user pick one contact of a customer from a read-only grid and reports the choice
 * through the Contact and CustomerSupplier properties. The caller calls
 * ShowContactListForCustomer, which loads the list, preselects the contact whose name matches and
 * then blocks in ShowDialog. selectContact runs from the Select button or a double-click; it sets
 * the result and closes with OK, while Exit closes without changing it. The focused row handle is
 * used directly as an index into _contacts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;

namespace AccountsProj.Common
{
    /// <summary>
    /// Picks one of a customer's contacts (a shipping address). ShowContactListForCustomer opens it
    /// as a dialog; afterwards Contact is the chosen contact (the one named by the current text
    /// when the user closes without choosing) and CustomerSupplier the customer it belongs to.
    /// </summary>
    public class frmContactSelect : AppFormBase
    {
        private IList<ContactVO> _contacts = new List<ContactVO>();

        private ToolStrip tsContact;
        private ToolStripButton btnSelect;
        private ToolStripButton btnExit;
        private DevExpress.XtraGrid.GridControl gcContact;
        private DevExpress.XtraGrid.Views.Grid.GridView gvContact;

        public CustomerSupplierVO CustomerSupplier { get; private set; }
        public ContactVO Contact { get; private set; }

        public frmContactSelect()
        {
            InitializeComponent();
            // Columns can only be built once the grid view exists, so InitializeComponent must run
            // first.
            createGrid();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "اختيار العنوان";
                btnSelect.Text = "اختيار";
                btnExit.Text = "خروج";
            }
        }

        /// <summary>
        /// Shows the contacts of customer; the one named currentName is focused and stays the
        /// result unless the user picks another.
        /// </summary>
        public void ShowContactListForCustomer(CustomerSupplierVO customer, string currentName)
        {
            CustomerSupplier = customer;
            // A null customer or a null contact list gives an empty grid; ToList puts the contacts
            // into a list owned by this form.
            _contacts = customer != null && customer.ContactList != null ? customer.ContactList.ToList() : new List<ContactVO>();
            // Matching on Name is exact; with duplicate names the first one wins, and no match
            // leaves Contact null.
            Contact = _contacts.FirstOrDefault(o => o.Name == currentName);
            gcContact.DataSource = _contacts;
            gvContact.RefreshData();
            if (Contact != null)
                gvContact.FocusedRowHandle = _contacts.IndexOf(Contact);
            // Blocks until the dialog closes; callers read Contact and CustomerSupplier
            // afterwards.
            ShowDialog();
        }

        private void selectContact()
        {
            // With no valid row focused nothing is chosen, and the dialog stays open.
            if (gvContact.FocusedRowHandle < 0 || gvContact.FocusedRowHandle >= _contacts.Count)
                return;
            Contact = _contacts[gvContact.FocusedRowHandle];
            // A contact that names its own customer replaces the customer passed in; otherwise the
            // passed customer stays.
            if (Contact.CustomerSupplier != null)
                CustomerSupplier = Contact.CustomerSupplier;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void createGrid()
        {
            gvContact.Columns.Clear();
            string[] fields = { "Name", "HomeAdrees", "WorkAdrees", "CellPhone", "LandPhone", "Email" };
            for (int i = 0; i < fields.Length; i++)
                gvContact.Columns.Add(new GridColumn { Name = fields[i], FieldName = fields[i], Caption = fields[i], VisibleIndex = i });
            gvContact.OptionsBehavior.Editable = false;
            gvContact.OptionsView.ShowGroupPanel = false;
        }

        private void tsContact_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnSelect": selectContact(); break;
                // Exit leaves Contact as it was preselected and sets no OK result.
                case "btnExit": Close(); break;
            }
        }

        private void gvContact_DoubleClick(object sender, EventArgs e)
        {
            selectContact();
        }

        /// <summary>
        /// The grid is added before the toolbar, so the top-docked toolbar is laid out first and
        /// the grid fills the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsContact = new System.Windows.Forms.ToolStrip();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.gcContact = new DevExpress.XtraGrid.GridControl();
            this.gvContact = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvContact)).BeginInit();
            this.SuspendLayout();
            // 
            // tsContact
            // 
            this.tsContact.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnSelect, this.btnExit });
            this.tsContact.Name = "tsContact";
            this.tsContact.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsContact_ItemClicked);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Text = "Select";
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Exit";
            // 
            // gcContact
            // 
            this.gcContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcContact.MainView = this.gvContact;
            this.gcContact.Name = "gcContact";
            this.gcContact.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvContact });
            this.gvContact.GridControl = this.gcContact;
            this.gvContact.Name = "gvContact";
            this.gvContact.DoubleClick += new System.EventHandler(this.gvContact_DoubleClick);
            // 
            // frmContactSelect
            // 
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.gcContact);
            this.Controls.Add(this.tsContact);
            this.Name = "frmContactSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Address";
            ((System.ComponentModel.ISupportInitialize)(this.gcContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvContact)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
