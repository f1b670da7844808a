/*
 * Lists salary allowance and deduction records in a grid and filters them with the search panel
 * beside it. On load, the form builds the grid columns, adjusts the panel for right-to-left mode,
 * fills the filter controls and runs a first search. dgSearch copies every filter control into the
 * shared _search object and rebinds the grid to what SalaryElementFDM returns. The toolbar handler
 * opens the edit dialog, deletes, prints or imports, then calls dgSearch again so the grid shows
 * the change. The grid layout is restored at load and saved at close, both under the form's Name.
 */
using DevExpress.Data;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using WinControls;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FDM.HR.Salaray;
using FDM.HR.Salary;
using Data.VO.HR;
using Data.VO.HR.Salary;

namespace HRApp.Salary
{
	/// <summary>
	/// Index form for salary elements; it does not edit records itself and passes the chosen record
	/// Id to frmSalaryElement through AppHelper.Id.
	/// </summary>
	public class frmSalaryElementIndex : AppServer.BaseForm.AppFormBase
	{
		private System.ComponentModel.IContainer components;
		private WinToolStripIndex tsSalaryElementIndex;
		private DevExpress.XtraGrid.GridControl gcSalaryElementIndex;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryElementIndex;
		private DevExpress.XtraNavBar.NavBarControl navBarControl;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
		private WinTextBox tbNote;
		private WinTextBox tbToCode;
		private WinTextBox tbFromCode;
		private System.Windows.Forms.Label lUsers;
		private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
		private WinComboBox cbElementKind;
		private WinLookUpEdit cbStatus;
		private WinControls.DevExpressControls.DevDateEdit dtToDate;
		private WinControls.DevExpressControls.DevDateEdit dtFrom;
		private WinLookUpEdit cbEmployeeStatus;
		private WinButtonEdit stbEmployee;
		private WinButtonEdit stbBranch;

		/// <summary>
		/// Holds the rows returned by the last search; it is the grid's data source, the list given
		/// to printing and the emptiness check before a delete.
		/// </summary>
		private IList<SalaryElementVO> _salaryElements = new List<SalaryElementVO>();
		private SalaryElementFDM _fdm = new SalaryElementFDM();
		/// <summary>
		/// One search object is kept for the form's life. The select handlers write Employee and
		/// Branch into it directly, and dgSearch overwrites the other filters on each run.
		/// </summary>
		private SalaryElementFDM.Search _search = new SalaryElementFDM.Search();
		/// <summary>
		/// Receives the message returned by the last delete so it can be shown to the user.
		/// </summary>
		private string msg = "";


		public frmSalaryElementIndex()
		{
			InitializeComponent();
		}

		#region LOADERS
		/// <summary>
		/// The order of these calls matters. dgSearch unboxes the status lookups and reads the date
		/// pickers, and InitializeSearch fills those controls first. Any failure is shown in a
		/// message instead of closing the form.
		/// </summary>
		private void frmOrderIndex_Load(object sender, System.EventArgs e)
		{
			try
			{
				createSalaryElementGrid();
				layOutControls();
				InitializeSearch();
				dgSearch();
			}
			catch (Exception ex)
			{
				AppHelper.ShowException(this, ex);
			}
		}

		/// <summary>
		/// Only right-to-left mode changes anything here. Every panel control except the users
		/// label is moved to the shared left offset, and the form title is replaced with Arabic
		/// text.
		/// </summary>
		private void layOutControls()
		{
			if (AppHelper.RightToLeft)
			{
				foreach (System.Windows.Forms.Control item in navBarGroupControlContainer1.Controls)
				{
					if (item.Name.Equals("lUsers"))
					{
						// The position is computed before the text is replaced, so it uses the
						// English caption's length. With the designer sizes, 119 + 41 + 5
						// ("Users") gives 165.
						item.Left = cbUsers.Width + item.Width + item.Text.Length;
						item.Text = "المستخدمين";
					}					
					else
						item.Left = AppHelper.ControlLeftShift;
				}
				this.Text = "البدلات/الحسومات";
			}
		}
		#endregion

		#region tsOrderIndex

