/*
 * Lists templates of every kind in a merged-cell grid, filtered by the toolbar's search text, and
 * runs the toolbar's add, edit, delete, print and refresh commands. The Load handler sets up the
 * grid before refreshGrid first fills it, and each command that can change data calls refreshGrid
 * again afterwards. Adding and editing open frmTemplateItem through TemplateShow and reload once
 * that call returns. _list holds the last fetched rows and is what the print command hands on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.Commons;
using FDM.Commons;
using DevExpress.XtraGrid.Views.Grid;
using AppServer.Commons;
using AppServer.Translataion;
using AppServer.AppCode;
using DevExpress.XtraGrid.Columns;

namespace AppServer.BaseForm
{
    public class frmTemplateIndex : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsTemplate;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private DevExpress.XtraGrid.GridControl gcTemplate;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTemplate;

        public frmTemplateIndex()
        {
            InitializeComponent();
        }

        private void frmTemplateIndex_Load(object sender, EventArgs e)
        {
            try
            {
                AppServer.Commons.PropertyHelper.CreateBasicGrid(ref gvTemplate, false, false, true, true);
                gvTemplate.OptionsView.AllowCellMerge = true;
                refreshGrid();
                AppServer.XtraGrid.GridHelper.ReportSetting(gvTemplate, true, false);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }



        IList<TemplateVO> _list = new List<TemplateVO>();
        TemplateFDM _fdm = new TemplateFDM();
        /// <summary>
        /// Reads the toolbar item "tbSearch" as the search key and fetches templates of all kinds,
        /// with false as the third GetBy argument. The result replaces _list and is bound to the
        /// grid. It reads toolbar controls, so it only works after InitializeComponent.
        /// </summary>
        void refreshGrid()
        {
            string key = tsTemplate.Items["tbSearch"].Text;
            _list = _fdm.GetBy(key,Data.VO.Commons.TemplateVO.Kinds.AllKinds, false);
            gcTemplate.DataSource = _list;
            gvTemplate.RefreshData();
        }
        private void tsTemplate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    {
                        frmTemplateItem frm = new frmTemplateItem();
                        frm.TemplateShow();
                        refreshGrid();

                    } break;
                case "btnEdit": beginEdit(); break;
                // Works on the focused row. A negative handle means no data row is focused, and
                // the return leaves the whole handler without calling Delete. The store's reply is
                // shown as a message before the grid reloads.
                case "btnDelete": try
                    {
                        if (gvTemplate.FocusedRowHandle < 0) return;
                        TemplateVO _template = (TemplateVO)gvTemplate.GetRow(gvTemplate.FocusedRowHandle);
                        AppHelper.ShowMessage(this, _fdm.Delete(_template.Id));
                        refreshGrid();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                // Nothing is printed here. The current list is only stored in the shared static
                // AppFormBase.currentObj.
                case "btnPrint": AppFormBase.currentObj = _list; break;
                case "btnRefresh": refreshGrid(); break;
                default: break;

            }
        }

        /// <summary>
        /// Shared by the edit button and the double-click handler. It opens the item form on the
        /// focused row's Id and reloads the grid afterwards.
        /// </summary>
        void beginEdit()
        {
            if (gvTemplate.FocusedRowHandle < 0) return;
            TemplateVO row = (TemplateVO)gvTemplate.GetRow(gvTemplate.FocusedRowHandle);
            frmTemplateItem frm = new frmTemplateItem();
            frm.TemplateShow(row.Id);
            refreshGrid();       
        }

        private void dgTemplate_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void gvTemplate_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles are not data rows, so they keep the default style.
            if (e.RowHandle < 0) return;
            // The column is matched by its Name. Only the "Parent.Name" cells get right alignment,
            // underline and a light cyan background.
            if (e.Column.Name.Equals("Parent.Name"))
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Underline);
                e.Appearance.BackColor = System.Drawing.Color.LightCyan;
            }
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsTemplate = new WinControls.WinToolStripIndex(this.components);
            this.gcTemplate = new DevExpress.XtraGrid.GridControl();
            this.gvTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 453);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(676, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsTemplate
            // 
            this.tsTemplate.Location = new System.Drawing.Point(0, 0);
            this.tsTemplate.Name = "tsTemplate";
            this.tsTemplate.Size = new System.Drawing.Size(676, 38);
            this.tsTemplate.TabIndex = 0;
            this.tsTemplate.Text = "winToolStripIndex1";
            this.tsTemplate.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTemplate_ItemClicked);
            // 
            // gcTemplate
            // 
            this.gcTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcTemplate.Location = new System.Drawing.Point(0, 38);
            this.gcTemplate.MainView = this.gvTemplate;
            this.gcTemplate.Name = "gcTemplate";
            this.gcTemplate.Size = new System.Drawing.Size(676, 415);
            this.gcTemplate.TabIndex = 8;
            this.gcTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTemplate});
            // 
            // gvTemplate
            // 
            this.gvTemplate.GridControl = this.gcTemplate;
            this.gvTemplate.Name = "gvTemplate";
            this.gvTemplate.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvTemplate_RowCellStyle);
            // 
            // frmTemplateIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 475);
            this.Controls.Add(this.gcTemplate);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tsTemplate);
            this.Name = "frmTemplateIndex";
            this.Text = "Template Index";
            this.Load += new System.EventHandler(this.frmTemplateIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
