/*
 * Shows branch records in a grid with a toolstrip for adding, editing, deleting, printing,
 * refreshing and customizing columns. On load, the toolstrip is customized, the grid columns are
 * built and the saved layout is restored, and then refreshGrid fills the grid through BranchFDM
 * using the toolstrip's search text. Add and edit open frmBranchItem and reload the grid once that
 * call returns; edit first puts the selected row's Id in the shared AppHelper.Id. The grid layout
 * is saved on closing under the form's Name, the same key used to restore it.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Commons;
using FDM.Commons;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppServer.Commons
{
    public class frmBranchIndex : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.StatusStrip ssCurrencyIndex;
        private WinControls.WinToolStripIndex tsBranch;
        private DevExpress.XtraGrid.GridControl gcBranch;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBranch;

        public frmBranchIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the latest GetByAll result; it is the grid's data source and the value stored in
        /// currentObj by Print.
        /// </summary>
        private IList<BranchVO> _list = new List<BranchVO>();
        private BranchFDM _fdm = new BranchFDM();
        private DevExpress.XtraBars.Alerter.AlertControl alert = new DevExpress.XtraBars.Alerter.AlertControl();

        private void frmBranchIndex_Load(object sender, EventArgs e)
        {
            tsBranch.AddCustomization();
            // Columns must exist before data binding and before the saved layout is applied, so
            // createGrid runs before refreshGrid.
            createGrid();
            refreshGrid();
        }

        private void createGrid()
        {
            // Counting starts at 1, so Code gets VisibleIndex 1 and Name gets 2.
            byte visibleIndex = 1;

            var code = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Code",
                FieldName = "Code",
                Caption = Data.CommonMethods.HelperName.Code,
            };
            gvBranch.Columns.Add(code);

            var name = new DevExpress.XtraGrid.Columns.GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Name",
                FieldName = "Name",
                Caption = Data.CommonMethods.HelperName.Name
            };
            gvBranch.Columns.Add(name);

            XtraGrid.GridHelper.ReportSetting(gvBranch, true, false);
            // Runs after both columns are added so the restored layout has columns to apply to;
            // the key is Name, here "frmBranchIndex".
            AppHelper.RestoreLayoutFromXml(gvBranch, Name);
        }

        private void tsBranch_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    this.ShowFormDialog<frmBranchItem>();
                    // Reloads after the add dialog call returns, so a new branch shows in the
                    // list.
                    refreshGrid();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        var result = "";
                        // Throwing here sends an empty grid through the same ShowException path as
                        // delete failures, instead of reading a row that does not exist.
                        if (gvBranch.RowCount == 0)
                            throw new Exception("There is no data in the grid");
                        var id = ((BranchVO)gvBranch.GetRow(gvBranch.FocusedRowHandle)).Id;
                        // Delete returns a message string, which is shown after the grid is
                        // reloaded.
                        result = _fdm.Delete(id);
                        refreshGrid();
                        AppHelper.ShowMessage(this, result);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Print only stores the loaded list in currentObj; this handler does nothing
                    // else.
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvBranch, Name);
                    break;
                default:
                    break;
            }
        }

        private void beginEdit()
        {
            // At least one row is needed to read a focused row; on an empty grid the error is shown.
            if (gvBranch.RowCount == 0)
            {
                AppHelper.ShowException(this, new Exception("There is no data in the grid"));
                return;
            }

            AppHelper.Id = ((BranchVO)gvBranch.GetRow(gvBranch.FocusedRowHandle)).Id;

            // The edit dialog opens only when the focused row has a non-null Id.
            if (AppHelper.Id != null)
            {
                this.ShowFormDialog<frmBranchItem>();
                refreshGrid();
            }
        }

        private void refreshGrid()
        {
            try
            {
                // The filter is the text of the toolstrip item named "tbSearch". If this call
                // throws, _list and the data source keep their previous values.
                _list = _fdm.GetByAll(tsBranch.Items["tbSearch"].Text);
                gcBranch.DataSource = _list;
                // For example, three returned rows give "Item Total = 3".
                ssCurrencyIndex.Text = "Item Total = " + _list.Count;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void gvBranch_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void frmBranchIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves under the same Name key that createGrid restores from, so column changes carry
            // over to the next time the form opens.
            AppHelper.SaveLayoutToXml(gvBranch, Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ssCurrencyIndex = new System.Windows.Forms.StatusStrip();
            this.tsBranch = new WinControls.WinToolStripIndex(this.components);
            this.gcBranch = new DevExpress.XtraGrid.GridControl();
            this.gvBranch = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBranch)).BeginInit();
            this.SuspendLayout();
            // 
            // ssCurrencyIndex
            // 
            this.ssCurrencyIndex.Location = new System.Drawing.Point(0, 341);
            this.ssCurrencyIndex.Name = "ssCurrencyIndex";
            this.ssCurrencyIndex.Size = new System.Drawing.Size(498, 22);
            this.ssCurrencyIndex.TabIndex = 6;
            this.ssCurrencyIndex.Text = "statusStrip1";
            // 
            // tsBranch
            // 
            this.tsBranch.Location = new System.Drawing.Point(0, 0);
            this.tsBranch.Name = "tsBranch";
            this.tsBranch.Size = new System.Drawing.Size(498, 38);
            this.tsBranch.TabIndex = 4;
            this.tsBranch.Text = "winToolStripIndex1";
            this.tsBranch.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsBranch_ItemClicked);
            // 
            // gcBranch
            // 
            this.gcBranch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBranch.Location = new System.Drawing.Point(0, 38);
            this.gcBranch.MainView = this.gvBranch;
            this.gcBranch.Name = "gcBranch";
            this.gcBranch.Size = new System.Drawing.Size(498, 303);
            this.gcBranch.TabIndex = 7;
            this.gcBranch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBranch});
            // 
            // gvBranch
            // 
            this.gvBranch.GridControl = this.gcBranch;
            this.gvBranch.Name = "gvBranch";
            this.gvBranch.DoubleClick += new System.EventHandler(this.gvBranch_DoubleClick);
            // 
            // frmBranchIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 363);
            this.Controls.Add(this.gcBranch);
            this.Controls.Add(this.ssCurrencyIndex);
            this.Controls.Add(this.tsBranch);
            this.Name = "frmBranchIndex";
            this.Text = "Branch List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBranchIndex_FormClosing);
            this.Load += new System.EventHandler(this.frmBranchIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBranch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
