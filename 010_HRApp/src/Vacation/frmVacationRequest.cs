/*
 * Edits one vacation request held in _VacationRequest, and loads, steps through, saves and deletes
 * it through VacationRequestFDM. BeginEdit copies the record into the editors and reloads the grid
 * of earlier vacation orders. EndEdit copies the editors back, persists the record and closes the
 * form. The date and day-count editors keep each other in step: typing a day count sets the
 * to-date, and changing either date recomputes the count. Picking an employee or a vacation writes
 * straight to the record, and the attachments tab is filled when it is first opened.
 */
using AppServer.AppCode;
using AppServer.Commons;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Data.VO.HR.Vacation;
using FDM.HR.Vacation;
using HRApp.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using AppServer.BaseForm;
using static AppServer.BaseForm.frmServerSelect;
using AppServer;
using WinControls;

namespace HRApp.Vacation;

public class frmVacationRequest : AppFormBase
{
	private VacationRequestFDM _fdm = new VacationRequestFDM();

	/// <summary>
	/// The record shown in the form. It stays null until BeginEdit loads or creates one, and the
	/// navigation buttons replace it.
	/// </summary>
	private VacationRequestVO _VacationRequest;

	private readonly ucLinks _links = new ucLinks();

	private string msg = "";

	private IContainer components;

	private WinToolStripItm tsVacationRrequestItem;

	private DevExpress.XtraTab.XtraTabControl tabControlVacationRequest;

	private DevExpress.XtraTab.XtraTabPage tabVacationRequest;

	private DevExpress.XtraTab.XtraTabPage tabPageLinks;

	private WinTextBox tbNumber;

	private WinTextBox tbCode;

	private WinTextBox tbVacationBalance;

	private WinTextBox tbNote;

	private WinNumeric tbDaysNumber;

	private DevExpress.XtraTab.XtraTabPage tabLastVacations;

	private GridControl gcVacationOrderList;

	private DevExpress.XtraGrid.Views.Grid.GridView gvVacationOrderList;

	private WinControls.DevExpressControls.DevDateEdit dtRequestDate;

	private WinControls.DevExpressControls.DevDateEdit dtRequestedFromDate;

	private WinControls.DevExpressControls.DevDateEdit dtRequestedToDate;

	private WinButtonEdit stbEmployee;

	private WinButtonEdit stbVacation;

	public frmVacationRequest()
	{
		InitializeComponent();
	}

	private void FrmVacationRequest_Load(object sender, EventArgs e)
	{
		try
		{
			// Grid columns are built before BeginEdit binds the list of earlier orders to the
			// grid.
			HRHelper.CreateVacationOrderGrid(ref gvVacationOrderList, false);
			BeginEdit();
			tabControlVacationRequestInitialize();
		}
		catch (Exception ex)
		{
			AppHelper.ShowException(ex);
		}
	}

	private void tabControlVacationRequestInitialize()
	{
		// Tab and form titles are replaced only in right-to-left mode. Otherwise the designer's
		// English text stays.
		if (AppHelper.RightToLeft)
		{
			tabVacationRequest.Text = Data.CommonMethods.HelperName.VacationRequest;
			tabPageLinks.Text = Data.CommonMethods.HelperName.Links;
			base.Text = Data.CommonMethods.HelperName.VacationRequest;
		}
	}