		/// <summary>
		/// Dispatches on the toolbar item's Name. The add, edit, delete and import cases call
		/// dgSearch afterwards, so the grid is reloaded once the dialog or server call returns.
		/// </summary>
		private void tsOrderIndex_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
		{
			switch (e.ClickedItem.Name)
			{
				case "btnExit":
					this.Close();
					break;
				case "btnAdd":
					// Add mode passes a freshly constructed Guid, while edit mode passes the
					// focused row's Id. frmSalaryElement reads whichever value AppHelper.Id holds
					// when it opens.
					AppHelper.Id = new Guid();
					ShowFormDialog<frmSalaryElement>();
					dgSearch();
					break;
				case "btnEdit":
					beginEdit();
					dgSearch();
					break;
				case "btnDelete":
					// An empty result list ends the delete silently. Otherwise the focused row's
					// object is sent to the data layer, and the returned text is shown before the
					// list is reloaded.
					if (_salaryElements.Count == 0)
						return;
        
					try
					{
						msg = _fdm.Delete((SalaryElementVO)gvSalaryElementIndex.GetRow(gvSalaryElementIndex.FocusedRowHandle));
						AppHelper.ShowMessage(this, msg);    
						dgSearch(); 						
					}
					catch (Exception ex)
					{
						AppHelper.ShowException(this, ex);
					}
					break;

				case "btnPrint":
					// Hands the current result list to the base form's currentObj.
					currentObj = _salaryElements;
					break;
				case "btnPrintDefault":
						AppHelper.ShowPrintDefault(gcSalaryElementIndex);
					break;
				case "btnRefresh":
					try
					{
						dgSearch();
					}
					catch (Exception ex)
					{
						AppHelper.ShowException(this, ex);
					}
					break;
				case "btnImport":
					try
					{
						// The import dialog is disposed as soon as ShowImportForm returns, and the
						// list is then searched again to pick up the imported rows.
						using (AppServer.Commons.frmImportFromExcel ImportForm = new AppServer.Commons.frmImportFromExcel())
						{
							ImportForm.ShowImportForm(AppServer.Commons.frmImportFromExcel.ImportKinds.SalaryElement);
						}
						dgSearch();
					}
					catch (Exception ex)
					{
						AppHelper.ShowException(this, ex);
					}
					break;
				case "btnShowCustomization":
					try
					{
						AppHelper.ShowCustomizationGridForm(gvSalaryElementIndex, this.Name);
					}
					catch (Exception ex)
					{
						AppHelper.ShowException(this, ex);
					}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// A negative handle means no data row is focused, for example on an empty grid, so nothing
		/// opens. Both the Edit button and a grid double-click come here.
		/// </summary>
		private void beginEdit()
		{
			if (gvSalaryElementIndex.FocusedRowHandle < 0)
				return;
			AppHelper.Id = ((SalaryElementVO)gvSalaryElementIndex.GetRow(gvSalaryElementIndex.FocusedRowHandle)).Id;
			ShowFormDialog<frmSalaryElement>();
		}

		#endregion

		#region OrderGridView



		/// <summary>
		/// Adds the columns in display order, with visibleIndex counting up from 0. Code gets a
		/// count footer, and the four money columns get sum footers.
		/// </summary>
		private void createSalaryElementGrid()
		{
			int visibleIndex = 0;

			GridColumn colCode = new GridColumn();
			colCode.VisibleIndex = visibleIndex++;
			colCode.Name = "Code";
			colCode.FieldName = "Code";
			colCode.AddFooterSummary(SummaryItemType.Count, ref gvSalaryElementIndex);
			gvSalaryElementIndex.Columns.Add(colCode);


			GridColumn colElementDate = new GridColumn();
			colElementDate.VisibleIndex = visibleIndex++;
			colElementDate.Name = "ElementDate";
			colElementDate.FieldName = "ElementDate";
			gvSalaryElementIndex.Columns.Add(colElementDate);


			GridColumn colEmployeeCode = new GridColumn();
			colEmployeeCode.VisibleIndex = visibleIndex++;
			colEmployeeCode.Name = "Employee.Code";
			colEmployeeCode.FieldName = "Employee.Code";
			gvSalaryElementIndex.Columns.Add(colEmployeeCode);

			GridColumn colEmployee = new GridColumn();
			colEmployee.VisibleIndex = visibleIndex++;
			colEmployee.Name = "Employee";
			// The column is named "Employee" but bound to Employee.Name. The caption code below
			// looks it up by the field name, which is what the Columns indexer matches.
			colEmployee.FieldName = "Employee.Name";
			gvSalaryElementIndex.Columns.Add(colEmployee);

			GridColumn colIsActive = new GridColumn();
			colIsActive.VisibleIndex = visibleIndex++;
			colIsActive.Name = "IsActive";
			colIsActive.FieldName = "IsActive";
			gvSalaryElementIndex.Columns.Add(colIsActive);
			
			GridColumn colEmployeeBranch = new GridColumn();
			colEmployeeBranch.VisibleIndex = visibleIndex++;
			colEmployeeBranch.Name = "Branch.Name";
			colEmployeeBranch.FieldName = "Branch.Name";
			colEmployeeBranch.Caption = Data.CommonMethods.HelperName.Branch;
			gvSalaryElementIndex.Columns.Add(colEmployeeBranch);



			GridColumn colBasicSaraly = new GridColumn();
			colBasicSaraly.VisibleIndex = visibleIndex++;
			colBasicSaraly.Name = "BasicSaraly";
			colBasicSaraly.FieldName = "BasicSaraly";
			colBasicSaraly.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryElementIndex);
			gvSalaryElementIndex.Columns.Add(colBasicSaraly);

			GridColumn colAllowanceSum = new GridColumn();
			colAllowanceSum.VisibleIndex = visibleIndex++;
			colAllowanceSum.Name = "AllowanceSum";
			colAllowanceSum.FieldName = "AllowanceSum";
			colAllowanceSum.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryElementIndex);
			gvSalaryElementIndex.Columns.Add(colAllowanceSum);

			GridColumn colDeductionSum = new GridColumn();
			colDeductionSum.VisibleIndex = visibleIndex++;
			colDeductionSum.Name = "DeductionSum";
			colDeductionSum.FieldName = "DeductionSum";
			colDeductionSum.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryElementIndex);
			gvSalaryElementIndex.Columns.Add(colDeductionSum);

