/*
 * Edits the list of condition notes that belongs to a document, in a one-column grid. The owning
 * document passes its conditions to ConditionRefreshData, which binds a copy of that list. Add
 * appends a blank row, From Templates appends one note for each template picked in
 * frmServerSelect, and Delete removes the focused row. The Conditions getter commits any pending
 * edit and returns the rows whose note is not blank.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.Commons.Controls
{
    /// <summary>
    /// The conditions (terms) of a document: a list of notes the user types or picks from the
    /// contract-condition templates. The document loads them with ConditionRefreshData and takes
    /// them back through Conditions when it saves.
    /// </summary>
    public class ucCondition : UserControl
    {
        /// <summary>
        /// A new list built by ConditionRefreshData: adding or removing rows leaves the caller's
        /// list untouched, but a note edited in the grid changes the same ConditionVO objects the
        /// caller holds.
        /// </summary>
        private IList<ConditionVO> _conditions = new List<ConditionVO>();

        private ToolStrip tsCondition;
        private ToolStripButton btnAdd;
        private ToolStripButton btnTemplate;
        private ToolStripButton btnDelete;
        private DevExpress.XtraGrid.GridControl gcCondition;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCondition;

        public ucCondition()
        {
            InitializeComponent();
            createGrid();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                btnAdd.Text = "اضافة";
                btnTemplate.Text = "من النماذج";
                btnDelete.Text = "حذف";
            }
        }

        /// <summary>
        /// The conditions as the user left them; empty notes are left out.
        /// </summary>
        public IList<ConditionVO> Conditions
        {
            get
            {
                // Closing the editor and committing the current row first makes a note still being
                // typed part of the result.
                gvCondition.CloseEditor();
                gvCondition.UpdateCurrentRow();
                // Rows left blank are dropped; for example, three rows with one empty note return
                // two conditions.
                return _conditions.Where(o => !string.IsNullOrWhiteSpace(o.Note)).ToList();
            }
        }

        /// <summary>
        /// Shows the conditions of the document being edited (none for null).
        /// </summary>
        public void ConditionRefreshData(IList<ConditionVO> conditions)
        {
            // The passed list is copied; null gives an empty list.
            _conditions = conditions != null ? conditions.ToList() : new List<ConditionVO>();
            gcCondition.DataSource = _conditions;
            gvCondition.RefreshData();
        }

        private void createGrid()
        {
            gvCondition.Columns.Clear();
            var column = new GridColumn { Name = "Note", FieldName = "Note", Caption = HelperName.Note, VisibleIndex = 0 };
            gvCondition.Columns.Add(column);
            gvCondition.OptionsBehavior.Editable = true;
            gvCondition.OptionsView.ShowGroupPanel = false;
            // The empty starting list is bound here so the grid can be used before
            // ConditionRefreshData is called.
            gcCondition.DataSource = _conditions;
        }

        private void tsCondition_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnAdd":
                        // The new blank row is focused so the user can type into it; if it stays
                        // blank, Conditions leaves it out.
                        _conditions.Add(new ConditionVO());
                        gvCondition.RefreshData();
                        gvCondition.FocusedRowHandle = gvCondition.RowCount - 1;
                        break;
                    case "btnTemplate":
                        // The shared selection list is reset before the dialog opens, so picks
                        // from an earlier selection are not added again.
                        AppHelper.ObjectList = new List<object>();
                        frmServerSelect.MultiSelect = true;
                        new frmServerSelect(frmServerSelect.Kinds.ContractConditionNote).ShowDialog();
                        var templates = AppHelper.ObjectList.OfType<TemplateVO>().ToList();
                        // When the shared list holds no templates, the single selected object in
                        // AppHelper.Obj is used if it is a template.
                        if (templates.Count == 0 && AppHelper.Obj is TemplateVO)
                            templates.Add((TemplateVO)AppHelper.Obj);
                        foreach (var template in templates)
                            _conditions.Add(new ConditionVO { Note = template.Name });
                        gvCondition.RefreshData();
                        break;
                    case "btnDelete":
                        // With no focused row nothing is removed.
                        if (gvCondition.FocusedRowHandle < 0) return;
                        _conditions.Remove((ConditionVO)gvCondition.GetRow(gvCondition.FocusedRowHandle));
                        gvCondition.RefreshData();
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.tsCondition = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnTemplate = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.gcCondition = new DevExpress.XtraGrid.GridControl();
            this.gvCondition = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // tsCondition
            // 
            this.tsCondition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnAdd, this.btnTemplate, this.btnDelete });
            this.tsCondition.Name = "tsCondition";
            this.tsCondition.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsCondition_ItemClicked);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "Add";
            this.btnAdd.Image = global::AppServer.Properties.Resources.add;
            this.btnTemplate.Name = "btnTemplate";
            this.btnTemplate.Text = "From Templates";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "Delete";
            this.btnDelete.Image = global::AppServer.Properties.Resources.close16;
            // 
            // gcCondition
            // 
            this.gcCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCondition.MainView = this.gvCondition;
            this.gcCondition.Name = "gcCondition";
            this.gcCondition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvCondition });
            this.gvCondition.GridControl = this.gcCondition;
            this.gvCondition.Name = "gvCondition";
            // 
            // ucCondition
            // 
            this.Controls.Add(this.gcCondition);
            this.Controls.Add(this.tsCondition);
            this.Name = "ucCondition";
            this.Size = new System.Drawing.Size(500, 250);
            ((System.ComponentModel.ISupportInitialize)(this.gcCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
