/*
 * Shows the vacation records returned by VacationFDM.GetBy in a read-only DevExpress grid, with
 * toolbar actions to add, edit, delete, refresh, print and customize columns. On load, the columns
 * are built and the user's saved column layout is restored. The data is then loaded into _list and
 * bound, and the toolbar customization is added last. Add, edit and a delete on a focused row
 * reload the list through dgSearch. The column layout is stored under the form's Name: createGrid
 * restores it and OnFormClosing saves it.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.HR.Vacation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM.HR.Vacation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace HRApp.Vacation
{
    public class frmVacationList : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsVacationList;
        private DevExpress.XtraGrid.GridControl gcVacationList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvVacationList;

        public frmVacationList()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Holds the list last loaded by dgSearch. It serves as the grid's data source and is also
        /// handed to printing through currentObj.
        /// </summary>
        IList<VacationVO> _list = new List<VacationVO>();
        /// <summary>
        /// A single data-access instance serves both loading and deleting for the form's lifetime.
        /// </summary>
        VacationFDM _fdm = new VacationFDM();

        /// <summary>
        /// Columns are created before the data is bound. If any step throws, the exception is shown
        /// to the user and the remaining steps are skipped.
        /// </summary>
        private void frmHRDictionaryList_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                dgSearch();
                tsItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        private void tsItems()
        {
            tsVacationList.AddCustomization();
        }
        string msg = "";
        #region عمود شبكة القيد - column
        /// <summary>
        /// Adds seven columns, each bound by FieldName to a VacationVO property, then restores the
        /// saved layout. The Code column takes a 25th of the grid's current width using integer
        /// division, so a 610-pixel grid gives 24.
        /// </summary>
        private void createGrid()
        {
            GridColumn colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colCode.VisibleIndex = 1;
            colCode.Name = "Code";
            colCode.FieldName = "Code";
            colCode.Width = gcVacationList.Width / 25;
            colCode.Caption = HelperName.Code;
            gvVacationList.Columns.Add(colCode);

            GridColumn colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colName.VisibleIndex = 1;
            colName.Name = "Name";
            colName.FieldName = "Name";
            colName.Caption = HelperName.Name;
            gvVacationList.Columns.Add(colName);

            GridColumn colVacationDays = new DevExpress.XtraGrid.Columns.GridColumn();
            colVacationDays.VisibleIndex = 1;
            colVacationDays.Name = "VacationDays";
            colVacationDays.FieldName = "VacationDays";
            colVacationDays.Caption = HelperName.Days;
            colVacationDays.AddDisplayFormat_ShowZeroShowNegative();
            gvVacationList.Columns.Add(colVacationDays);

            GridColumn colVacationKindName = new DevExpress.XtraGrid.Columns.GridColumn();
            colVacationKindName.VisibleIndex = 1;
            colVacationKindName.Name = "VacationKindDescription";
            colVacationKindName.FieldName = "VacationKindDescription";
            colVacationKindName.Caption = HelperName.Kind;
            gvVacationList.Columns.Add(colVacationKindName);

            GridColumn colCalculationKindDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            colCalculationKindDescription.VisibleIndex = 1;
            colCalculationKindDescription.Name = "CalculationKindDescription";
            colCalculationKindDescription.FieldName = "CalculationKindDescription";
            colCalculationKindDescription.Caption = HelperName.Type;
            gvVacationList.Columns.Add(colCalculationKindDescription);

            GridColumn colForYears = new DevExpress.XtraGrid.Columns.GridColumn();
            colForYears.VisibleIndex = 1;
            colForYears.Name = "ForYears";
            colForYears.FieldName = "ForYears";
            colForYears.Caption = HelperName.ForYears;
            gvVacationList.Columns.Add(colForYears);

            GridColumn colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            colNote.VisibleIndex = 1;
            colNote.Name = "Note";
            colNote.FieldName = "Note";
            colNote.Caption = HelperName.Note;
            gvVacationList.Columns.Add(colNote);

            // Cells cannot be edited in place, so records change only through the dialogs opened
            // from the toolbar.
            gvVacationList.OptionsBehavior.Editable = false;

            // استعادة نتائج التحكم في عرض الاعمدة
            AppHelper.RestoreLayoutFromXml(this.gvVacationList, this.Name);

        }
        #endregion

        /// <summary>
        /// The base call runs first so FormClosing handlers fire, then the layout is saved under
        /// this.Name. This is the same key createGrid restores from.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // حفظ نتائج التحكم في عرض الاعمدة
            AppHelper.SaveLayoutToXml(this.gvVacationList, this.Name);
        }

        #region دالة عرض البحث عن كافة فئات القيد - search
        /// <summary>
        /// Replaces _list with a fresh GetBy result and rebinds it, which keeps the grid and the
        /// print source on the same list.
        /// </summary>
        private void dgSearch()
        {
            _list = _fdm.GetBy();
            gcVacationList.DataSource = _list;
        }
        #endregion

        #region دالة الشريط - toolstrip
        /// <summary>
        /// Dispatches on the clicked item's Name, so button names must match these strings exactly.
        /// A name that matches no case does nothing.
        /// </summary>
        private void tsVacationList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":

                    // The dialog is modal, so the reload below runs only after it closes and picks
                    // up any added record.
                    ShowFormDialog<frmVacation>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;

                case "btnDelete":
                    try
                    {
                        if (gvVacationList.FocusedRowHandle >= 0) /// تأكد من أن هناك صف محدد
                        {
                            // The focused row is cast to VacationVO because the grid is bound to a
                            // list of them. The message string returned by Delete is shown
                            // unchanged, then the grid is reloaded.
                            VacationVO list = (VacationVO)gvVacationList.GetRow(gvVacationList.FocusedRowHandle);
                            string fdm = _fdm.Delete(list);
                            AppHelper.ShowMessage(this, fdm);
                            dgSearch();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the delete or the reload are reported here and the form
                        // stays open.
                        AppHelper.ShowException(this, ex);
                    }



                    break;
                //print الطباعة
                case "btnPrint":
                    // Hands the currently loaded list to currentObj.
                    currentObj = _list;
                    break;
                // Refresh
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnPrintDefault":
                    // Sets the header pairs used by the default print, putting the form's title in
                    // both slots of the first pair, before printing the grid.
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                            {
                                new Tuple<string, string>(this.Text, this.Text),
                                new Tuple<string, string>(AppHelper.RightToLeft ? "" : "","")
                            };
                    AppHelper.ShowPrintDefault(gcVacationList);
                    break;
                // Opens the column chooser, passing the form's Name, the same key used to save and
                // restore the layout.
                case "btnShowCustomization":
                    // Show Grid Columns In customization from Append GridColumn
                    AppHelper.ShowCustomizationGridForm(gvVacationList, this.Name);
                    break;
            }
        }
        #endregion

        #region دالة تعديل  - edit
        /// <summary>
        /// With no focused data row this returns without opening anything. Otherwise it opens the
        /// edit dialog for the record's Id and reloads afterwards.
        /// </summary>
        private void beginEdit()
        {
            if (gvVacationList.FocusedRowHandle < 0)
                return;
            VacationVO list = (VacationVO)gvVacationList.GetRow(gvVacationList.FocusedRowHandle);
            /// هنا اضغط تعديل اذهب الى النموذج 
            ShowFormDialog<frmVacation>(list.Id,false);

            dgSearch();
        }
       
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, sets gvVacationList as the grid's main view, and wires the toolbar
        /// and Load handlers. BeginInit/EndInit and SuspendLayout/ResumeLayout wrap the setup so it
        /// is applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tsVacationList = new WinControls.WinToolStripIndex(components);
            gcVacationList = new GridControl();
            gvVacationList = new GridView();
            ((ISupportInitialize)gcVacationList).BeginInit();
            ((ISupportInitialize)gvVacationList).BeginInit();
            SuspendLayout();
            // 
            // tsVacationList
            // 
            tsVacationList.Location = new System.Drawing.Point(0, 0);
            tsVacationList.Name = "tsVacationList";
            tsVacationList.Size = new System.Drawing.Size(601, 38);
            tsVacationList.TabIndex = 9;
            tsVacationList.Text = "winToolStripIndex1";
            tsVacationList.ItemClicked += tsVacationList_ItemClicked;
            // 
            // gcHRDictionary
            // 
            gcVacationList.Dock = DockStyle.Fill;
            gcVacationList.Location = new System.Drawing.Point(0, 38);
            gcVacationList.MainView = gvVacationList;
            gcVacationList.Name = "gcHRDictionary";
            gcVacationList.Size = new System.Drawing.Size(601, 427);
            gcVacationList.TabIndex = 10;
            gcVacationList.ViewCollection.AddRange(new BaseView[] { gvVacationList });
            // 
            // gvHRDictionary
            // 
            gvVacationList.GridControl = gcVacationList;
            gvVacationList.Name = "gvHRDictionary";
            // 
            // frmVacationList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(601, 465);
            Controls.Add(gcVacationList);
            Controls.Add(tsVacationList);
            Name = "frmVacationList";
            Text = "Vacation List";
            Load += frmHRDictionaryList_Load;
            ((ISupportInitialize)gcVacationList).EndInit();
            ((ISupportInitialize)gvVacationList).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