			GridColumn colSalaryTotal = new GridColumn();
			colSalaryTotal.VisibleIndex = visibleIndex++;
			colSalaryTotal.Name = "SalaryTotal";
			colSalaryTotal.FieldName = "SalaryTotal";
			colSalaryTotal.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryElementIndex);
			gvSalaryElementIndex.Columns.Add(colSalaryTotal);

			GridColumn colNote = new GridColumn();
			colNote.VisibleIndex = visibleIndex++;
			colNote.Name = "Note";
			colNote.FieldName = "Note";
			colNote.OptionsColumn.AllowEdit = false;
			gvSalaryElementIndex.Columns.Add(colNote);

			GridColumn colProfession = new GridColumn();
			colProfession.VisibleIndex = visibleIndex++;
			colProfession.Name = "Employee.Profession.Name";
			colProfession.FieldName = "Employee.Profession.Name";
			colProfession.Caption = "Profession";
			gvSalaryElementIndex.Columns.Add(colProfession);

			GridColumn colJoiningDate = new GridColumn();
			colJoiningDate.VisibleIndex = visibleIndex++;
			colJoiningDate.Name = "Employee.JoiningDate";
			colJoiningDate.FieldName = "Employee.JoiningDate";
			colJoiningDate.Caption = Data.CommonMethods.HelperName.JoiningDate;
			gvSalaryElementIndex.Columns.Add(colJoiningDate);

