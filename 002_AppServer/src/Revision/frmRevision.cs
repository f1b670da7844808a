/*
 * Shows the saved revisions of one entity in a read-only grid. On load it adds five columns in
 * code and takes the entity from currentObj, then clears currentObj. It then asks RevisionFDM for
 * that entity's revisions and binds the returned list to the grid. Any exception is shown through
 * AppHelper.ShowException.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.VO.Revision;
using FDM.Revision;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppServer.Revision
{
    /// <summary>
    /// The change history (auditing) of the record handed over in currentObj: one row per saved
    /// revision, newest as RevisionFDM returns them.
    /// </summary>
    public class frmRevision : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gcRevision;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRevision;

        /// <summary>
        /// Starts as an empty list so it is never null when load returns early. When load succeeds
        /// it is replaced by the list RevisionFDM returns.
        /// </summary>
        private IList<RevisionVO> _list = new List<RevisionVO>();
        private RevisionFDM _fdm = new RevisionFDM();

        public frmRevision()
        {
            InitializeComponent();
        }

        private void frmRevision_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are added before the entity check, so even with no entity the grid still
                // shows its headers, just with no rows.
                createGrid();
                EntityBase entity = currentObj as EntityBase;
                // Cleared as soon as it is read, so the form keeps no reference to the object
                // through currentObj after loading.
                currentObj = null;
                // A null or non-EntityBase object ends the load quietly, with no message and an
                // empty grid.
                if (entity == null)
                    return;
                _list = _fdm.GetRevisionsById(entity);
                gcRevision.DataSource = _list;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Counts 1 to 5 as the columns are added, so they show in the order of these lines.
            byte visibleIndex = 1;
            gvRevision.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = visibleIndex++, Name = "RevisionNumber", FieldName = "RevisionNumber", Caption = AppHelper.RightToLeft ? "رقم التعديل" : "Revision" });
            gvRevision.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = visibleIndex++, Name = "RevisionDate", FieldName = "RevisionDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            // A dotted FieldName makes the grid read Name from each revision's User object.
            gvRevision.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = visibleIndex++, Name = "User.Name", FieldName = "User.Name", Caption = AppHelper.RightToLeft ? "المستخدم" : "User" });
            gvRevision.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = visibleIndex++, Name = "ClassName", FieldName = "ClassName", Caption = AppHelper.RightToLeft ? "النوع" : "Kind" });
            gvRevision.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = visibleIndex++, Name = "Comments", FieldName = "Comments", Caption = AppHelper.RightToLeft ? "ملاحظات" : "Comments" });
            gvRevision.OptionsBehavior.Editable = false;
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
            this.gcRevision = new DevExpress.XtraGrid.GridControl();
            this.gvRevision = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRevision)).BeginInit();
            this.SuspendLayout();
            // 
            // gcRevision
            // 
            this.gcRevision.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRevision.Location = new System.Drawing.Point(0, 0);
            this.gcRevision.MainView = this.gvRevision;
            this.gcRevision.Name = "gcRevision";
            this.gcRevision.Size = new System.Drawing.Size(640, 400);
            this.gcRevision.TabIndex = 0;
            this.gcRevision.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRevision});
            // 
            // gvRevision
            // 
            this.gvRevision.GridControl = this.gcRevision;
            this.gvRevision.Name = "gvRevision";
            // 
            // frmRevision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.gcRevision);
            this.Name = "frmRevision";
            this.Text = "Revisions";
            this.Load += new System.EventHandler(this.frmRevision_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRevision)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