	private void tsVacationRrequestItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		// Buttons are matched by item name, so these strings must match the toolbar item names.
		switch (e.ClickedItem.Name)
		{
		case "btnExit":
			Close();
			break;
		case "btnSave":
			try
			{
				EndEdit();
			}
			catch (Exception ex3)
			{
				AppHelper.ShowException(this, ex3);
			}
			break;
		case "btnDelete":
			try
			{
				// With no record loaded, Delete does nothing. A successful delete shows the
				// returned message and closes the form.
				if (_VacationRequest == null)
				{
					break;
				}
				msg = _fdm.Delete(_VacationRequest);
				AppHelper.ShowMessage(this, msg);
				Close();
			}
			catch (Exception ex2)
			{
				AppHelper.ShowException(this, ex2);
			}
			break;
		case "btnNext":
			// With no record, Next and Previous skip the fetch, so BeginEdit then loads or creates
			// one. A null result from the fetch is handled the same way.
			if (_VacationRequest != null)
			{
				_VacationRequest = _fdm.GetNextVacationRequest(_VacationRequest);
			}
			BeginEdit();
			break;
		case "btnPrevious":
			if (_VacationRequest != null)
			{
				_VacationRequest = _fdm.GetPreviousVacationRequest(_VacationRequest);
			}
			BeginEdit();
			break;
		case "btnFirst":
			_VacationRequest = _fdm.GetVacationRequestFirst();
			BeginEdit();
			break;
		case "btnLast":
			_VacationRequest = _fdm.GetVacationRequestLast();
			BeginEdit();
			break;
		case "btnPrint":
			// Print only puts the record into the shared currentObj and does nothing else here.
			AppFormBase.currentObj = _VacationRequest;
			break;
		}
	}

	private void BeginEdit()
	{
		try
		{
			object currentObject = AppFormBase.currentObj;
			// A non-empty Guid in the shared currentObj loads that record when no record is
			// current yet. Otherwise the current record
			// is kept, and a new one is created only when there is none.
			if (_VacationRequest == null && currentObject is Guid id && id != Guid.Empty)
			{
				_VacationRequest = _fdm.GetVacationRequestBy(id);
			}
			else if (_VacationRequest == null)
			{
				_VacationRequest = _fdm.GetNew();
				// A new record keeps the vacation picker disabled until an employee is picked.
				stbVacation.Enabled = false;
			}
			tbCode.Text = _VacationRequest.Code;
			tbNumber.Text = Convert.ToString(_VacationRequest.Number);
			stbEmployee.Text = _VacationRequest.Employee?.Name;
			stbVacation.Text = _VacationRequest.Vacation?.Name;
			tbVacationBalance.Text = Convert.ToString(_VacationRequest.Balance);
			tbVacationBalance.ReadOnly = true;
			tbDaysNumber.Text = Convert.ToString(_VacationRequest.RequestDays);
			// This uses the dates the editors hold now, before the record's dates are loaded
			// below.
			getToDate_FromDate_Difference();
			dtRequestDate.DateTime = _VacationRequest.RequestDate;
			dtRequestedFromDate.DateTime = _VacationRequest.FromDate;
			dtRequestedToDate.DateTime = _VacationRequest.ToDate;
			tbNote.Text = _VacationRequest.Note;
			gvVacationOrderList_RefreshData();
		}
		catch (Exception ex)
		{
			AppHelper.ShowException(this, ex);
		}
	}

	private void gvVacationOrderList_RefreshData()
	{
		// The record is passed by ref so that its LastVacationOrders list is filled, and the grid
		// is then bound to that list.
		_fdm.getLastVacationOrders(ref _VacationRequest);
		gcVacationOrderList.DataSource = _VacationRequest.LastVacationOrders;
		gvVacationOrderList.RefreshData();
	}

	/// <summary>
	/// Employee and Vacation are set by the pickers and are only cleared here when their text is
	/// empty. A bad number, such as an empty tbNumber, throws; the error is shown and the form
	/// stays open.
	/// </summary>
	private void EndEdit()
	{
		try
		{
			_VacationRequest.Code = tbCode.Text;
			_VacationRequest.Number = Convert.ToInt32(tbNumber.Text);
			if (string.IsNullOrEmpty(stbEmployee.Text))
			{
				_VacationRequest.Employee = null;
			}
			if (string.IsNullOrEmpty(stbVacation.Text))
			{
				_VacationRequest.Vacation = null;
			}
			_VacationRequest.Balance = Convert.ToDecimal(tbVacationBalance.Text);
			_VacationRequest.RequestDays = Convert.ToDecimal(tbDaysNumber.Text);
			_VacationRequest.RequestDate = dtRequestDate.DateTime;
			_VacationRequest.FromDate = dtRequestedFromDate.DateTime;
			_VacationRequest.ToDate = dtRequestedToDate.DateTime;
			_VacationRequest.Note = tbNote.Text;
			msg = _fdm.Persist(_VacationRequest);
			AppHelper.ShowMessage(this, msg);
			Close();
		}
		catch (Exception ex)
		{
			AppHelper.ShowException(this, ex);
		}
	}

	private void tbDaysNumber_ValueChanged(object sender, EventArgs e)
	{
		// Only a change the user makes in the focused editor moves the to-date, so changes made in
		// code do not feed back.
		if (!tbDaysNumber.Focused)
		{
			return;
		}
		try
		{
            // Focus moves off the day count first, so the recount triggered by the date change is
            // not handled here. For example, from 1 May with 5 days, AddDays(4) gives 5 May.
            dtRequestedToDate.Focus();
            dtRequestedToDate.DateTime = dtRequestedFromDate.DateTime.AddDays(Convert.ToDouble(tbDaysNumber.Value - 1));
		}
		catch (Exception ex)
		{
			AppHelper.ShowException(ex);
		}
	}

	private void dtRequestedFromDate_ValueChanged(object sender, EventArgs e)
	{
		getToDate_FromDate_Difference();
	}

	private void getToDate_FromDate_Difference()
	{
		try
		{
			// The count includes both ends: 1 May to 5 May gives 4 + 1 = 5. A to-date before the
			// from-date leaves the count unchanged.
			if (dtRequestedToDate.DateTime >= dtRequestedFromDate.DateTime)
			{
				tbDaysNumber.Value = dtRequestedToDate.DateTime.Subtract(dtRequestedFromDate.DateTime).Days + 1;
			}
		}
		catch (Exception ex)
		{
			AppHelper.ShowException(ex);
		}
	}

	private void stbEmployee_SelectClick(object sender, EventArgs e)
	{
		// A non-null employee enables the vacation picker and clears its text, so EndEdit drops
		// the old Vacation unless a new one is picked.
		_VacationRequest.Employee = (sender as WinButtonEdit).ShowEntitySelect(Kinds.Employee) as Data.VO.HR.EmployeeVO;
		if (_VacationRequest.Employee != null)
		{
			stbVacation.Enabled = true;
			stbVacation.Clear();
			gvVacationOrderList_RefreshData();
		}
	}

	private void stbVacation_SelectClick(object sender, EventArgs e)
	{
		_VacationRequest.Vacation = (sender as WinButtonEdit).ShowEntitySelect(Kinds.Vacation) as VacationVO;
		if (_VacationRequest.Vacation != null)
		{
			// The balance is fetched for the record's current employee and vacation and shown
			// read-only.
			tbVacationBalance.Text = AppHelper.ConvertToString(_fdm.GetVacationBalance(_VacationRequest).Balance);
			gvVacationOrderList_RefreshData();
		}
	}

	private void tabControlVacationRequest_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
	{
		if (tabControlVacationRequest.SelectedTabPage.Name == tabPageLinks.Name)
		{
			loadLinks();
		}
	}

	private void loadLinks()
	{
		// The links control is added once, on the first visit. Each visit then points it at the
		// current record's Id and reloads its grid.
		if (!tabPageLinks.Controls.Contains(_links))
		{
			_links.Dock = DockStyle.Fill;
			tabPageLinks.Controls.Add(_links);
			_links.refresgLinksGrid();
		}
		_links.OwnerId = _VacationRequest.Id;
		_links.refresgLinksGrid();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

    /// <summary>
    /// Both date editors raise the same recount handler, and the day count is limited to 365.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(frmVacationRequest));
        tsVacationRrequestItem = new WinControls.WinToolStripItm(components);
        tabControlVacationRequest = new DevExpress.XtraTab.XtraTabControl();
        tabVacationRequest = new DevExpress.XtraTab.XtraTabPage();
        dtRequestedToDate = new WinControls.DevExpressControls.DevDateEdit();
        dtRequestedFromDate = new WinControls.DevExpressControls.DevDateEdit();
        dtRequestDate = new WinControls.DevExpressControls.DevDateEdit();
        tbDaysNumber = new WinControls.WinNumeric(components);
        tbNote = new WinControls.WinTextBox(components);
        tbVacationBalance = new WinControls.WinTextBox(components);
        tbNumber = new WinControls.WinTextBox(components);
        tbCode = new WinControls.WinTextBox(components);
        tabPageLinks = new DevExpress.XtraTab.XtraTabPage();
        tabLastVacations = new DevExpress.XtraTab.XtraTabPage();
        gcVacationOrderList = new DevExpress.XtraGrid.GridControl();
        gvVacationOrderList = new DevExpress.XtraGrid.Views.Grid.GridView();
        stbEmployee = new WinControls.WinButtonEdit();
        stbVacation = new WinControls.WinButtonEdit();
        ((System.ComponentModel.ISupportInitialize)tabControlVacationRequest).BeginInit();
        tabControlVacationRequest.SuspendLayout();
        tabVacationRequest.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dtRequestedToDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestedToDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestedFromDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestedFromDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestDate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestDate.Properties.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tbDaysNumber).BeginInit();
        tabLastVacations.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gcVacationOrderList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gvVacationOrderList).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stbEmployee.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stbVacation.Properties).BeginInit();
        base.SuspendLayout();
        tsVacationRrequestItem.Location = new System.Drawing.Point(0, 0);
        tsVacationRrequestItem.Name = "tsVacationRrequestItem";
        tsVacationRrequestItem.Size = new System.Drawing.Size(914, 38);
        tsVacationRrequestItem.TabIndex = 2;
        tsVacationRrequestItem.tb_KeyDown = null;
        tsVacationRrequestItem.Text = "winToolStripItm1";
        tsVacationRrequestItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tsVacationRrequestItem_ItemClicked);
        tabControlVacationRequest.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControlVacationRequest.Location = new System.Drawing.Point(0, 38);
        tabControlVacationRequest.Margin = new System.Windows.Forms.Padding(8);
        tabControlVacationRequest.Name = "tabControlVacationRequest";
        tabControlVacationRequest.SelectedTabPage = tabVacationRequest;
        tabControlVacationRequest.Size = new System.Drawing.Size(914, 408);
        tabControlVacationRequest.TabIndex = 3;
        tabControlVacationRequest.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[3] { tabVacationRequest, tabPageLinks, tabLastVacations });
        tabControlVacationRequest.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlVacationRequest_SelectedPageChanged);
        tabVacationRequest.Controls.Add(stbVacation);
        tabVacationRequest.Controls.Add(stbEmployee);
        tabVacationRequest.Controls.Add(dtRequestedToDate);
        tabVacationRequest.Controls.Add(dtRequestedFromDate);
        tabVacationRequest.Controls.Add(dtRequestDate);
        tabVacationRequest.Controls.Add(tbDaysNumber);
        tabVacationRequest.Controls.Add(tbNote);
        tabVacationRequest.Controls.Add(tbVacationBalance);
        tabVacationRequest.Controls.Add(tbNumber);
        tabVacationRequest.Controls.Add(tbCode);
        tabVacationRequest.ImageOptions.Image = (System.Drawing.Image)componentResourceManager.GetObject("tabVacationRequest.ImageOptions.Image");
        tabVacationRequest.Margin = new System.Windows.Forms.Padding(8);
        tabVacationRequest.Name = "tabVacationRequest";
        tabVacationRequest.Size = new System.Drawing.Size(912, 380);
        tabVacationRequest.Text = "Vacation Request";
        dtRequestedToDate.DateTypes = WinControls.DevExpressControls.DateTypes.Both;
        dtRequestedToDate.EditValue = new System.DateTime(2024, 6, 11, 10, 42, 22, 676);
        dtRequestedToDate.Label = "To Date";
        dtRequestedToDate.LabelArabic = "حتى تاريخ";
        dtRequestedToDate.Location = new System.Drawing.Point(379, 34);
        dtRequestedToDate.Name = "dtRequestedToDate";
        dtRequestedToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtRequestedToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtRequestedToDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        dtRequestedToDate.Properties.MaskSettings.Set("mask", "d");
        dtRequestedToDate.Properties.UseMaskAsDisplayFormat = true;
        dtRequestedToDate.Size = new System.Drawing.Size(165, 20);
        dtRequestedToDate.TabIndex = 446;
        dtRequestedToDate.EditValueChanged += new System.EventHandler(dtRequestedFromDate_ValueChanged);
        dtRequestedFromDate.DateTypes = WinControls.DevExpressControls.DateTypes.Both;
        dtRequestedFromDate.EditValue = new System.DateTime(2024, 6, 11, 10, 42, 22, 684);
        dtRequestedFromDate.Label = "From Date";
        dtRequestedFromDate.LabelArabic = "من تاريخ";
        dtRequestedFromDate.Location = new System.Drawing.Point(80, 34);
        dtRequestedFromDate.Name = "dtRequestedFromDate";
        dtRequestedFromDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtRequestedFromDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtRequestedFromDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        dtRequestedFromDate.Properties.MaskSettings.Set("mask", "d");
        dtRequestedFromDate.Properties.UseMaskAsDisplayFormat = true;
        dtRequestedFromDate.Size = new System.Drawing.Size(165, 20);
        dtRequestedFromDate.TabIndex = 444;
        dtRequestedFromDate.EditValueChanged += new System.EventHandler(dtRequestedFromDate_ValueChanged);
        dtRequestDate.DateTypes = WinControls.DevExpressControls.DateTypes.Both;
        dtRequestDate.EditValue = new System.DateTime(2024, 6, 11, 10, 42, 22, 692);
        dtRequestDate.Label = "Request Date";
        dtRequestDate.LabelArabic = "تاريخ الطلب";
        dtRequestDate.Location = new System.Drawing.Point(379, 108);
        dtRequestDate.Name = "dtRequestDate";
        dtRequestDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtRequestDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        dtRequestDate.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
        dtRequestDate.Properties.MaskSettings.Set("mask", "d");
        dtRequestDate.Properties.UseMaskAsDisplayFormat = true;
        dtRequestDate.Size = new System.Drawing.Size(165, 20);
        dtRequestDate.TabIndex = 431;
        tbDaysNumber.Label = "Vacation Days";
        tbDaysNumber.LabelArabic = "عدد الأيام";
        tbDaysNumber.Location = new System.Drawing.Point(379, 82);
        tbDaysNumber.Maximum = new decimal(new int[4] { 365, 0, 0, 0 });
        tbDaysNumber.Name = "tbDaysNumber";
        tbDaysNumber.Size = new System.Drawing.Size(165, 21);
        tbDaysNumber.TabIndex = 418;
        tbDaysNumber.ValueChanged += new System.EventHandler(tbDaysNumber_ValueChanged);
        tbNote.DecmailRound = 2;
        tbNote.DelayedTextChangedTimeout = 0;
        tbNote.IsDecmailRound = false;
        tbNote.Label = "Note";
        tbNote.LabelArabic = "البيان";
        tbNote.Location = new System.Drawing.Point(80, 132);
        tbNote.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
        tbNote.Name = "tbNote";
        tbNote.Size = new System.Drawing.Size(464, 21);
        tbNote.TabIndex = 320;
        tbVacationBalance.DecmailRound = 2;
        tbVacationBalance.DelayedTextChangedTimeout = 0;
        tbVacationBalance.IsDecmailRound = false;
        tbVacationBalance.Label = "Balance";
        tbVacationBalance.LabelArabic = "رصيد الاجازات";
        tbVacationBalance.Location = new System.Drawing.Point(379, 58);
        tbVacationBalance.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
        tbVacationBalance.Name = "tbVacationBalance";
        tbVacationBalance.Size = new System.Drawing.Size(165, 21);
        tbVacationBalance.TabIndex = 305;
        tbNumber.DecmailRound = 2;
        tbNumber.DelayedTextChangedTimeout = 0;
        tbNumber.IsDecmailRound = false;
        tbNumber.Label = "Number";
        tbNumber.LabelArabic = "الرقم";
        tbNumber.Location = new System.Drawing.Point(379, 10);
        tbNumber.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
        tbNumber.Name = "tbNumber";
        tbNumber.Size = new System.Drawing.Size(165, 21);
        tbNumber.TabIndex = 74;
        tbCode.DecmailRound = 2;
        tbCode.DelayedTextChangedTimeout = 0;
        tbCode.IsDecmailRound = false;
        tbCode.Label = "Code";
        tbCode.LabelArabic = "كود";
        tbCode.Location = new System.Drawing.Point(80, 10);
        tbCode.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
        tbCode.Name = "tbCode";
        tbCode.Size = new System.Drawing.Size(165, 21);
        tbCode.TabIndex = 73;
        tabPageLinks.ImageOptions.Image = (System.Drawing.Image)componentResourceManager.GetObject("tabPageLinks.ImageOptions.Image");
        tabPageLinks.Margin = new System.Windows.Forms.Padding(8);
        tabPageLinks.Name = "tabPageLinks";
        tabPageLinks.Size = new System.Drawing.Size(912, 380);
        tabPageLinks.Text = "Attachments";
        tabLastVacations.Controls.Add(gcVacationOrderList);
        tabLastVacations.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("tabLastVacations.ImageOptions.SvgImage");
        tabLastVacations.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
        tabLastVacations.Name = "tabLastVacations";
        tabLastVacations.Size = new System.Drawing.Size(912, 380);
        tabLastVacations.Text = "Last Vacations";
        gcVacationOrderList.Dock = System.Windows.Forms.DockStyle.Fill;
        gcVacationOrderList.Location = new System.Drawing.Point(0, 0);
        gcVacationOrderList.MainView = gvVacationOrderList;
        gcVacationOrderList.Name = "gcVacationOrderList";
        gcVacationOrderList.Size = new System.Drawing.Size(912, 380);
        gcVacationOrderList.TabIndex = 10;
        gcVacationOrderList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1] { gvVacationOrderList });
        gvVacationOrderList.GridControl = gcVacationOrderList;
        gvVacationOrderList.Name = "gvVacationOrderList";
        stbEmployee.Label = "Employee";
        stbEmployee.LabelArabic = "الموظف";
        stbEmployee.Location = new System.Drawing.Point(80, 58);
        stbEmployee.Name = "stbEmployee";
        stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton() });
        stbEmployee.Size = new System.Drawing.Size(165, 20);
        stbEmployee.TabIndex = 459;
        stbEmployee.SelectClick += new System.EventHandler(stbEmployee_SelectClick);
        stbVacation.Label = "Vacation";
        stbVacation.LabelArabic = "العطلة";
        stbVacation.Location = new System.Drawing.Point(80, 82);
        stbVacation.Name = "stbVacation";
        stbVacation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1] { new DevExpress.XtraEditors.Controls.EditorButton() });
        stbVacation.Size = new System.Drawing.Size(165, 20);
        stbVacation.TabIndex = 460;
        stbVacation.SelectClick += new System.EventHandler(stbVacation_SelectClick);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(914, 446);
        base.Controls.Add(tabControlVacationRequest);
        base.Controls.Add(tsVacationRrequestItem);
        base.Margin = new System.Windows.Forms.Padding(2);
        base.Name = "frmVacationRequest";
        Text = "Vacation Request";
        base.Load += new System.EventHandler(FrmVacationRequest_Load);
        ((System.ComponentModel.ISupportInitialize)tabControlVacationRequest).EndInit();
        tabControlVacationRequest.ResumeLayout(false);
        tabVacationRequest.ResumeLayout(false);
        tabVacationRequest.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dtRequestedToDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestedToDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestedFromDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestedFromDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestDate.Properties.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtRequestDate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)tbDaysNumber).EndInit();
        tabLastVacations.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gcVacationOrderList).EndInit();
        ((System.ComponentModel.ISupportInitialize)gvVacationOrderList).EndInit();
        ((System.ComponentModel.ISupportInitialize)stbEmployee.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)stbVacation.Properties).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
