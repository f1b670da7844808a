/*
 * Shows employee end-of-service records in a DevExpress grid, filtered by the controls in the left
 * navigation pane. On load it sets the title, builds the grid columns and restores their saved
 * layout, sets default dates, then runs dgSearch. dgSearch copies the filters into the shared
 * _search object, queries _fdm and binds the returned list to the grid. Toolbar actions open the
 * editor dialog, delete the focused record, print or refresh, and add, edit, delete and refresh
 * all rerun dgSearch afterwards. The grid layout is saved under the form's Name when the form
 * closes and restored under that same key.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using DevExpress.XtraGrid.Columns;
using FDM.HR.HRCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WinControls.DevExpressControls;

namespace HRApp.Common
{
	public class frmEmployeeServiceEndList : AppFormBase
	{
        #region Control
        private IContainer components;
        private WinControls.WinToolStripIndex tsServiceEndList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToNumber;
        private WinControls.WinTextBox tbFromNumber;
        private DevExpress.XtraGrid.GridControl gcServiceEndList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvServiceEndList;
        private DevDateEdit dtFrom;
        private DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbEmployee;
        #endregion Control
        #region Fields
        /// <summary>
        /// Holds the rows from the last dgSearch, bound as the grid's data source; the delete
        /// action checks its count before acting.
        /// </summary>
        private IList<EmployeeServiceEndVO> _employeeServiceEndList = new List<EmployeeServiceEndVO>();
        private EmployeeServiceEndFDM _fdm = new EmployeeServiceEndFDM();
        /// <summary>
        /// One filter object kept for the form's lifetime, so an employee picked through
        /// stbEmployee stays in effect across searches.
        /// </summary>
        private EmployeeServiceEndFDM.Search _search = new EmployeeServiceEndFDM.Search();
        private string msg = "";
        #endregion Fields
        #region Constructors

        public frmEmployeeServiceEndList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Columns must exist before the layout is restored and before data is bound, so grid
		/// creation runs before the first search. An exception stops the remaining steps and is
		/// shown to the user.
		/// </summary>
		private void frmEmployeeServiceEndList_Load(object sender, EventArgs e)
		{
			try
			{
				tabEmployeeServiceEndListInitialize();
				createEmployeeServiceEndGrid();
				InitializeSearch();
				dgSearch();
			}
			catch (Exception ex)
			{
				AppHelper.ShowException(ex);
			}
		}

		private void tabEmployeeServiceEndListInitialize()
		{
			// The localized title is applied only in right-to-left mode; otherwise the designer
			// text stays.
			if (AppHelper.RightToLeft)
			{
				Text = HelperName.EmployeeServiceEndList;
			}
		}

		private void InitializeSearch()
		{
			// The default window runs from one month back to six months ahead, and dgSearch then
			// extends the end to the close of that day.
			dtFrom.DateTime = DateTime.Now.AddMonths(-1);
			dtToDate.DateTime = DateTime.Now.AddMonths(6);
            tsServiceEndList.AddCustomization();
            // Passes the form height and toolbar height so the helper can fit the grid and filter
            // pane under the toolbar.
            ExtensionMethods.AlignControlsInNavGroup(ref gcServiceEndList, ref navBarGroupControlContainer1, Height, tsServiceEndList.Height, 0);
        }
        #endregion Constructors

        #region Private

        private void dgSearch()
        {
            try
            {
                // Rebuilding the date from year, month and day drops the time, so the search
                // starts at midnight of the From day.
                _search.FromDate = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
                // The upper bound is the last moment of the chosen day, so the whole To Date is
                // included. Example: a To Date of 1 March searches up to the end of 1 March.
                _search.ToDate = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
                // An empty box becomes 0. Text such as "abc" makes Convert.ToInt32 throw, and the
                // catch shows the error while the grid keeps its previous rows.
                _search.FromCode = !string.IsNullOrEmpty(tbFromNumber.Text) ? Convert.ToInt32(tbFromNumber.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(tbToNumber.Text) ? Convert.ToInt32(tbToNumber.Text) : 0;
                // Employee is only cleared here, never set; emptying the box is what removes the
                // employee filter.
                if (string.IsNullOrEmpty(stbEmployee.Text))
                    _search.Employee = null;
                _search.Note = tbNote.Text;
                
                // The new list replaces the old one and is bound directly, so the grid always
                // shows the latest query result.
                _employeeServiceEndList = _fdm.GetEmployeeServiceEndListBy(_search);
                gcServiceEndList.DataSource = _employeeServiceEndList;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void createEmployeeServiceEndGrid()
		{
			// index rises by one per column, giving VisibleIndex 1 to 9 in the order columns are
			// added.
			var index = 1;
			var gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "Code";
			gridColumn.FieldName = "Code";
			gridColumn.Caption = HelperName.Code;
			gvServiceEndList.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "CreatedDate";
            gridColumn.FieldName = "CreatedDate";
            gridColumn.Caption = HelperName.RequestDate;
            gridColumn.AddDateFormat();
            gvServiceEndList.Columns.Add(gridColumn);
            gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "Number";
			gridColumn.FieldName = "Number";
			gridColumn.Caption = HelperName.Number;
			gvServiceEndList.Columns.Add(gridColumn);
			gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "ActualServiceEndDate";
			gridColumn.FieldName = "ActualServiceEndDate";
			gridColumn.Caption = HelperName.EndDate;
			gridColumn.AddDateFormat();
			gvServiceEndList.Columns.Add(gridColumn);
			gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "SubmissionDate";
			gridColumn.FieldName = "SubmissionDate";
			gridColumn.Caption = HelperName.SubmissionDate;
			gridColumn.AddDateFormat();
			gvServiceEndList.Columns.Add(gridColumn);
			gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "TransactionDate";
			gridColumn.FieldName = "TransactionDate";
			gridColumn.Caption = HelperName.TransactionDate;
			gridColumn.AddDateFormat();
			gvServiceEndList.Columns.Add(gridColumn);
			gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			// A dotted FieldName binds to a property of the nested Employee object.
			gridColumn.Name = "Employee.Code";
			gridColumn.FieldName = "Employee.Code";
			gridColumn.Caption = HelperName.EmployeeCode;
			gvServiceEndList.Columns.Add(gridColumn);
			gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "Employee.Name";
			gridColumn.FieldName = "Employee.Name";
			gridColumn.Caption = HelperName.EmployeeName;
			gvServiceEndList.Columns.Add(gridColumn);
			gridColumn = new GridColumn();
			gridColumn.VisibleIndex = index++;
			gridColumn.Name = "Note";
			gridColumn.FieldName = "Note";
			gridColumn.Caption = HelperName.Note;
			gvServiceEndList.Columns.Add(gridColumn);

			// The grid is read-only; changes go through the editor dialog.
			gvServiceEndList.OptionsBehavior.Editable = false;
			// Runs after the columns are added so the saved layout can match them by Name.
			gvServiceEndList.RestoreLayoutFromXml(Name);
		}

		private void beginEdit()
		{
			// A negative handle means no data row is focused, so there is nothing to open.
			if (gvServiceEndList.FocusedRowHandle < 0)
			{
				return;
			}
			var id = ((EmployeeServiceEndVO)gvServiceEndList.GetRow(gvServiceEndList.FocusedRowHandle)).Id;
			ShowFormDialog<frmEmployeeServiceEnd>(id, false);
		}

		private void tsServiceEndList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Item names not listed fall to default and do nothing.
			switch (e.ClickedItem.Name)
			{
				default:
					return;
				case "btnExit":
					Close();
					return;
				case "btnAdd":
					ShowFormDialog<frmEmployeeServiceEnd>();
					dgSearch();
					return;
				case "btnEdit":
					beginEdit();
					dgSearch();
					return;
				case "btnDelete":
					if (_employeeServiceEndList.Count == 0)
					{
						return;
					}
					try
					{
						// Reloads the focused record by Id, deletes it, shows the returned
						// message, then refreshes the grid.
						msg = _fdm.Delete(_fdm.GetBy(((EmployeeServiceEndVO)gvServiceEndList.GetRow(gvServiceEndList.FocusedRowHandle)).Id));
						AppHelper.ShowMessage(this, msg);
						dgSearch();
					}
					catch (Exception ex)
					{
						AppHelper.ShowException(this, ex);
					}
					break;
				case "btnPrint":
					gvServiceEndList.ShowRibbonPrintPreview();
					// The bound list is assigned to currentObj after the preview opens.
					currentObj = _employeeServiceEndList;
					return;
				case "btnPrintDefault":
					AppHelper.ShowPrintDefault(gcServiceEndList);
					return;
				case "btnRefresh":
					dgSearch();
					return;
				case "btnShowCustomization":
					AppHelper.ShowCustomizationGridForm(gvServiceEndList, Name);
					break;
			}
		}

		/// <summary>
		/// Creates a new form of type T, applies right-to-left when the app uses it, centers it and
		/// shows it modally. The form is returned only after its dialog has closed.
		/// </summary>
		public Form ShowFormDialog<T>() where T : Form, new()
		{
			var ret = new T();
			if (AppHelper.RightToLeft)
				ret.RightToLeft = RightToLeft.Yes;
			ret.StartPosition = FormStartPosition.CenterScreen;
			ret.Activate();
			ret.ShowDialog();
			return ret;
		}

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // The select result is cast with as, so anything other than an EmployeeVO stores null.
            // No search runs until the next refresh.
            _search.Employee = (sender as WinControls.WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee, default(Guid)) as EmployeeVO;
        }


        #endregion Private
        #region Events

        /// <summary>
        /// Saves under Name, the same key createEmployeeServiceEndGrid restores from.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			gvServiceEndList.SaveLayoutToXml(Name);
		}
		#endregion // Events
 
        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires ItemClicked, SelectClick and Load. The date values set here
        /// are replaced by InitializeSearch on load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeServiceEndList));
            tsServiceEndList = new WinControls.WinToolStripIndex(components);
            navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            dtToDate = new DevDateEdit();
            dtFrom = new DevDateEdit();
            tbNote = new WinControls.WinTextBox(components);
            tbToNumber = new WinControls.WinTextBox(components);
            tbFromNumber = new WinControls.WinTextBox(components);
            gcServiceEndList = new DevExpress.XtraGrid.GridControl();
            gvServiceEndList = new DevExpress.XtraGrid.Views.Grid.GridView();
            stbEmployee = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)navBarControl).BeginInit();
            navBarControl.SuspendLayout();
            navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dtToDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtToDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtFrom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtFrom.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gcServiceEndList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvServiceEndList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)stbEmployee.Properties).BeginInit();
            SuspendLayout();
            // 
            // tsServiceEndList
            // 
            tsServiceEndList.Location = new System.Drawing.Point(0, 0);
            tsServiceEndList.Name = "tsServiceEndList";
            tsServiceEndList.Size = new System.Drawing.Size(1029, 38);
            tsServiceEndList.TabIndex = 11;
            tsServiceEndList.Text = "winToolStripIndex1";
            tsServiceEndList.ItemClicked += tsServiceEndList_ItemClicked;
            // 
            // navBarControl
            // 
            navBarControl.ActiveGroup = navBarGroup1;
            navBarControl.Controls.Add(navBarGroupControlContainer1);
            navBarControl.Dock = DockStyle.Left;
            navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] { navBarGroup1 });
            navBarControl.Location = new System.Drawing.Point(0, 38);
            navBarControl.Name = "navBarControl";
            navBarControl.OptionsNavPane.ExpandedWidth = 223;
            navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            navBarControl.Size = new System.Drawing.Size(223, 538);
            navBarControl.TabIndex = 12;
            navBarControl.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            navBarGroup1.Appearance.Options.UseBackColor = true;
            navBarGroup1.Caption = "Options";
            navBarGroup1.ControlContainer = navBarGroupControlContainer1;
            navBarGroup1.Expanded = true;
            navBarGroup1.GroupClientHeight = 421;
            navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            navBarGroupControlContainer1.Controls.Add(stbEmployee);
            navBarGroupControlContainer1.Controls.Add(dtToDate);
            navBarGroupControlContainer1.Controls.Add(dtFrom);
            navBarGroupControlContainer1.Controls.Add(tbNote);
            navBarGroupControlContainer1.Controls.Add(tbToNumber);
            navBarGroupControlContainer1.Controls.Add(tbFromNumber);
            navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            navBarGroupControlContainer1.Size = new System.Drawing.Size(223, 421);
            navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Normal;
            dtToDate.EditValue = new DateTime(2024, 6, 21, 14, 57, 48, 562);
            dtToDate.Label = "To Date";
            dtToDate.LabelArabic = "الى تاريخ";
            dtToDate.Location = new System.Drawing.Point(79, 48);
            dtToDate.Name = "dtToDate";
            dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtToDate.Properties.MaskSettings.Set("mask", "d");
            dtToDate.Properties.UseMaskAsDisplayFormat = true;
            dtToDate.Size = new System.Drawing.Size(118, 20);
            dtToDate.TabIndex = 2180;
            // 
            // dtFrom
            // 
            dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Normal;
            dtFrom.EditValue = new DateTime(2024, 6, 21, 14, 57, 48, 569);
            dtFrom.Label = "From Date";
            dtFrom.LabelArabic = "من تاريخ";
            dtFrom.Location = new System.Drawing.Point(78, 18);
            dtFrom.Name = "dtFrom";
            dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dtFrom.Properties.MaskSettings.Set("mask", "d");
            dtFrom.Properties.UseMaskAsDisplayFormat = true;
            dtFrom.Size = new System.Drawing.Size(121, 20);
            dtFrom.TabIndex = 2178;
            // 
            // tbNote
            // 
            tbNote.DecmailRound = 2;
            tbNote.DelayedTextChangedTimeout = 0;
            tbNote.IsDecmailRound = false;
            tbNote.Label = "Note";
            tbNote.LabelArabic = "البيان";
            tbNote.Location = new System.Drawing.Point(79, 168);
            tbNote.Name = "tbNote";
            tbNote.Size = new System.Drawing.Size(120, 20);
            tbNote.TabIndex = 2170;
            // 
            // tbToNumber
            // 
            tbToNumber.DecmailRound = 2;
            tbToNumber.DelayedTextChangedTimeout = 0;
            tbToNumber.IsDecmailRound = false;
            tbToNumber.Label = "To No";
            tbToNumber.LabelArabic = "الى رقم";
            tbToNumber.Location = new System.Drawing.Point(78, 108);
            tbToNumber.Name = "tbToNumber";
            tbToNumber.Size = new System.Drawing.Size(120, 20);
            tbToNumber.TabIndex = 1826;
            // 
            // tbFromNumber
            // 
            tbFromNumber.DecmailRound = 2;
            tbFromNumber.DelayedTextChangedTimeout = 0;
            tbFromNumber.IsDecmailRound = false;
            tbFromNumber.Label = "From No";
            tbFromNumber.LabelArabic = "من رقم";
            tbFromNumber.Location = new System.Drawing.Point(78, 78);
            tbFromNumber.Name = "tbFromNumber";
            tbFromNumber.Size = new System.Drawing.Size(120, 20);
            tbFromNumber.TabIndex = 1827;
            // 
            // gcServiceEndList
            // 
            gcServiceEndList.Dock = DockStyle.Fill;
            gcServiceEndList.Location = new System.Drawing.Point(223, 38);
            gcServiceEndList.MainView = gvServiceEndList;
            gcServiceEndList.Name = "gcServiceEndList";
            gcServiceEndList.Size = new System.Drawing.Size(806, 538);
            gcServiceEndList.TabIndex = 13;
            gcServiceEndList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvServiceEndList });
            // 
            // gvServiceEndList
            // 
            gvServiceEndList.GridControl = gcServiceEndList;
            gvServiceEndList.Name = "gvServiceEndList";
            // 
            // stbEmployee
            // 
            stbEmployee.Label = "Employee";
            stbEmployee.LabelArabic = "الموظف";
            stbEmployee.Location = new System.Drawing.Point(78, 138);
            stbEmployee.Name = "stbEmployee";
            stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            stbEmployee.Size = new System.Drawing.Size(119, 20);
            stbEmployee.TabIndex = 2188;
            stbEmployee.SelectClick += stbEmployee_SelectClick;
            // 
            // frmEmployeeServiceEndList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1029, 576);
            Controls.Add(gcServiceEndList);
            Controls.Add(navBarControl);
            Controls.Add(tsServiceEndList);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(2);
            Name = "frmEmployeeServiceEndList";
            Text = "Employee End of Service List";
            Load += frmEmployeeServiceEndList_Load;
            ((System.ComponentModel.ISupportInitialize)navBarControl).EndInit();
            navBarControl.ResumeLayout(false);
            navBarGroupControlContainer1.ResumeLayout(false);
            navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dtToDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtToDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtFrom.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtFrom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gcServiceEndList).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvServiceEndList).EndInit();
            ((System.ComponentModel.ISupportInitialize)stbEmployee.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
