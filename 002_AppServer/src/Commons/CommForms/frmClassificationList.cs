/*
 * Lists the classifications of one classification type and opens an item form to add or edit one.
 * ClassificationListShow must run first: it stores the type and sets the form name before OpenForm
 * shows the form, and Load then builds the grid and fills it for that type. refreshGrid sends the
 * search text and the type to ClassificationFDM.GetAllBy and binds the result. Add, Edit and
 * double-click all go through showItem, which reloads the list when the item form closes.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;
using FDM.Commons;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AppServer.Commons.CommForms
{
    /// <summary>
    /// The classifications of one type (customer, unit feature, unit classification ...) that
    /// match the search text. Add and Edit open frmClassification; the list reloads when it
    /// closes.
    /// </summary>
    public class frmClassificationList : AppFormBase
    {
        private readonly ClassificationFDM _fdm = new ClassificationFDM();
        private IList<ClassificationVO> _list = new List<ClassificationVO>();
        /// <summary>
        /// Set by ClassificationListShow; Load, refreshGrid and showItem all read it, so it must be
        /// set before the form opens.
        /// </summary>
        private ClassificationVO.ClassificationTypes _classificationType;

        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsClassification;
        private DevExpress.XtraGrid.GridControl gcClassification;
        private DevExpress.XtraGrid.Views.Grid.GridView gvClassification;

        public frmClassificationList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the list of classificationType.
        /// </summary>
        public void ClassificationListShow(ClassificationVO.ClassificationTypes classificationType, bool isDialog)
        {
            _classificationType = classificationType;
            // The name is the base name followed by the type's enum name, so each type gets a form
            // name of its own.
            Name = "frmClassificationList_" + classificationType;
            OpenForm(this, isDialog);
        }

        private void frmClassificationList_Load(object sender, EventArgs e)
        {
            try
            {
                // The title ends with the enum name of the type.
                Text = (AppHelper.RightToLeft ? "التصنيفات - " : "Classifications - ") + _classificationType;
                createGrid();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            int i = 0;
            gvClassification.Columns.Add(new GridColumn { Name = "Code", FieldName = "Code", Caption = HelperName.Code, VisibleIndex = i++ });
            gvClassification.Columns.Add(new GridColumn { Name = "Name", FieldName = "Name", Caption = HelperName.Name, VisibleIndex = i++ });
            gvClassification.Columns.Add(new GridColumn { Name = "Parent.Name", FieldName = "Parent.Name", Caption = HelperName.Parent, VisibleIndex = i++ });
            gvClassification.Columns.Add(new GridColumn { Name = "Note", FieldName = "Note", Caption = HelperName.Note, VisibleIndex = i++ });
            AppServer.XtraGrid.GridHelper.ReportSetting(gvClassification, false, false);
        }

        private void refreshGrid()
        {
            // The toolbar text is sent as the Code criterion together with the type; when there is
            // no tbSearch item the criterion is empty.
            var search = new ClassificationFDM.Search
            {
                Code = tsClassification.Items["tbSearch"]?.Text ?? string.Empty,
                ClassificationType = _classificationType
            };
            // The returned list becomes the bound list and also the data for Print.
            _list = _fdm.GetAllBy(search);
            gcClassification.DataSource = _list;
            gvClassification.RefreshData();
        }

        private ClassificationVO focused()
        {
            // Returns null when no data row is focused, and also when the focused row is not a
            // ClassificationVO.
            if (gvClassification.FocusedRowHandle < 0) return null;
            return gvClassification.GetRow(gvClassification.FocusedRowHandle) as ClassificationVO;
        }

        /// <summary>
        /// Opens the item form; its closing reloads this list.
        /// </summary>
        private void showItem(ClassificationVO classification)
        {
            var frm = new frmClassification();
            // The handler is attached before ShowForm, so the reload also runs if ShowForm keeps
            // the item form open until it closes.
            frm.FormClosed += (s, e) => refreshGrid();
            frm.ShowForm(classification, _classificationType);
        }

        private void tsClassification_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        // A null classification asks the item form for a new entry of the current
                        // type.
                        showItem(null);
                        break;
                    case "btnEdit":
                        if (focused() != null) showItem(focused());
                        break;
                    case "btnDelete":
                        var classification = focused();
                        // With no focused classification nothing is deleted and the list is not
                        // reloaded.
                        if (classification == null) return;
                        // The result message of Delete is shown before the reload, and the grid
                        // then shows whatever the store still holds.
                        AppHelper.ShowMessage(this, _fdm.Delete(classification));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        currentObj = _list;
                        break;
                    case "btnPrintDefault":
                        AppHelper.ShowPrintDefault(gcClassification);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvClassification_DoubleClick(object sender, EventArgs e)
        {
            // A double-click does the same as Edit and does nothing when no row is focused.
            if (focused() != null) showItem(focused());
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
            this.tsClassification = new WinControls.WinToolStripIndex(this.components);
            this.gcClassification = new DevExpress.XtraGrid.GridControl();
            this.gvClassification = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClassification)).BeginInit();
            this.SuspendLayout();
            // 
            // tsClassification
            // 
            this.tsClassification.Location = new System.Drawing.Point(0, 0);
            this.tsClassification.Name = "tsClassification";
            this.tsClassification.Size = new System.Drawing.Size(700, 38);
            this.tsClassification.TabIndex = 0;
            this.tsClassification.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsClassification_ItemClicked);
            // 
            // gcClassification
            // 
            this.gcClassification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcClassification.MainView = this.gvClassification;
            this.gcClassification.Name = "gcClassification";
            this.gcClassification.TabIndex = 1;
            this.gcClassification.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvClassification });
            // 
            // gvClassification
            // 
            this.gvClassification.GridControl = this.gcClassification;
            this.gvClassification.Name = "gvClassification";
            this.gvClassification.DoubleClick += new System.EventHandler(this.gvClassification_DoubleClick);
            // 
            // frmClassificationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.gcClassification);
            this.Controls.Add(this.tsClassification);
            this.Name = "frmClassificationList";
            this.Text = "Classifications";
            this.Load += new System.EventHandler(this.frmClassificationList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcClassification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvClassification)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