			// In left-to-right mode the money columns keep their default captions. Branch,
			// profession and joining date were captioned above for both modes.
			if (!AppHelper.RightToLeft)
			{
				gvSalaryElementIndex.Columns["Code"].Caption = "Code";
				gvSalaryElementIndex.Columns["ElementDate"].Caption = "Date";
				gvSalaryElementIndex.Columns["IsActive"].Caption = "Is Active";
				gvSalaryElementIndex.Columns["Note"].Caption = "Note";
				gvSalaryElementIndex.Columns["Employee.Name"].Caption = "Employee Name";
				gvSalaryElementIndex.Columns["Employee.Code"].Caption = "Employee Code";
			}
			else
			{
				gvSalaryElementIndex.Columns["Code"].Caption = "كود";
				gvSalaryElementIndex.Columns["ElementDate"].Caption = "التاريخ";
				gvSalaryElementIndex.Columns["IsActive"].Caption = "الحالة";
				gvSalaryElementIndex.Columns["Note"].Caption = "البيان";
				gvSalaryElementIndex.Columns["Employee.Name"].Caption = "إسم الموظف";
				gvSalaryElementIndex.Columns["Employee.Code"].Caption = "كود الموظف";
				gvSalaryElementIndex.Columns["BasicSaraly"].Caption = "الراتب الاساسي";
				gvSalaryElementIndex.Columns["AllowanceSum"].Caption = "إجمالي الاضافات";
				gvSalaryElementIndex.Columns["DeductionSum"].Caption = "إجمالي الحسومات";
				gvSalaryElementIndex.Columns["SalaryTotal"].Caption = "الراتب الاجمالي";
			}
			// All four money columns share the numeric format from AppHelper, so their cells and
			// their footer sums display the same way.
			gvSalaryElementIndex.Columns["BasicSaraly"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gvSalaryElementIndex.Columns["BasicSaraly"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
			gvSalaryElementIndex.Columns["AllowanceSum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gvSalaryElementIndex.Columns["AllowanceSum"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
			gvSalaryElementIndex.Columns["DeductionSum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gvSalaryElementIndex.Columns["DeductionSum"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
			gvSalaryElementIndex.Columns["SalaryTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			gvSalaryElementIndex.Columns["SalaryTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;


			gvSalaryElementIndex.OptionsBehavior.Editable = false;

			// Runs after every column exists, so a layout the user saved earlier can reorder or
			// hide them. The layout is keyed by this.Name, the same key used when it is saved at
			// close.
			AppHelper.RestoreLayoutFromXml(gvSalaryElementIndex, this.Name);
		InitSummaries();
		}

		/// <summary>
		/// Currently empty; it is called once after the grid layout is restored.
		/// </summary>
		private void InitSummaries()
		{

		}

		#endregion		

		#region InitializeSearch

		private void InitializeSearch()
		{
			// Adds the toolbar items that go with the import and grid-customization cases handled
			// in tsOrderIndex_ItemClicked.
			tsSalaryElementIndex.AddToolStripImport();
			tsSalaryElementIndex.AddCustomization();
				
			
			// The default range starts one month back and ends today.
			dtFrom.DateTime = DateTime.Now.AddMonths(-1);
			dtToDate.DateTime = DateTime.Now;

			// The element kind list is built from the ElementKinds enum. In dgSearch, index 0 is
			// treated as no kind filter.
			cbElementKind.EnumDataSource = typeof(SalaryElementItemVO.ElementKinds);		

			cbEmployeeStatus.DataSourceEnum(typeof(EmployeeVO.EmployeeStatuses));
			// Employee status defaults to Enabled, and element status below defaults to All. These
			// defaults shape the first search run from the load handler.
			cbEmployeeStatus.EditValue = EmployeeVO.EmployeeStatuses.Enabled;

			//2- Users
			foreach (var item in _fdm.GetAllUsersForSearch())
			{
				// Each user becomes an unchecked item with the user's Id in Tag. dgSearch casts
				// that Tag back to Guid, so nothing but Guids may be stored there.
				DevExpress.XtraEditors.Controls.CheckedListBoxItem cli = new DevExpress.XtraEditors.Controls.CheckedListBoxItem();
				cli.Description = item.Name;
				cli.Tag = item.Id;
				cli.CheckState = System.Windows.Forms.CheckState.Unchecked;
				cbUsers.Properties.Items.Add(cli);
			}

			cbStatus.DataSourceEnum(typeof(SalaryElementVO.ElementStatus));
			cbStatus.EditValue = SalaryElementVO.ElementStatus.All;
		}

		#endregion

		#region dgSearch

		/// <summary>
		/// Rebuilds the search criteria from the panel, asks SalaryElementFDM for matching records
		/// and rebinds the grid. The load handler, the toolbar and the add and edit paths all call
		/// it.
		/// </summary>
		private void dgSearch()
		{		
			/* ==================== 
			 * [Assig Values to VO]
			 * =====================
			 */
			_search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month , dtFrom.DateTime.Day);
			// The end bound is the last moment of the picked to-day, while the start is cut to
			// midnight, so entries later on that day are included.
			_search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
			// An empty box sends 0 for the code bound; non-numeric text makes Convert.ToInt32
			// throw, and dgSearch has no catch of its own, so its callers report the error.
			_search.FromCode = !string.IsNullOrEmpty(tbFromCode.Text)? Convert.ToInt32(tbFromCode.Text):0;
			_search.ToCode = !string.IsNullOrEmpty(tbToCode.Text)? Convert.ToInt32(tbToCode.Text) : 0;
			// Employee and Branch are set only by the select handlers. They are cleared here only
			// when the box is fully empty, so otherwise the last entity picked stays in the
			// filter.
			if (stbEmployee.Text.Equals(""))
			{
				_search.Employee = null;
			}
			if (stbBranch.Text.Equals(""))
			{
				_search.Branch = null;
			}
			//================
			if (cbElementKind.SelectedIndex == 0)
			{
 				// Index 0 is the leading entry in the kind list, and it is mapped to null so the
 				// kind is left out of the filter.
 				_search.ElementKind = null;
			}
			else
			{
				_search.ElementKind = (SalaryElementItemVO.ElementKinds)cbElementKind.SelectedValue;
 			}
			_search.Note = tbNote.Text;
			//================
			_search.UserIds.Clear();
			// The user list is rebuilt on every search. When no user is checked, UserIds is left
			// empty.
			for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
			{
				if (cbUsers.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
				{
					_search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
				}
			}
			// These casts unbox EditValue straight to the enum; both lookups get a value when the
			// form is laid out.
			_search.ElementStatus = (SalaryElementVO.ElementStatus)cbStatus.EditValue;
			_search.EmployeeStatus = (EmployeeVO.EmployeeStatuses)cbEmployeeStatus.EditValue; 



			// The new list replaces the old one entirely, so the later delete and print paths
			// always act on the rows currently shown.
			_salaryElements = _fdm.GetSalaryElementListBy(_search);
			gcSalaryElementIndex.DataSource = _salaryElements;
 		}

		#endregion

		private void gvOrderIndex_DoubleClick(object sender, System.EventArgs e)
		{
			beginEdit();
		}

		private void navBarControl_SizeChanged(object sender, System.EventArgs e)
		{
			// Hands the panel, grid, toolbar and form size to a shared helper that resizes the
			// grid when the panel changes size.
			ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref gcSalaryElementIndex, tsSalaryElementIndex, this.Height, this.Width);
		}


		private void stbEmployee_SelectClick(object sender, System.EventArgs e)
		{
			// Stores whatever the entity picker returns. The "as" cast makes any non-employee
			// result null, which removes the employee filter.
			_search.Employee = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Employee) as EmployeeVO;
		}
		private void stbBranch_SelectClick(object sender, System.EventArgs e)
		{
			_search.Branch = (sender as WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.branch) as Data.VO.Commons.BranchVO;
		}

		private void stbProperty_SelectClick(object sender, System.EventArgs e)
		{
			AppServer.BaseForm.frmServerSelect form = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.Item);
			form.ShowDialog();
		}

		private void cbEmployeeStatus_EditValueChanged(object sender, System.EventArgs e)
		{

		}

		private void dtToDate_EditValueChanged(object sender, System.EventArgs e)
		{

		}

		private void dtFrom_EditValueChanged(object sender, System.EventArgs e)
		{

		}

		private void cbStatus_EditValueChanged(object sender, System.EventArgs e)
		{

		}

		private void tbNote_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void tbToCode_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void tbFromCode_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void cbUsers_EditValueChanged(object sender, System.EventArgs e)
		{

		}

		private void stbEmployee_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void stbBranch_TextChanged(object sender, System.EventArgs e)
		{

		}

		private void cbElementKind_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void frmSalaryElementIndex_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves the grid layout under the same form-name key that createSalaryElementGrid
			// restores from at load.
			AppHelper.SaveLayoutToXml(gvSalaryElementIndex,this.Name);
		}


