/*
 * Shows templates of one kind in a grid that can be editable, and saves all rows at once. FormShow
 * must set _kind and _isEditable before the form opens, because Load reads both to build the grid
 * and dgSearch passes them to GetBy. Save commits the open cell editor and persists the whole
 * bound list. Delete removes the focused row, and both then reload through dgSearch. Print only
 * stores the list in AppFormBase.currentObj.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.Commons;
using FDM.Commons;
using AppServer.Commons;


namespace AppServer.BaseForm
{
    public class frmTemplates : AppFormBase
    {
        IList<TemplateVO> _list = new List<TemplateVO>();
        TemplateFDM _fdm = new TemplateFDM();
        /// <summary>
        /// Holds the enum's zero value unless FormShow sets it.
        /// </summary>
        TemplateVO.Kinds _kind;
        bool _isEditable;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcTemplates;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTemplates;
        private WinControls.WinToolStripItm tsTemplates;


        public frmTemplates()
        {
            InitializeComponent();
        }

        private void frmTemplates_Load(object sender, EventArgs e)
        {
            try
            {
                bool hasTotals=false;
                // Only the Warehouses kind asks CreateBasicGrid for totals. For example,
                // Kinds.Warehouses passes hasTotals true, and every other kind passes false.
                if(_kind==TemplateVO.Kinds.Warehouses )
                    hasTotals=true;
                    

                AppServer.Commons.PropertyHelper.CreateBasicGrid(ref gvTemplates, _isEditable,hasTotals, false, false);
                AppServer.Commons.WinControlExtention.HideNavigation(tsTemplates);
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void tsTemplates_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                        if (gvTemplates.FocusedRowHandle < 0) return;
                        TemplateVO item = (TemplateVO)gvTemplates.GetRow(gvTemplates.FocusedRowHandle);
                        AppHelper.ShowMessage(this, _fdm.Delete(item.Id));
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                case "btnPrint": AppFormBase.currentObj = _list; break;
                case "btnRefresh": dgSearch(); break;
                default: break;

            }
        }

        /// <summary>
        /// Fetches with the toolbar's "tbSearch" text and this form's kind and editable flag, then
        /// binds the result as the grid's data source.
        /// </summary>
        void dgSearch()
        {
            string key = tsTemplates.Items["tbSearch"].Text;
            _list = _fdm.GetBy(key, _kind, _isEditable);
            gcTemplates.DataSource = _list;
        }

        void endEdit()
        {
            try
            {
                // With no focused row, for example in an empty grid, nothing is saved.
                if (gvTemplates.FocusedRowHandle < 0) return;
                // Commits the value in the cell being edited into its row before the list is read.
                // Without this, the last typed value would be left out of the save.
                gvTemplates.CloseEditor();
                // The data source is the list dgSearch bound, so the grid's edits are already on
                // these objects.
                _list = (IList<TemplateVO>)gcTemplates.DataSource;
                AppHelper.ShowMessage(this, _fdm.Persist(_list));
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// isDialog defaults to false here, unlike frmTemplateItem.TemplateShow.
        /// </summary>
        public void FormShow(TemplateVO.Kinds kind,bool isDialog = false, bool isEditable = false)

        {
            this._kind = kind;
            this._isEditable = isEditable;
            OpenForm(this, isDialog, true, false, false, null, true);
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
            this.gcTemplates = new DevExpress.XtraGrid.GridControl();
            this.gvTemplates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsTemplates = new WinControls.WinToolStripItm(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // gcTemplates
            // 
            this.gcTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTemplates.Location = new System.Drawing.Point(0, 41);
            this.gcTemplates.MainView = this.gvTemplates;
            this.gcTemplates.Name = "gcTemplates";
            this.gcTemplates.Size = new System.Drawing.Size(534, 408);
            this.gcTemplates.TabIndex = 0;
            this.gcTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTemplates});
            // 
            // gvTemplates
            // 
            this.gvTemplates.GridControl = this.gcTemplates;
            this.gvTemplates.Name = "gvTemplates";
            // 
            // tsTemplates
            // 
            this.tsTemplates.Location = new System.Drawing.Point(0, 0);
            this.tsTemplates.Name = "tsTemplates";
            this.tsTemplates.Size = new System.Drawing.Size(534, 38);
            this.tsTemplates.TabIndex = 1;
            this.tsTemplates.tb_KeyDown = null;
            this.tsTemplates.Text = "winToolStripItm1";
            this.tsTemplates.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTemplates_ItemClicked);
            // 
            // frmTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 450);
            this.Controls.Add(this.tsTemplates);
            this.Controls.Add(this.gcTemplates);
            this.Name = "frmTemplates";
            this.Text = "Templates";
            this.Load += new System.EventHandler(this.frmTemplates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTemplates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
