/*
 * Shows a filterable grid of documents. On load the form builds the grid columns, fills the filter
 * panel with defaults and runs a first search. dgSearch copies the panel's values into the shared
 * _search object, asks DocumentFDM.GetDocumentListBy for matches and binds the result to the grid.
 * The selector buttons write the chosen employee, parent document or document type straight into
 * _search, so they take effect on the next refresh. The grid layout is restored from XML after the
 * columns are built and saved again, under the same form-name key, when the form closes.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Commons.Documents;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FDM;
using FDM.HR.HRCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinControls;

namespace HRApp.Common
{
	public partial class frmDocumentReport : AppFormBase
	{
		#region Semantic Fields
		/// <summary>
		/// Holds the list last bound to the grid; the print case and the row height handler both
		/// read it.
		/// </summary>
		IList<DocumentVO> _documentList = new List<DocumentVO>();
		DocumentFDM _fdm = new DocumentFDM();
		/// <summary>
		/// Lives as long as the form. The selector handlers set Employee, Parent and DocumentType
		/// between searches, and dgSearch overwrites the other criteria each time.
		/// </summary>
		DocumentFDM.Search _search = new DocumentFDM.Search();
		string msg = "";
		private int _navBarControl1Height;
        private int _gridTop;
        /// <summary>
        /// One picture editor shared by the Photo column; createGrid registers it with the grid.
        /// </summary>
        RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();
        #endregion
        public frmDocumentReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shrinks the filter panel to 21% of its current height, so 511 pixels gives
        /// Convert.ToInt32(107.31) = 107. The grid then starts right under it. Each collapse
        /// shrinks from the current height, not from the designed one.
        /// </summary>
        private void navBarControl1_GroupCollapsed(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
		{
			navBarControl1.Height = Convert.ToInt32(navBarControl1.Height *0.21);
			gcDocumentList.Top = navBarControl1.Bottom;
			gcDocumentList.Height = this.Height - navBarControl1.Height + tsDocumentReport.Height;

		}

		/// <summary>
		/// Pins the panel to the left edge and fills the rest of the width with the grid, less 1%
		/// of the form width. For example, a 1060 pixel form with a 272 pixel panel gives 1060 -
		/// 272 - Convert.ToInt16(10.6) = 1060 - 272 - 11 = 777.
		/// </summary>
		private void navBarControl1_SizeChanged(object sender, EventArgs e)
		{
            navBarControl1.Left = 0;
			gcDocumentList.Width =  this.Width- navBarControl1.Width - Convert.ToInt16( Width * 0.01);
			gcDocumentList.Left = navBarControl1.Right;
			gcDocumentList.Height = this.Height-5;
		}

		/// <summary>
		/// Order matters: createGrid must add the columns before the saved layout is restored, and
		/// beginEdit fills the combos and dates that dgSearch reads. Any exception is shown and the
		/// form stays open.
		/// </summary>
		private void frmDocumentReport_Load(object sender, EventArgs e)
		{
            try
            {
				createGrid();
				beginEdit();
				dgSearch();
			}
			catch (Exception ex)
			{
                AppHelper.ShowException(ex);
			}
		}

		private void beginEdit()
		{
            if (AppHelper.RightToLeft)
            {
                // In right-to-left mode every filter control is moved to the same left offset, and
                // the title is set here. Because this runs after createGrid, it replaces the title
                // set there.
                navBarControl1.ActiveGroup = navBarGroup1;
				foreach(Control control in navBarGroupControlContainer1.Controls)
                {
					control.Left = AppHelper.ControlLeftShift; 
                }
				this.Text = "تقرير الوثائق";
            }

			// dgSearch casts the selected values back to these enum types.
			cbStatuses.EnumDataSource = typeof(DocumentVO.Statuses);
			cbKinds.EnumDataSource = typeof(DocumentVO.Kinds);
            dtFrom.DateTime = System.DateTime.Now.AddMonths(-1);
            _navBarControl1Height = navBarControl1.Height;
            _gridTop = gcDocumentList.Top;
            // The net From date is now minus one month, then minus one year. For example, 20 June
            // 2025 gives 20 May 2024. The To date is now.
            dtFrom.DateTime = dtFrom.DateTime.AddYears(-1);
            dtToDate.DateTime = System.DateTime.Now;
        }

		private void dgSearch()
		{
            // Takes the code filter from the toolbar item named tbSearch.
            _search.Code = tsDocumentReport.Items["tbSearch"].Text;
            _search.From = dtFrom.DateTime;
            _search.To = dtToDate.DateTime;
            // Convert.ToInt32 throws FormatException on text that is not a whole number. An empty
            // box resets the value to its default.
            if (tbFromNumber.Text != "")
                _search.FromCode = Convert.ToInt32(tbFromNumber.Text);
            else
                _search.FromCode = default;
            if (tbToNumber.Text != "")
                _search.ToCode = Convert.ToInt32(tbToNumber.Text);
            else
                _search.ToCode = default;
			// An "All" selection clears the status filter to the enum default; any other selection
			// is cast to Statuses.
			if (cbStatuses.SelectedValue == (object)"All")
				_search.Status = default;
			else
                _search.Status = (DocumentVO.Statuses)cbStatuses.SelectedValue;
			// Only an empty box clears the employee; otherwise the selection made in
			// stbEmployee_SelectClick is kept.
			if (string.IsNullOrEmpty(stbEmployee.Text))
				_search.Employee = null;
			// Kind is always taken from the combo; the designer sets ShowUnselectedItem to false
			// for cbKinds.
			_search.Kind = (DocumentVO.Kinds)cbKinds.SelectedValue;
            // An empty type box resets the filter to Guid.Empty; otherwise the Id stored by
            // stbDocumentType_SelectClick is kept.
            if (string.IsNullOrEmpty(stbDocumentType.Text))
                _search.DocumentType = Guid.Empty;
            _search.IsIssueDate = cbIssueDate.Checked;
            // Each search replaces the list and rebinds the grid to it.
            _documentList = _fdm.GetDocumentListBy(_search);
            gcDocumentList.DataSource = _documentList;

        }

		private void stbEmployee_SelectClick(object sender, EventArgs e)
		{
			// The as casts give null when the dialog returns nothing of the expected type, which
			// clears that criterion.
			_search.Employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
		}

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // dgSearch does not touch Parent, so it stays set until another selection is made.
            _search.Parent = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.DocumentMain) as DocumentVO;
        }

		private void tsDocumentReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// Dispatches on the toolbar item's Name, so renaming an item silently disables its
			// action.
			switch (e.ClickedItem.Name)
			{
				case "btnExit":
					this.Close();
					break;
				case "btnPrint":
					currentObj = _documentList;
					break;
				case "btnPrintDefault":
                    // Builds the label/value header pairs for the default printout. Labels follow
                    // the current language. Dates and employee come from _search, so they reflect
                    // the last search and not unsaved panel edits. The employee name is null when
                    // no employee is set.
                    PrintDefaultHelper.tupleList = new List<Tuple<string, string>>
                    {
                        new Tuple<string, string>(this.Text,this.Text),
                        new Tuple<string, string>(AppHelper.RightToLeft?dtFrom.LabelArabic:dtFrom.Label,_search.From.ToShortDateString()),
                        new Tuple<string, string>(AppHelper.RightToLeft?dtToDate.LabelArabic:dtToDate.Label,_search.To.ToShortDateString()),
                        new Tuple<string, string>(AppHelper.RightToLeft?cbKinds.LabelArabic:cbKinds.Label,cbKinds.SelectedText),
                        new Tuple<string, string>(AppHelper.RightToLeft?cbStatuses.LabelArabic:cbStatuses.Label,cbStatuses.SelectedText),
                        new Tuple<string, string>(AppHelper.RightToLeft?stbEmployee.LabelArabic:stbEmployee.Label,_search.Employee?.Name),
                        new Tuple<string, string>(AppHelper.RightToLeft?"":"","")
                        
                    };
                    AppHelper.ShowPrintDefault(gcDocumentList);
					break;
                case "btnRefresh":
					dgSearch();
					break;
				case "btnShowCustomization":
                    // Uses this.Name as the key, the same key used for layout restore and save.
                    AppHelper.ShowCustomizationGridForm(gvDocumentList, this.Name);
					break;
			}
		}

		private void gvDocumentList_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
		{
            // Negative handles are not data rows, for example the auto filter row. Data rows with
            // a photo get 120 pixels, matching the Photo column width.
            if (e.RowHandle > -1)
            {
				if (_documentList[e.RowHandle].Photo != null)
				{
					e.RowHeight = 120;
				}
            }
        }
        private void createGrid()
        {
            // Counter for VisibleIndex. Photo gets 1 and leaves i at 2, so Code gets 2,
            // DocumentCode 3, and so on in the order added.
            byte i = 1;

            //Photo
            GridColumn col = new GridColumn();
            col.VisibleIndex = i;

            col.Name = "Photo";
            col.FieldName = "Photo";
			// The caption overlays each picture with the row's Name on white at alpha 200.
			photoEditor.Caption.Appearance.BackColor = Color.FromArgb(200, Color.White);
			photoEditor.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);
			photoEditor.Caption.Text = "{Name}";
			photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;

			gcDocumentList.RepositoryItems.Add(photoEditor);

			// BestFit is overridden by the fixed width set just after it.
			col.BestFit();
            col.ColumnEdit = photoEditor;
			col.Width = 120;

			col.VisibleIndex = i++;
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Code";
            col.FieldName = "Code";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "DocumentCode";
            col.FieldName = "DocumentCode";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Name";
            col.FieldName = "Name";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "DocumentType.Name";
            col.FieldName = "DocumentType.Name";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "IssueDate";
            col.FieldName = "IssueDate";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "ExpiryDate";
            col.FieldName = "ExpiryDate";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "StatusDescription";
            col.FieldName = "StatusDescription";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "IssuePlace";
            col.FieldName = "IssuePlace";
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Employee.Code";
            col.FieldName = "Employee.Code";
            col.Caption = HelperName.EmployeeCode;
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Employee.Number";
            col.FieldName = "Employee.Number";
            col.Caption = HelperName.EmployeeNumber;
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Employee.Name";
            col.FieldName = "Employee.Name";
            col.Caption = HelperName.EmployeeName;
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Employee.ServiceEndDate";
            col.FieldName = "Employee.ServiceEndDate";
            col.Caption = HelperName.ServiceEnd;
            // Added with an index but hidden, so a user can bring it back through customization.
            col.Visible = false;
            gvDocumentList.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "CostCenter.Name";
            col.FieldName = "CostCenter.Name";
            col.Caption = HelperName.CostCenter;
            gvDocumentList.Columns.Add(col);

            // Only these nine captions depend on the language; the employee code, number, service
            // end and cost center columns keep the HelperName captions.
            if (!AppHelper.RightToLeft)
            {
                gvDocumentList.Columns["Code"].Caption = "Code";
                gvDocumentList.Columns["DocumentCode"].Caption = "DocumentCode";
                gvDocumentList.Columns["Name"].Caption = "Name";
                gvDocumentList.Columns["IssueDate"].Caption = "Issue Date";
                gvDocumentList.Columns["ExpiryDate"].Caption = "Expiry Date";
                gvDocumentList.Columns["IssuePlace"].Caption = "Issue Place";
                gvDocumentList.Columns["StatusDescription"].Caption = "Status Description";
                gvDocumentList.Columns["Employee.Name"].Caption = "Employee Name";
                gvDocumentList.Columns["DocumentType.Name"].Caption = "Document Type";
            }
            else
            {
                gvDocumentList.Columns["Code"].Caption = "رقم الهوية";
                gvDocumentList.Columns["DocumentCode"].Caption = "الرقم";
                gvDocumentList.Columns["Name"].Caption = "اسم";
                gvDocumentList.Columns["IssueDate"].Caption = "تاريخ الاصدار";
                gvDocumentList.Columns["ExpiryDate"].Caption = "تاريخ الانتهاء";
                gvDocumentList.Columns["IssuePlace"].Caption = "مكان الاصدار";
                gvDocumentList.Columns["StatusDescription"].Caption = "الحالة";
                gvDocumentList.Columns["Employee.Name"].Caption = "اسم الموظف";
                gvDocumentList.Columns["DocumentType.Name"].Caption = "نوع الوثيقة";
                this.Text = "دليل الوثائق";

            }
            
            // Rows are read-only; editing goes through the double-click handler instead.
            gvDocumentList.OptionsBehavior.Editable = false;
            gvDocumentList.OptionsView.ShowAutoFilterRow = true;
            // Must follow the column setup, so that the saved layout can apply to the columns
            // added above.
            AppHelper.RestoreLayoutFromXml(this.gvDocumentList, this.Name);
        }

        private void gvDocumentList_DoubleClick(object sender, EventArgs e)
        {
			// Passes the grid view by reference to the shared document edit routine.
			DocumentHelper.DocumentEdit(ref gvDocumentList);
        }

        private void stbDocumentType_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.DocumentType);
            frm.ShowDialog();
            // The dialog returns its choice through AppHelper.Obj. If nothing of this type comes
            // back, the box text and the filter stay as they were.
            if (AppHelper.Obj is HRDictionaryVO documentTypeVO)
            {
                stbDocumentType.Text = documentTypeVO.Name;
				_search.DocumentType = documentTypeVO.Id;
            }

        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Saved under the same key that createGrid restores from, so the column order and
            // sizes persist between openings.
            AppHelper.SaveLayoutToXml(this.gvDocumentList, this.Name);
        }
	}
}
