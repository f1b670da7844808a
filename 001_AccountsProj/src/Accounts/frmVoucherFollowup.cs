/*
 * Shows the follow-ups of the invoice found in currentObj in a read-only grid and lets the user
 * add or edit one in frmVoucherFollowupItem. The constructor reads the invoice once, builds the
 * grid columns and binds a copy of the Followups list. Each toolbar click that opens the item
 * dialog merges its result back into that list and rebinds the grid. The invoice's Followups
 * collection is the only state shared with the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using Data.VO.Store;
using DevExpress.XtraGrid.Columns;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The follow-ups of an invoice (handed in through currentObj): lists them, adds one or opens
    /// one through frmVoucherFollowupItem. A follow-up added here joins the invoice's Followups, so
    /// the invoice screen shows the status of the last one when the dialog closes.
    /// </summary>
    public class frmVoucherFollowup : AppFormBase
    {
        private InvoiceVO _invoice;

        private ToolStrip tsFollowup;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnExit;
        private DevExpress.XtraGrid.GridControl gcFollowup;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFollowup;

        public frmVoucherFollowup()
        {
            // InitializeComponent must run first, because createGrid and the right-to-left
            // captions below use the grid and buttons it creates.
            InitializeComponent();
            createGrid();
            // Anything other than an InvoiceVO leaves _invoice null, so the grid stays empty and
            // Add and Edit open nothing.
            _invoice = currentObj as InvoiceVO;
            if (_invoice != null && _invoice.Followups == null)
                _invoice.Followups = new List<FollowupVO>();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                Text = "المتابعة";
                btnAdd.Text = "اضافة";
                btnEdit.Text = "تعديل";
                btnExit.Text = "خروج";
            }
            refreshData();
        }

        private void refreshData()
        {
            // ToList hands the grid a new snapshot each time, so changes to Followups show only
            // after the next refreshData.
            gcFollowup.DataSource = _invoice != null ? _invoice.Followups.ToList() : new List<FollowupVO>();
            gvFollowup.RefreshData();
        }

        private void followupShow(FollowupVO followup)
        {
            if (_invoice == null)
                return;
            using (frmVoucherFollowupItem frm = new frmVoucherFollowupItem())
            {
                frm.FollowupShowDialog(followup != null ? followup.Id : Guid.Empty, true, null, _invoice);
                // A follow-up that was saved, or queued to be saved with the invoice, joins the list.
                FollowupVO result = frm._followup;
                // Example: editing F returns a different object R that has an Id, so F is removed
                // and R is added. If the dialog returns F itself, Contains is true and the list is
                // left as it is.
                if (result != null && !_invoice.Followups.Contains(result)
                    && (result.Id != Guid.Empty || AppHelper.VoucherFollowupList.Contains(result)))
                {
                    if (followup != null)
                        _invoice.Followups.Remove(followup);
                    _invoice.Followups.Add(result);
                }
            }
            refreshData();
        }

        private void tsFollowup_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnAdd": followupShow(null); break;
                case "btnEdit":
                    FollowupVO followup = gvFollowup.GetFocusedRow() as FollowupVO;
                    // Rows without an Id, which are queued and not yet saved, can't be edited from
                    // here.
                    if (followup != null && followup.Id != Guid.Empty)
                        followupShow(followup);
                    break;
                case "btnExit": Close(); break;
            }
        }

        private void createGrid()
        {
            gvFollowup.Columns.Clear();
            string[] fields = { "Code", "SendDate", "FromUser.Name", "ToUser.Name", "StatusDescription", "Note", "Reference" };
            for (int i = 0; i < fields.Length; i++)
                gvFollowup.Columns.Add(new GridColumn { Name = fields[i], FieldName = fields[i], Caption = fields[i], VisibleIndex = i });
            gvFollowup.OptionsBehavior.Editable = false;
            gvFollowup.OptionsView.ShowGroupPanel = false;
        }

        private void InitializeComponent()
        {
            this.tsFollowup = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.gcFollowup = new DevExpress.XtraGrid.GridControl();
            this.gvFollowup = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcFollowup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFollowup)).BeginInit();
            this.SuspendLayout();
            // 
            // tsFollowup
            // 
            this.tsFollowup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnExit });
            this.tsFollowup.Name = "tsFollowup";
            this.tsFollowup.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsFollowup_ItemClicked);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "Edit";
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "Exit";
            // 
            // gcFollowup
            // 
            this.gcFollowup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcFollowup.MainView = this.gvFollowup;
            this.gcFollowup.Name = "gcFollowup";
            this.gcFollowup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvFollowup });
            this.gvFollowup.GridControl = this.gcFollowup;
            this.gvFollowup.Name = "gvFollowup";
            // 
            // frmVoucherFollowup
            // 
            this.ClientSize = new System.Drawing.Size(700, 380);
            this.Controls.Add(this.gcFollowup);
            this.Controls.Add(this.tsFollowup);
            this.Name = "frmVoucherFollowup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Follow up";
            ((System.ComponentModel.ISupportInitialize)(this.gcFollowup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFollowup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
