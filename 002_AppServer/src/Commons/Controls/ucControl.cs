/*
 * Builds and edits the layout of a form's controls for one property: the position, size,
 * visibility and read-only state of each control. ControlShow takes the saved ControlVO, or starts
 * a new one, and fills its details from the form's own controls when it has none. It then binds a
 * copy of those details to the grid, sets the checkbox and sizes the header panel. The owner reads
 * controlForm, the grid rows, cbIgnoreDesign and the size of pControls back through the public
 * fields.
 */
using AppServer.AppCode;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.Commons.Controls
{
    /// <summary>
    /// The layout designer of a property's form: lists the controls of the form (position, size,
    /// shown, read-only) for the user to edit. ControlShow loads the saved layout (or the form's own
    /// controls when none is saved); the property takes back controlForm, the grid's rows,
    /// cbIgnoreDesign and the size of pControls when it saves.
    /// </summary>
    public class ucControl : UserControl
    {
        /// <summary>
        /// The layout being edited; ControlShow replaces it on every call.
        /// </summary>
        public ControlVO controlForm = new ControlVO();

        public Panel pControls;
        public CheckBox cbIgnoreDesign;
        public DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        public ucControl()
        {
            InitializeComponent();
            createGrid();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                cbIgnoreDesign.Text = "تجاهل التصميم";
            }
        }

        /// <summary>
        /// Shows the saved layout of the form (formControl), or, when none is saved, one row for each
        /// of the form's controls as they stand. The header panel takes the form's panel size.
        /// </summary>
        public void ControlShow(ControlVO.PropertyKinds kind, bool ignoreDesign, ControlVO formControl,
            Control.ControlCollection controls, string formName, string propertyId, int width, int height)
        {
            // Without a saved layout, a new record is started for this form, property id and kind.
            controlForm = formControl ?? new ControlVO { FormID = formName, PropertyId = propertyId, PropertyKind = kind };
            if (controlForm.ControlDetails == null)
                controlForm.ControlDetails = new List<ControlDetailsVO>();
            // The form's controls are used only when the layout has no saved details, so a saved
            // layout is never merged with the live controls.
            if (controlForm.ControlDetails.Count == 0 && controls != null)
            {
                foreach (Control control in controls)
                {
                    // Controls without a name are skipped, since they could not be matched again
                    // by ControlID.
                    if (string.IsNullOrEmpty(control.Name))
                        continue;
                    // Each detail points back to its layout through ControlParent; a disabled
                    // control is recorded as read-only.
                    controlForm.ControlDetails.Add(new ControlDetailsVO
                    {
                        ControlParent = controlForm,
                        ControlID = control.Name,
                        LocationX = control.Left,
                        LocationY = control.Top,
                        Width = control.Width,
                        Height = control.Height,
                        IsShow = control.Visible,
                        IsReadOnly = !control.Enabled
                    });
                }
            }
            cbIgnoreDesign.Checked = ignoreDesign;
            // The header panel takes the size that was passed in, not its designed height of 30.
            pControls.Width = width;
            pControls.Height = height;
            // The grid is bound to a copy of the details list: editing a cell changes the shared
            // detail objects, but rows added or removed in the grid do not reach ControlDetails.
            gridControl1.DataSource = controlForm.ControlDetails.ToList();
            gridView1.RefreshData();
        }

        private void createGrid()
        {
            gridView1.Columns.Clear();
            string[] fields = { "ControlID", "LocationX", "LocationY", "Width", "Height", "IsShow", "IsReadOnly" };
            for (int i = 0; i < fields.Length; i++)
                gridView1.Columns.Add(new GridColumn { Name = fields[i], FieldName = fields[i], Caption = fields[i], VisibleIndex = i });
            // ControlID identifies which control a row describes, so it cannot be edited.
            gridView1.Columns["ControlID"].OptionsColumn.AllowEdit = false;
            gridView1.OptionsBehavior.Editable = true;
            gridView1.OptionsView.ShowGroupPanel = false;
        }

        private void InitializeComponent()
        {
            this.pControls = new System.Windows.Forms.Panel();
            this.cbIgnoreDesign = new System.Windows.Forms.CheckBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pControls
            // 
            this.pControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pControls.Name = "pControls";
            this.pControls.Height = 30;
            this.pControls.Controls.Add(this.cbIgnoreDesign);
            // 
            // cbIgnoreDesign
            // 
            this.cbIgnoreDesign.AutoSize = true;
            this.cbIgnoreDesign.Location = new System.Drawing.Point(6, 6);
            this.cbIgnoreDesign.Name = "cbIgnoreDesign";
            this.cbIgnoreDesign.Text = "Ignore Design";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // ucControl
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.pControls);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "ucControl";
            this.Size = new System.Drawing.Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