		#region Generated
		/// <summary>
		/// Disposes the designer container, which owns the toolbar and the three text boxes created
		/// with it, and then runs the base form's disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built setup. Besides positions and labels, it wires the toolbar click, grid
		/// double-click, panel resize, Load and FormClosing events that drive the rest of the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			tsSalaryElementIndex = new WinControls.WinToolStripIndex(this.components);
			gcSalaryElementIndex = new DevExpress.XtraGrid.GridControl();
			gvSalaryElementIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
			navBarControl = new DevExpress.XtraNavBar.NavBarControl();
			navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			cbEmployeeStatus = new WinControls.WinLookUpEdit();
			dtToDate = new WinControls.DevExpressControls.DevDateEdit();
			dtFrom = new WinControls.DevExpressControls.DevDateEdit();
			cbStatus = new WinControls.WinLookUpEdit();
			tbNote = new WinControls.WinTextBox(this.components);
			tbToCode = new WinControls.WinTextBox(this.components);
			tbFromCode = new WinControls.WinTextBox(this.components);
			lUsers = new System.Windows.Forms.Label();
			cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			cbElementKind = new WinControls.WinComboBox();
			stbEmployee = new WinControls.WinButtonEdit();
			stbBranch = new WinControls.WinButtonEdit();
			((System.ComponentModel.ISupportInitialize)(gcSalaryElementIndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gvSalaryElementIndex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(navBarControl)).BeginInit();
			navBarControl.SuspendLayout();
			navBarGroupControlContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(cbEmployeeStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtToDate.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtToDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtFrom.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dtFrom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cbStatus.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cbUsers.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(stbEmployee.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(stbBranch.Properties)).BeginInit();
			SuspendLayout();
			// 
			// tsSalaryElementIndex
			// 
			tsSalaryElementIndex.Location = new System.Drawing.Point(0, 0);
			tsSalaryElementIndex.Name = "tsSalaryElementIndex";
			tsSalaryElementIndex.Size = new System.Drawing.Size(1124, 38);
			tsSalaryElementIndex.TabIndex = 3;
			tsSalaryElementIndex.Text = "winToolStripIndex1";
			tsSalaryElementIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsOrderIndex_ItemClicked);
			// 
			// gcSalaryElementIndex
			// 
			gcSalaryElementIndex.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			gcSalaryElementIndex.Location = new System.Drawing.Point(240, 40);
			gcSalaryElementIndex.MainView = gvSalaryElementIndex;
			gcSalaryElementIndex.Name = "gcSalaryElementIndex";
			gcSalaryElementIndex.Size = new System.Drawing.Size(884, 528);
			gcSalaryElementIndex.TabIndex = 2;
			gcSalaryElementIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvSalaryElementIndex });
			// 
			// gvSalaryElementIndex
			// 
			gvSalaryElementIndex.GridControl = gcSalaryElementIndex;
			gvSalaryElementIndex.Name = "gvSalaryElementIndex";
			gvSalaryElementIndex.DoubleClick += new System.EventHandler(this.gvOrderIndex_DoubleClick);
			// 
			// navBarControl
			// 
			navBarControl.ActiveGroup = navBarGroup1;
			navBarControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			navBarControl.Controls.Add(navBarGroupControlContainer1);
			navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] { navBarGroup1 });
			navBarControl.Location = new System.Drawing.Point(4, 40);
			navBarControl.Name = "navBarControl";
			navBarControl.OptionsNavPane.ExpandedWidth = 231;
			navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.ExplorerBar;
			navBarControl.Size = new System.Drawing.Size(231, 528);
			navBarControl.TabIndex = 8;
			navBarControl.Text = "navBarControl1";
			navBarControl.SizeChanged += new System.EventHandler(this.navBarControl_SizeChanged);
			// 
			// navBarGroup1
			// 
			navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
			navBarGroup1.Appearance.Options.UseBackColor = true;
			navBarGroup1.Caption = "Options";
			navBarGroup1.ControlContainer = navBarGroupControlContainer1;
			navBarGroup1.Expanded = true;
			navBarGroup1.GroupClientHeight = 425;
			navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			navBarGroup1.Name = "navBarGroup1";
			// 
			// navBarGroupControlContainer1
			// 
			navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
			navBarGroupControlContainer1.Controls.Add(stbBranch);
			navBarGroupControlContainer1.Controls.Add(stbEmployee);
			navBarGroupControlContainer1.Controls.Add(cbEmployeeStatus);
			navBarGroupControlContainer1.Controls.Add(dtToDate);
			navBarGroupControlContainer1.Controls.Add(dtFrom);
			navBarGroupControlContainer1.Controls.Add(cbStatus);
			navBarGroupControlContainer1.Controls.Add(tbNote);
			navBarGroupControlContainer1.Controls.Add(tbToCode);
			navBarGroupControlContainer1.Controls.Add(tbFromCode);
			navBarGroupControlContainer1.Controls.Add(lUsers);
			navBarGroupControlContainer1.Controls.Add(cbUsers);
			navBarGroupControlContainer1.Controls.Add(cbElementKind);
			navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
			navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 443);
			navBarGroupControlContainer1.TabIndex = 0;
			// 
			// cbEmployeeStatus
			// 
			cbEmployeeStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cbEmployeeStatus.IsTaxPeriod = false;
			cbEmployeeStatus.IsFinancialYear = false;
			cbEmployeeStatus.Label = "Effect Kind";
			cbEmployeeStatus.LabelArabic = "التأثير";
			cbEmployeeStatus.Location = new System.Drawing.Point(77, 320);
			cbEmployeeStatus.Name = "cbEmployeeStatus";
			cbEmployeeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cbEmployeeStatus.ShowUnselectedItem = false;
			cbEmployeeStatus.Size = new System.Drawing.Size(121, 20);
			cbEmployeeStatus.TabIndex = 2205;
			cbEmployeeStatus.EditValueChanged += new System.EventHandler(cbEmployeeStatus_EditValueChanged);
			// 
			// dtToDate
			// 
			dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Tas_Date;
			dtToDate.EditValue = new DateTime(2024, 6, 22, 12, 18, 19, 576);
			dtToDate.Label = "To Date";
			dtToDate.LabelArabic = "الى تاريخ";
			dtToDate.Location = new System.Drawing.Point(78, 49);
			dtToDate.Name = "dtToDate";
			dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			dtToDate.Properties.MaskSettings.Set("mask", "d");
			dtToDate.Properties.UseMaskAsDisplayFormat = true;
			dtToDate.Size = new System.Drawing.Size(119, 20);
			dtToDate.TabIndex = 2193;
			dtToDate.EditValueChanged += new System.EventHandler(dtToDate_EditValueChanged);
			// 
			// dtFrom
			// 
			dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.Tas_Date;
			dtFrom.EditValue = new DateTime(2024, 6, 22, 12, 18, 19, 586);
			dtFrom.Label = "From Date";
			dtFrom.LabelArabic = "من تاريخ";
			dtFrom.Location = new System.Drawing.Point(78, 19);
			dtFrom.Name = "dtFrom";
			dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			dtFrom.Properties.MaskSettings.Set("mask", "d");
			dtFrom.Properties.UseMaskAsDisplayFormat = true;
			dtFrom.Size = new System.Drawing.Size(119, 20);
			dtFrom.TabIndex = 2191;
			dtFrom.EditValueChanged += new System.EventHandler(dtFrom_EditValueChanged);
			// 
			// cbStatus
			// 
			cbStatus.IsTaxPeriod = false;
			cbStatus.IsFinancialYear = false;
			cbStatus.Label = "Status";
			cbStatus.LabelArabic = "الحالة";
			cbStatus.Location = new System.Drawing.Point(77, 290);
			cbStatus.Name = "cbStatus";
			cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cbStatus.ShowUnselectedItem = false;
			cbStatus.Size = new System.Drawing.Size(120, 20);
			cbStatus.TabIndex = 2179;
			cbStatus.EditValueChanged += new System.EventHandler(cbStatus_EditValueChanged);
			// 
			// tbNote
			// 
			tbNote.DecmailRound = 2;
			tbNote.DelayedTextChangedTimeout = 0;
			tbNote.IsDecmailRound = false;
			tbNote.Label = "Note";
			tbNote.LabelArabic = "البيان";
			tbNote.Location = new System.Drawing.Point(78, 230);
			tbNote.Name = "tbNote";
			tbNote.Size = new System.Drawing.Size(120, 20);
			tbNote.TabIndex = 2170;
			tbNote.TextChanged += new System.EventHandler(tbNote_TextChanged);
			// 
			// tbToCode
			// 
			tbToCode.DecmailRound = 2;
			tbToCode.DelayedTextChangedTimeout = 0;
			tbToCode.IsDecmailRound = false;
			tbToCode.Label = "To Code";
			tbToCode.LabelArabic = "الى رقم";
			tbToCode.Location = new System.Drawing.Point(78, 140);
			tbToCode.Name = "tbToCode";
			tbToCode.Size = new System.Drawing.Size(120, 20);
			tbToCode.TabIndex = 1826;
			tbToCode.TextChanged += new System.EventHandler(tbToCode_TextChanged);
			// 
			// tbFromCode
			// 
			tbFromCode.DecmailRound = 2;
			tbFromCode.DelayedTextChangedTimeout = 0;
			tbFromCode.IsDecmailRound = false;
			tbFromCode.Label = "From Code";
			tbFromCode.LabelArabic = "من رقم";
			tbFromCode.Location = new System.Drawing.Point(78, 110);
			tbFromCode.Name = "tbFromCode";
			tbFromCode.Size = new System.Drawing.Size(120, 20);
			tbFromCode.TabIndex = 1827;
			tbFromCode.TextChanged += new System.EventHandler(tbFromCode_TextChanged);
			// 
			// lUsers
			// 
			lUsers.AutoSize = true;
			lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lUsers.Location = new System.Drawing.Point(3, 262);
			lUsers.Name = "lUsers";
			lUsers.Size = new System.Drawing.Size(41, 16);
			lUsers.TabIndex = 902;
			lUsers.Text = "Users";
			// 
			// cbUsers
			// 
			cbUsers.EditValue = "";
			cbUsers.Location = new System.Drawing.Point(78, 260);
			cbUsers.Name = "cbUsers";
			cbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			cbUsers.Size = new System.Drawing.Size(119, 20);
			cbUsers.TabIndex = 568;
			cbUsers.EditValueChanged += new System.EventHandler(cbUsers_EditValueChanged);
			// 
			// cbElementKind
			// 
			cbElementKind.ChekForItemExists = false;
			cbElementKind.DisplayMember = "DisplayMember";
			cbElementKind.FormattingEnabled = true;
			cbElementKind.Items.AddRange(new object[] { "All", "Is Posted", "Un Posted" });
			cbElementKind.ItemsDataSource = null;
			cbElementKind.Label = "Kind";
			cbElementKind.LabelArabic = "صنف";
			cbElementKind.Location = new System.Drawing.Point(78, 79);
			cbElementKind.Name = "cbElementKind";
			cbElementKind.ShowUnselectedItem = true;
			cbElementKind.Size = new System.Drawing.Size(119, 21);
			cbElementKind.TabIndex = 49;
			cbElementKind.ValueMember = "ValueMember";
			cbElementKind.SelectedIndexChanged += new System.EventHandler(cbElementKind_SelectedIndexChanged);
			// 
			// stbEmployee
			// 
			stbEmployee.Label = "Employee";
			stbEmployee.LabelArabic = "الموظف";
			stbEmployee.Location = new System.Drawing.Point(77, 170);
			stbEmployee.Name = "stbEmployee";
			stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			stbEmployee.Size = new System.Drawing.Size(120, 20);
			stbEmployee.TabIndex = 2218;
			stbEmployee.SelectClick += new System.EventHandler(stbEmployee_SelectClick);
			stbEmployee.TextChanged += new System.EventHandler(stbEmployee_TextChanged);
			// 
			// stbBranch
			// 
			stbBranch.Label = "Branch";
			stbBranch.LabelArabic = "الفرع";
			stbBranch.Location = new System.Drawing.Point(78, 200);
			stbBranch.Name = "stbBranch";
			stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
			stbBranch.Size = new System.Drawing.Size(119, 20);
			stbBranch.TabIndex = 2219;
			stbBranch.SelectClick += new System.EventHandler(stbBranch_SelectClick);
			stbBranch.TextChanged += new System.EventHandler(stbBranch_TextChanged);
			// 
			// frmSalaryElementIndex
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1124, 570);
			Controls.Add(navBarControl);
			Controls.Add(tsSalaryElementIndex);
			Controls.Add(gcSalaryElementIndex);
			Name = "frmSalaryElementIndex";
			Text = "Salary Elements List";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmSalaryElementIndex_FormClosing);
			Load += new System.EventHandler(frmOrderIndex_Load);
			((System.ComponentModel.ISupportInitialize)(gcSalaryElementIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gvSalaryElementIndex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(navBarControl)).EndInit();
			navBarControl.ResumeLayout(false);
			navBarGroupControlContainer1.ResumeLayout(false);
			navBarGroupControlContainer1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(cbEmployeeStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtToDate.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtToDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtFrom.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dtFrom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cbStatus.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cbUsers.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(stbEmployee.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(stbBranch.Properties)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion
	}
}
