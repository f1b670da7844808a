/*
 * Builds and manages a form of generated fields (text boxes, lookups and date editors), each
 * described by one EmployeeRequestPropertyDetailVO row and tied to its control on the panel by
 * ControlName. In design mode a grid lists the rows and is kept in step with the panel both ways.
 * Grid edits are pushed onto the controls, and dragging, resizing or hovering a control writes
 * back to or focuses its row. The picker and button handlers add controls or realign them, then
 * rebuild everything through RefreshFormControls. Outside design mode the rows only produce plain
 * controls, and their values are read and restored as JSON lists of DynamicControlData. State
 * shared across calls is the panel, the grid's data source list, the _locationX/_locationY
 * placement cursor and the _controlIndex counter; the add handlers need the grid to have a list
 * data source first.
 */
using AppServer.AppCode;
using Business.Commons;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using DevExpress.Data.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList.Columns;
using Newtonsoft.Json;
using Plugins;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using WinControls.ControlMove;
using WinControls.DevExpressControls;

namespace AppServer.Commons
{
    /// <summary>
    /// Grid handlers depend on the focused row handle being equal to the index of the row in the
    /// data source list.
    /// </summary>
    public class EmployeeRequestPropertyHelper
    {
        /// <summary>
        /// Set only by the designer constructor; when false, GetControl builds plain controls with
        /// no mover, grid row or event hooks, and the date and lookup builders keep their full
        /// runtime behaviour.
        /// </summary>
        bool _designMode;
        /// <summary>
        /// Created only in design mode; AddNewControls passes each new control to its Add method.
        /// </summary>
        ControlMover _controlsMover;

        /// <summary>
        /// Panel that hosts the generated controls; every lookup goes through
        /// Controls[ControlName], so a row's ControlName must match the Name the builders below
        /// give its control.
        /// </summary>
        XtraScrollableControl _mainPanel;

        /// <summary>
        /// Designer grid; its DataSource is cast to IList&lt;EmployeeRequestPropertyDetailVO&gt;
        /// and FocusedRowHandle is used directly as an index into that list, which holds only while
        /// sorting stays off, as creatGrid sets it.
        /// </summary>
        GridView _gvControls;
        GridControl _gcControls;

        public SimpleButton _btnAlignLeft, _btnVerticalSpace, _btnSameWidth;
        public WinSimpleButton _btnControlsDelete;
        WinLookUpEdit _cbDateTime, _cbDropDown;
        WinSimpleButton _btnTextBox;

        /// <summary>
        /// Next value handed out as ControlSequence by GetDefaultPropertyDetail; the generated-name
        /// overload also uses it as the number in names, so the first added text box is named tbc1
        /// with sequence 1.
        /// </summary>
        public int _controlIndex = 1;
        /// <summary>
        /// Defaults for new fields; _fieldHeight plus _defaultVerticalSpace (21 + 4 = 25) is the
        /// row pitch used by LocationY, AddStaticControls and the vertical spacing button.
        /// </summary>
        int _fieldWidth = 150, _fieldHeight = 21, _defaultVerticalSpace = 4;
        /// <summary>
        /// Placement cursor for the next new control; _locationY starts at -5 so that the first
        /// read of LocationY returns -5 + 25 = 20.
        /// </summary>
        int _locationX = 100, _locationY = -5;

        /// <summary>
        /// Plain accessor; unlike LocationY, reading it does not move the cursor.
        /// </summary>
        public int LocationX
        {
            get { return _locationX; }
            set
            {
                _locationX = value;
            }
        }

        public int LocationY
        {
            // Reading advances the cursor by one row pitch before returning it, so each read
            // yields the next row: from -5 it gives 20, then 45, then 70. Code that reads it for a
            // control placed elsewhere must undo the step, as AddStaticControls does.
            get
            {
                _locationY = _locationY + _fieldHeight + _defaultVerticalSpace;
                return _locationY;
            }
            // Stores the value as given; the next read then returns value + 25, one row below it.
            set
            {
                _locationY = value;
            }

        }

        /// <summary>
        /// Runtime constructor: only the panel is kept and design mode is off, so grid, mover and
        /// button fields stay null and only the building, data and sizing methods are usable.
        /// </summary>
        public EmployeeRequestPropertyHelper(ref XtraScrollableControl designPanel)
        {
            _mainPanel = designPanel;
            _designMode = false;
        }

        /// <summary>
        /// Designer constructor; when designMode is false it stores nothing, leaving even the panel
        /// null. When true it keeps the panel and grid and hooks the grid events at once.
        /// </summary>
        public EmployeeRequestPropertyHelper(bool designMode, ref XtraScrollableControl designPanel, ref GridView gvControls, ref GridControl gcControls)
        {
            _designMode = designMode;
            if (_designMode)
            {
                _controlsMover = new ControlMover();

                _mainPanel = designPanel;
                _gvControls = gvControls;
                _gcControls = gcControls;

                StartGridControlEvents();
            }
        }

        /// <summary>
        /// Attaches the three grid handlers; each call attaches them again.
        /// </summary>
        public void StartGridControlEvents()
        {
            _gvControls.CellValueChanged += gvControls_CellValueChanged;
            _gvControls.MouseMove += gvControls_MouseMove;
            _gvControls.ShowingEditor += GvControls_ShowingEditor;
        }

        /// <summary>
        /// Runs before a grid cell opens for editing and cancels it only on rows whose isStatic is
        /// No: there the kind and name columns are never editable, and Show and IsReadOnly are
        /// locked for the rows named tbCode, tbLocalName and dtRequestDate. Because &amp;&amp;
        /// binds tighter than ||, the name check applies only to those two columns. Rows with
        /// isStatic Yes stay editable in every column the grid allows.
        /// </summary>
        private void GvControls_ShowingEditor(object sender, CancelEventArgs e)
        {
            var item = (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle];
            var currentField = _gvControls.FocusedColumn.FieldName;
            var notEditAbleInDynamicControls = new string[] { "DropDownKind", "DateTimeKind", "EnglishName", "LocalName" };
            var notEditAbleInStaticControls = new string[] { "tbCode", "tbLocalName", "dtRequestDate" };
            if (item.isStatic == EmployeeRequestPropertyDetailVO.IsStatic.No)
            {
                if (notEditAbleInDynamicControls.Contains(currentField) ||
                   notEditAbleInStaticControls.Contains(item.ControlName) && (currentField == "Show" || currentField == "IsReadOnly"))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Hovering over a grid row focuses the matching control on the panel, the grid-to-panel
        /// half of the hover link.
        /// </summary>
        private void gvControls_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (_gvControls.DataSource == null)
            {
                return;
            }

            var gv = sender as GridView;
            GridHitInfo hitInfo = gv.CalcHitInfo(e.Location);

            // CalcHitInfo reports int.MinValue, the grid's invalid handle, when the pointer is not
            // over a row; the focused row is then used instead.
            var index = gv.FocusedRowHandle;
            if (hitInfo.RowHandle != int.MinValue)
            {
                index = hitInfo.RowHandle;
            }

            // Negative handles, such as no focused row, are skipped.
            if (index >= 0)
            {
                gv.Appearance.FocusedRow.ForeColor = Color.Green;
                gv.Appearance.SelectedRow.BackColor = Color.Red;

                // While a cell editor is open, focusing the panel control would pull focus out of
                // the editor, so the method stops here.
                if (_gvControls.ActiveEditor != null && _gvControls.IsEditing)
                {
                    return; // we don't want move control
                }

                var item = (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[index];
                _mainPanel.Controls[item.ControlName].Focus();
            }            
        }

        /// <summary>
        /// Pushes one grid edit onto the matching panel control. The edited row is taken from
        /// FocusedRowHandle, and the column's field name picks which property is copied; label and
        /// read-only changes need a cast to the concrete control class, chosen by ControlType.
        /// </summary>
        private void gvControls_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                var focusedControlName = e.Column.FieldName;
                var index = (sender as GridView).FocusedRowHandle;
                var item = (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle];
                var currentField = e.Column.FieldName;

                switch (currentField)
                {
                    case "EnglishName":
                        switch (item.ControlType)
                        {
                            case EmployeeRequestPropertyDetailVO.ControlTypes.TextBox:
                                (_mainPanel.Controls[item.ControlName] as WinTextBox).Label = item.EnglishName;
                                break;
                            case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                                (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).Label = item.EnglishName;
                                break;
                            case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                                (_mainPanel.Controls[item.ControlName] as DevDateEdit).Label = item.EnglishName;
                                break;
                        }
                        break;
                    case "LocalName":
                        switch (item.ControlType)
                        {
                            case EmployeeRequestPropertyDetailVO.ControlTypes.TextBox:
                                (_mainPanel.Controls[item.ControlName] as WinTextBox).LabelArabic = item.LocalName;
                                break;
                            case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                                (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).LabelArabic = item.LocalName;
                                break;
                            case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                                (_mainPanel.Controls[item.ControlName] as DevDateEdit).LabelArabic = item.LocalName;
                                break;
                        }
                        break;
                    // Width and height exist on every Control, so no type switch is needed.
                    case "FieldWidth":
                        _mainPanel.Controls[item.ControlName].Width = item.FieldWidth;
                        break;
                    case "FieldHeight":
                        _mainPanel.Controls[item.ControlName].Height = item.FieldHeight;
                        break;                    
                    case "IsReadOnly":
                        switch (item.ControlType)
                        {
                            case EmployeeRequestPropertyDetailVO.ControlTypes.TextBox:
                                (_mainPanel.Controls[item.ControlName] as WinTextBox).ReadOnly = item.IsReadOnly;
                                break;
                            case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                                (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).ReadOnly = item.IsReadOnly;
                                break;
                            case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                                (_mainPanel.Controls[item.ControlName] as DevDateEdit).ReadOnly = item.IsReadOnly;
                                break;
                        }
                        break;
                    case "Show":
                        _mainPanel.Controls[item.ControlName].Visible = item.Show;
                        break;                    
                    // X and Y are applied together, so changing one keeps the other.
                    case "X":
                        _mainPanel.Controls[item.ControlName].Location = new Point(item.X, item.Y);
                        break;
                    case "Y":
                        _mainPanel.Controls[item.ControlName].Location = new Point(item.X, item.Y);
                        break;
                    // For a lookup the new kind only changes its NullText placeholder; its data is
                    // not reloaded here. On other control types the value is set back to null, so
                    // only lookups carry a DropDownKind.
                    case "DropDownKind":
                        if (item.ControlType == EmployeeRequestPropertyDetailVO.ControlTypes.DropDown)
                        {                            
                            (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).Properties.NullText = item.DropDownKind.ToString();
                        }
                        else
                        {
                            (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle].DropDownKind = null;
                        }

                        break;
                    // Same rule for DateTimeKind: cleared on rows that are not date editors; for a
                    // date editor the format is rebuilt by getDateTimeControl on the next
                    // RefreshFormControls, not here.
                    case "DateTimeKind":
                        if (item.ControlType != EmployeeRequestPropertyDetailVO.ControlTypes.DateTime)
                        {
                            (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle].DateTimeKind = null;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of escaping the grid event.
                AppHelper.ShowException(ex);
            }
            finally
            {
                // The panel is repainted whether or not the update succeeded.
                _mainPanel.Refresh();
            }
        }

        /// <summary>
        /// Builds a row with the shared defaults. ControlSequence takes _controlIndex and then
        /// increments it, and Y comes from reading LocationY, so every call moves the placement
        /// cursor down one row even if the caller overrides Y afterwards. isStatic defaults to Yes;
        /// AddStaticControls passes No.
        /// </summary>
        public EmployeeRequestPropertyDetailVO GetDefaultPropertyDetail(
            EmployeeRequestPropertyDetailVO.ControlTypes controlType,
            string controlName, string englishName, string localName, EmployeeRequestPropertyDetailVO.IsStatic isStatic = EmployeeRequestPropertyDetailVO.IsStatic.Yes)
        {

            EmployeeRequestPropertyDetailVO propertyDetail = new EmployeeRequestPropertyDetailVO
            {
                isStatic = isStatic,
                ControlType = controlType,
                ControlName = controlName
            };

            // some common settings with dynamic controls
            propertyDetail.ControlSequence = _controlIndex++;
            propertyDetail.EnglishName = englishName;
            propertyDetail.LocalName = localName;
            propertyDetail.X = LocationX;
            propertyDetail.Y = LocationY;
            propertyDetail.FieldWidth = _fieldWidth;
            propertyDetail.FieldHeight = _fieldHeight;
            propertyDetail.IsReadOnly = false;
            propertyDetail.Show = true;
            return propertyDetail;
        }

        /// <summary>
        /// Captures _controlIndex before the call increments it, so name and sequence agree: with
        /// _controlIndex 3 the row is named c3 with captions English Name 3 and Local Name 3 and
        /// gets ControlSequence 3. Callers then prefix the name with dt, cb or tb.
        /// </summary>
        public EmployeeRequestPropertyDetailVO GetDefaultPropertyDetail(EmployeeRequestPropertyDetailVO.ControlTypes controlType)
        {
            var newIndex = _controlIndex;
            return GetDefaultPropertyDetail(controlType,
                controlName: string.Format("c{0}", newIndex),
                englishName: string.Format("English Name {0}", newIndex),
                localName: string.Format("Local Name {0}", newIndex));
        }

        /// <summary>
        /// Lays predefined fields out in two columns: odd-numbered items go on the left at
        /// LocationX, even-numbered ones at X 370 on the same Y as the item before them. From a
        /// fresh helper, item 1 reads LocationY as 20; item 2 reads 45 but is moved to Y 20 and the
        /// cursor pulled back to 20; item 3 then reads 45. Kind values are copied only for lookups
        /// and date editors. Rows are appended to the caller's list; no controls are created here.
        /// </summary>
        public void AddStaticControls(IList<StaticControl> staticControls, IList<EmployeeRequestPropertyDetailVO> properties)
        {
            var controlLength = 1;
            // Overwritten by the first, odd item before any even item reads it.
            var YLocation = _locationY;
            foreach (var item in staticControls)
            {
                EmployeeRequestPropertyDetailVO propertyDetail = GetDefaultPropertyDetail(item.ControlType, item.ControlName, item.EnglishName, item.LocalName, EmployeeRequestPropertyDetailVO.IsStatic.No);
                if (controlLength % 2 == 0)
                {
                    propertyDetail.X = 370;
                    propertyDetail.Y = YLocation;
                    // Undoes the step GetDefaultPropertyDetail took when it read LocationY for
                    // this right-hand item, so the next left-hand item lands on the very next row.
                    _locationY -= _fieldHeight + _defaultVerticalSpace;
                }
                else
                {
                    YLocation = propertyDetail.Y;
                }

                controlLength++;
                  
                switch (propertyDetail.ControlType)
                {
                    case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                        propertyDetail.DropDownKind = item.DropDownKinds;
                        break;
                    case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                        propertyDetail.DateTimeKind = item.DateTimeKind;
                        break;
                }
                properties.Add(propertyDetail);
            }
        }

        /// <summary>
        /// Rebuilds on the helper's own panel.
        /// </summary>
        public void RefreshFormControls(IList<EmployeeRequestPropertyDetailVO> employeeRequestPropertyDetails)
        {
            RefreshFormControls(_mainPanel, employeeRequestPropertyDetails);
        }

        /// <summary>
        /// Removes the panel's current children and recreates them from the given rows, in the
        /// given order.
        /// </summary>
        public void RefreshFormControls(Control pControls, IList<EmployeeRequestPropertyDetailVO> employeeRequestPropertyDetails)
        {
            // Old controls are disposed, not just removed, so the replaced controls release their
            // resources.
            foreach (Control ctl in pControls.Controls)
            {
                ctl.Dispose();
            }

            pControls.Controls.Clear();

            // In design mode the grid gets a fresh empty list and AddNewControls refills it row by
            // row, so the grid ends up holding exactly the rows passed in. These controls are
            // added to _mainPanel rather than pControls.
            if (_designMode)
            {
                // we don't want sort the state when call RefreshData call LastColumn.SortIndex Message
                _gcControls.DataSource = new List<EmployeeRequestPropertyDetailVO>();

                foreach (var item in employeeRequestPropertyDetails)
                {
                    Control dynamicControl = GetControl(item);
                    AddNewControls(dynamicControl, item);
                }
                _gvControls.RefreshData();
            }
            else
            {
                // Outside design mode controls go straight onto pControls with no mover, grid row
                // or event handlers.
                foreach (var item in employeeRequestPropertyDetails)
                {
                    pControls.Controls.Add(GetControl(item));
                }
                pControls.Refresh();
            }
        }

        /// <summary>
        /// Chooses the builder by ControlType; any other value gives null.
        /// </summary>
        public Control GetControl(EmployeeRequestPropertyDetailVO item)
        {
            switch (item.ControlType)
            {
                case EmployeeRequestPropertyDetailVO.ControlTypes.TextBox:
                    return GetTextBoxControl(item);
                case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                    return GetDropDownControl(item);
                case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                    return getDateTimeControl(item);
            }

            return null;
        }

        /// <summary>
        /// Registers the control with the mover, puts it on the panel, appends its row to the grid
        /// list and only then hooks the size, hover and location handlers. The row must already be
        /// in the list, because Controls_LocationChanged finds it with First, which throws when no
        /// row has the control's name.
        /// </summary>
        private void AddNewControls(Control control, EmployeeRequestPropertyDetailVO propertyDetail)
        {
            _controlsMover.Add(control, true, true);

            _mainPanel.Controls.Add(control);

            (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>).Add(propertyDetail);
            _gvControls.RefreshData();

            control.SizeChanged += Controls_SizeChanged;
            control.MouseHover += Controls_MouseHover;
            control.LocationChanged += Controls_LocationChanged;
        }

        /// <summary>
        /// Writes a dragged control's new position back to its row and moves the placement cursor
        /// there, so the next new control is placed one row below the moved one.
        /// </summary>
        private void Controls_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores events raised by the scrollable panel itself.
                if ((sender is XtraScrollableControl))
                {
                    return;
                }

                var control = sender as Control;

                var movedItem = (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)
                    .First(o => o.ControlName.Equals(control.Name));
                movedItem.X = control.Location.X;
                movedItem.Y = control.Location.Y;

                _locationX = control.Location.X;
                _locationY = control.Location.Y;

                _gvControls.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Hovering over a panel control focuses its grid row, the reverse of gvControls_MouseMove,
        /// so that Controls_SizeChanged then finds the right row focused.
        /// </summary>
        private void Controls_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if ((sender is XtraScrollableControl))
                {
                    return;
                }

                var focusControl = sender as Control;
                _gvControls.FocusedRowHandle = (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)
                    .FindIndex(O => O.ControlName.Equals(focusControl.Name));
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Copies a control's new size into the focused grid row, but only when that row belongs to
        /// the resized control; resizing any other control leaves the grid unchanged. A negative
        /// focused handle means no row is selected.
        /// </summary>
        private void Controls_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (_gvControls.FocusedRowHandle < 0)
                {
                    return;
                }

                var control = sender as Control;

                if ((_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle].ControlName
                    .Equals(control.Name))
                {
                    (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle].FieldWidth = control.Width;
                    (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle].FieldHeight = control.Height;

                    _gvControls.RefreshData();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Keeps the button and hooks its click; the other Set methods below follow the same
        /// pattern.
        /// </summary>
        public void SetBtnSameWidth(ref SimpleButton btnSameWidth)
        {
            _btnSameWidth = btnSameWidth;

            btnSameWidth.Click += BtnSameWidth_Click;
        }

        /// <summary>
        /// Gives every control in the same column (same X) the width of the narrowest one there.
        /// Example: three rows at X 100 with widths 150, 200 and 180 all become 150, while a lone
        /// row at X 370 keeps its width. Nothing happens with fewer than two rows.
        /// </summary>
        private void BtnSameWidth_Click(object sender, EventArgs e)
        {
            try
            {
                if (_gcControls.DataSource == null)
                {
                    return;
                }

                var employeeRequestPropertyDetails = _gcControls.DataSource as IList<EmployeeRequestPropertyDetailVO>;
                if (employeeRequestPropertyDetails.Count < 2)
                {
                    return;
                }

                // ToList materialises the groups before the list is cleared; GroupBy alone is
                // deferred and would read the emptied list after Clear.
                var groupByXs = employeeRequestPropertyDetails.GroupBy(x => x.X).ToList();

                // The grid's own list is emptied and refilled group by group, then
                // RefreshFormControls rebuilds the panel from a copy sorted by ControlSequence,
                // which also replaces the grid list.
                employeeRequestPropertyDetails.Clear();

                foreach (var items in groupByXs)
                {
                    var minWith = items.Min(m => m.FieldWidth);

                    foreach (var control in items)
                    {
                        control.FieldWidth = minWith;
                        employeeRequestPropertyDetails.Add(control);
                    }
                }

                RefreshFormControls(employeeRequestPropertyDetails.OrderBy(o => o.ControlSequence).ToList());
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }            
        }

        public void SetBtnVerticalSpace(ref SimpleButton btnVerticalSpace)
        {
            _btnVerticalSpace = btnVerticalSpace;

            btnVerticalSpace.Click += BtnVerticalSpace_Click;
        }

        /// <summary>
        /// Closes gaps in each column: visible rows sharing an X are sorted by Y, the topmost keeps
        /// its Y and each following one is placed at the previous Y + height + 4. Example: rows at
        /// Y 20 (height 21) and 80 become 20 and 45; a third at 100 becomes 70.
        /// </summary>
        private void BtnVerticalSpace_Click(object sender, EventArgs e)
        {
            try
            {
                if (_gcControls.DataSource == null)
                {
                    return;
                }

                var employeeRequestPropertyDetails = _gcControls.DataSource as IList<EmployeeRequestPropertyDetailVO>;
                // Hidden rows are set aside before the list is cleared so their positions are not
                // touched.
                var hiddenControls = employeeRequestPropertyDetails.Where(item=> !item.Show).ToList();
                if (employeeRequestPropertyDetails.Count < 2)
                {
                    return;
                }

                var groupByXs = employeeRequestPropertyDetails.Where(item=> item.Show).GroupBy(x => x.X).ToList();

                employeeRequestPropertyDetails.Clear();

                foreach (var items in groupByXs)
                {
                    // Groups are built from visible rows and each group has at least one item, so
                    // FirstOrDefault always finds one here.
                    var minY = items.OrderBy(o => o.Y).FirstOrDefault().Y;

                    foreach (var control in items.OrderBy(o => o.Y))
                    {
                        if (control.Y != minY)
                        {
                            control.Y = minY;
                        }
                        minY = control.Y + control.FieldHeight + _defaultVerticalSpace;
                        employeeRequestPropertyDetails.Add(control);
                    }
                }                

                // The set-aside hidden rows are passed to AddList with the refilled list before
                // the panel and grid are rebuilt.
                AppServer.AppCode.ExtensionMethods.AddList(employeeRequestPropertyDetails, hiddenControls);

                RefreshFormControls(employeeRequestPropertyDetails.OrderBy(o => o.ControlSequence).ToList());
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }            
        }

        public void setBtnAlignLeft(ref SimpleButton btnAlignLeft)
        {
            _btnAlignLeft = btnAlignLeft;

            btnAlignLeft.Click += BtnAlignLeft_Click;
        }

        /// <summary>
        /// Snaps nearly aligned controls to a shared left edge. Rows are sorted by X then Y, and
        /// each next row whose X is within 90 of the row before it takes the current column's X; a
        /// larger gap starts a new column. Example: X 100, 130, 170, 370 become 100, 100, 100, 370,
        /// since 170 is compared with the already snapped 100.
        /// </summary>
        private void BtnAlignLeft_Click(object sender, EventArgs e)
        {
            if (_gcControls.DataSource == null)
            {
                return;
            }
            var employeeRequestPropertyDetails = _gcControls.DataSource as IList<EmployeeRequestPropertyDetailVO>;
            if (employeeRequestPropertyDetails.Count < 2)
            {
                return;
            }

            // The sorted copy holds the same row objects as the grid list, so changing X here
            // changes the grid rows too.
            employeeRequestPropertyDetails = employeeRequestPropertyDetails.OrderBy(x => x.X).ThenBy(x => x.Y).ToList();

            var lastX = employeeRequestPropertyDetails[0].X;

            var controlDistance = 90;

            for (int i = 0; i < employeeRequestPropertyDetails.Count; i++)
            {
                // The loop works on pairs (i, i + 1), so it stops at the last index.
                if (i == employeeRequestPropertyDetails.Count - 1)
                {
                    break;
                }

                if (employeeRequestPropertyDetails[i + 1].X - employeeRequestPropertyDetails[i].X < controlDistance)
                {
                    employeeRequestPropertyDetails[i + 1].X = lastX;
                }
                else
                {
                    lastX = employeeRequestPropertyDetails[i + 1].X;
                }
            }

            RefreshFormControls(employeeRequestPropertyDetails.OrderBy(o => o.ControlSequence).ToList());
        }

        public void SetBtnControlDelete(ref WinSimpleButton btnControlsDelete)
        {
            _btnControlsDelete = btnControlsDelete;
            _btnControlsDelete.Click += BtnControlsDelete_Click;
        }

        /// <summary>
        /// Deletes the focused designer control and its row after confirmation. Rows with isStatic
        /// No, or with a ColumnName, are refused with a message in the current language direction
        /// and can only be hidden through Show.
        /// </summary>
        private void BtnControlsDelete_Click(object sender, EventArgs e)
        {
            if (_gvControls.DataSource == null)
            {
                return;
            }

            if (_gvControls.FocusedRowHandle < 0)
            {
                return;
            }

            var item = (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>)[_gvControls.FocusedRowHandle];

            if (item.isStatic == EmployeeRequestPropertyDetailVO.IsStatic.No || !string.IsNullOrEmpty(item.ColumnName))
            {
                if (!AppHelper.RightToLeft)
                {
                    AppHelper.ShowException(new Exception("the " + item.Name + " cannot be deleted you can only hide it"));
                }
                else
                {
                    AppHelper.ShowException(new Exception("لا يمكن حذف " + item.Name + " التحكم هذا، يمكنك إخفاءه فقط"));
                }
                return;
            }

            // When the helper returns true the method returns without deleting; a false result
            // goes on to removal.
            var dialogResult = AppHelper.GetResultDialogResultDelete(item.Name);
            if (dialogResult)
            {
                return;
            }
            try
            {
                _mainPanel.Controls.Remove(_mainPanel.Controls[item.ControlName]);
                (_gvControls.DataSource as IList<EmployeeRequestPropertyDetailVO>).Remove(item);
                // Focus is cleared so the grid does not point at a handle that now belongs to
                // another row or to none.
                _gvControls.FocusedRowHandle = int.MinValue;
                _gvControls.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Turns a lookup into a picker of enum values: the values of enumType become its data
        /// source, null input is allowed so it can be reset, and NullText is the caption shown
        /// while empty.
        /// </summary>
        private void GetCommonLookUpEdit(ref WinLookUpEdit lookUpEdit, Type enumType, string NullText, EventHandler lookUpEdit_EditValueChanged)
        {
            lookUpEdit.Properties.DataSource = Enum.GetValues(enumType);
            lookUpEdit.Properties.AllowNullInput = DefaultBoolean.True;
            lookUpEdit.Properties.NullText = NullText;

            lookUpEdit.EditValueChanged += lookUpEdit_EditValueChanged;
        }

        #region DateTime        
        /// <summary>
        /// Binds the date-kind picker; choosing a kind adds a new date editor.
        /// </summary>
        public void SetBtnDateTime(ref WinLookUpEdit cbDateTime)
        {
            _cbDateTime = cbDateTime;
            GetCommonLookUpEdit(ref _cbDateTime, typeof(EmployeeRequestPropertyDetailVO.DateTimeKinds), "Date And Time", CbDateTime_EditValueChanged);
        }

        private void CbDateTime_EditValueChanged(object sender, EventArgs e)
        {
            // Nothing is added until the grid has a data source, since AddNewControls appends the
            // new row to it.
            if (_gcControls.DataSource == null)
            {
                return;
            }

            if (_cbDateTime.EditValue == null)
            {
                return;
            }

            var value = (EmployeeRequestPropertyDetailVO.DateTimeKinds)_cbDateTime.EditValue;
            // Resetting EditValue raises EditValueChanged again; the null check above ends that
            // second call, and the empty picker lets the same kind be chosen again.
            _cbDateTime.EditValue = null;
            AddDateTimeControl(value);
        }

        private void AddDateTimeControl(EmployeeRequestPropertyDetailVO.DateTimeKinds selectedValue)
        {
            var propertyDetail = getDefaultDateTimeControl(selectedValue);
            var item = getDateTimeControl(propertyDetail);
            AddNewControls(item, propertyDetail);
        }

        /// <summary>
        /// Prefixes the generated name, so sequence 4 gives dtc4.
        /// </summary>
        private EmployeeRequestPropertyDetailVO getDefaultDateTimeControl(EmployeeRequestPropertyDetailVO.DateTimeKinds DateTimeKind)
        {
            var propertyDetail = GetDefaultPropertyDetail(EmployeeRequestPropertyDetailVO.ControlTypes.DateTime);
            propertyDetail.ControlName = "dt" + propertyDetail.ControlName;
            propertyDetail.DateTimeKind = DateTimeKind;
            return propertyDetail;
        }

        /// <summary>
        /// Builds a date editor from a row and starts it at the current time. The format follows
        /// DateTimeKind: Date uses the short date pattern d, Time the short time pattern t with
        /// calendar date editing off, and DateAndTime the general pattern g. A row with no kind
        /// keeps the editor defaults.
        /// </summary>
        public DevDateEdit getDateTimeControl(EmployeeRequestPropertyDetailVO property)
        {
            DevDateEdit dtItem = new DevDateEdit();
            dtItem.Name = property.ControlName;
            dtItem.Label = property.EnglishName;
            dtItem.LabelArabic = property.LocalName;
            dtItem.Visible = property.Show;
            dtItem.Width = property.FieldWidth;
            dtItem.Height = property.FieldHeight;
            dtItem.Location = new Point(property.X, property.Y);
            dtItem.ReadOnly = property.IsReadOnly;

            dtItem.DateTime = DateTime.Now;

            switch (property.DateTimeKind)
            {
                case EmployeeRequestPropertyDetailVO.DateTimeKinds.Date:
                    dtItem.DateTypes = DateTypes.OnlyDays;
                    dtItem.Properties.DisplayFormat.FormatString = "d";
                    dtItem.Properties.DisplayFormat.FormatType = FormatType.Custom;
                    dtItem.Properties.MaskSettings.Set("mask", "d");
                    break;
                case EmployeeRequestPropertyDetailVO.DateTimeKinds.Time:
                    dtItem.Properties.CalendarTimeEditing = DefaultBoolean.True;
                    dtItem.Properties.CalendarDateEditing = false;

                    dtItem.Properties.DisplayFormat.FormatString = "t";
                    dtItem.Properties.DisplayFormat.FormatType = FormatType.Custom;
                    dtItem.Properties.MaskSettings.Set("mask", "t");
                    break;
                case EmployeeRequestPropertyDetailVO.DateTimeKinds.DateAndTime:
                    dtItem.DateTypes = DateTypes.DateTime;
                    dtItem.Properties.CalendarTimeEditing = DefaultBoolean.True;

                    dtItem.Properties.DisplayFormat.FormatString = "g";
                    dtItem.Properties.DisplayFormat.FormatType = FormatType.Custom;
                    dtItem.Properties.MaskSettings.Set("mask", "g");
                    break;
            }

            // In design mode calendar editing is switched off after the kind settings, overriding
            // them.
            if (_designMode)
            {
                dtItem.Properties.CalendarTimeEditing = DefaultBoolean.False;
                dtItem.Properties.CalendarDateEditing = false;
            }            

            return dtItem;
        }
        #endregion
        
        #region DropDown        
        /// <summary>
        /// Binds the lookup-kind picker; choosing a kind adds a new lookup.
        /// </summary>
        public void SetBtnDropDown(ref WinLookUpEdit cbDropDown)
        {
            _cbDropDown = cbDropDown;
            GetCommonLookUpEdit(ref _cbDropDown, typeof(EmployeeRequestPropertyDetailVO.DropDownKinds), "Drop Down", CbDropDown_EditValueChanged);
        }

        private void CbDropDown_EditValueChanged(object sender, EventArgs e)
        {
            if (_gcControls.DataSource == null)
            {
                return;
            }

            if (_cbDropDown.EditValue == null)
            {
                return;
            }

            // Same reset pattern as the date picker.
            var value = (EmployeeRequestPropertyDetailVO.DropDownKinds)_cbDropDown.EditValue;
            _cbDropDown.EditValue = null;
            AddDropDownControl(value);
        }

        private void AddDropDownControl(EmployeeRequestPropertyDetailVO.DropDownKinds dropDownKind)
        {
            var propertyDetail = GetDefaultDropDownControl(dropDownKind);
            var item = GetDropDownControl(propertyDetail);
            AddNewControls(item, propertyDetail);
        }

        /// <summary>
        /// Prefixes the generated name with cb.
        /// </summary>
        private EmployeeRequestPropertyDetailVO GetDefaultDropDownControl(EmployeeRequestPropertyDetailVO.DropDownKinds dropDownKind)
        {
            var propertyDetail = GetDefaultPropertyDetail(EmployeeRequestPropertyDetailVO.ControlTypes.DropDown);
            propertyDetail.ControlName = "cb" + propertyDetail.ControlName;
            propertyDetail.DropDownKind = dropDownKind;
            return propertyDetail;
        }

        /// <summary>
        /// Builds a lookup whose placeholder names its kind and whose reading direction follows
        /// AppBaseEntity.RightToLeft. In design mode it returns before any data is loaded; at
        /// runtime the user, customer/supplier, branch, dictionary or employee list is fetched
        /// through CommonBE, and the status kind lists EmployeeRequestVO.Statuses starting at New.
        /// </summary>
        private WinLookUpEdit GetDropDownControl(EmployeeRequestPropertyDetailVO property)
        {
            WinLookUpEdit cbItem = new WinLookUpEdit();
            cbItem.Name = property.ControlName;
            cbItem.Label = property.EnglishName;
            cbItem.LabelArabic = property.LocalName;
            cbItem.Visible = property.Show;
            cbItem.Width = property.FieldWidth;
            cbItem.Height = property.FieldHeight;
            cbItem.Location = new Point(property.X, property.Y);
            cbItem.ReadOnly = property.IsReadOnly;

            cbItem.Properties.NullText = string.Format("{0}", property.DropDownKind);
            if (AppBaseEntity.RightToLeft)
            {
                cbItem.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                cbItem.RightToLeft = RightToLeft.No;
            }

            if (_designMode)
            {
                return cbItem;
            }
            switch (property.DropDownKind)
            {
                case EmployeeRequestPropertyDetailVO.DropDownKinds.User:
                    cbItem.DataSourceIList<UserVO>(CommonBE.GetEntitySelect<UserVO>(typeof(UserVO)));
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.CustomerSupplier:
                    cbItem.DataSourceIList<CustomerSupplierVO>(CommonBE.GetEntitySelect<CustomerSupplierVO>(typeof(CustomerSupplierVO)));
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.Branch:
                    cbItem.DataSourceIList<BranchVO>(CommonBE.GetEntitySelect<BranchVO>(typeof(BranchVO)));
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.Dictionary:
                    cbItem.DataSourceIList<HRDictionaryVO>(CommonBE.GetEntitySelect<HRDictionaryVO>(typeof(HRDictionaryVO)));
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.Employee:
                    cbItem.DataSourceIList<EmployeeVO>(CommonBE.GetEntitySelect<EmployeeVO>(typeof(EmployeeVO)));
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.EmployeeRequestStatus:
                    cbItem.Properties.DataSource = Enum.GetValues(typeof(EmployeeRequestVO.Statuses)); ;
                    cbItem.EditValue = EmployeeRequestVO.Statuses.New;
                    break;
            }

            return cbItem;
        }
        #endregion

        #region TextBox        
        /// <summary>
        /// Each click adds a text box with default size at the next cursor position.
        /// </summary>
        public void SetBtnTextBox(ref WinSimpleButton btnAddTextBox)
        {
            _btnTextBox = btnAddTextBox;
            _btnTextBox.Click += BtnTextBox_Click;
        }

        private void BtnTextBox_Click(object sender, EventArgs e)
        {
            AddTextBoxControl();
        }

        private void AddTextBoxControl()
        {
            var propertyDetail = GetDefaultTextBoxControl();
            var item = GetTextBoxControl(propertyDetail);
            AddNewControls(item, propertyDetail);
        }

        /// <summary>
        /// Prefixes the generated name with tb.
        /// </summary>
        private EmployeeRequestPropertyDetailVO GetDefaultTextBoxControl()
        {
            var propertyDetail = GetDefaultPropertyDetail(EmployeeRequestPropertyDetailVO.ControlTypes.TextBox);
            propertyDetail.ControlName = "tb" + propertyDetail.ControlName;
            return propertyDetail;
        }

        /// <summary>
        /// Builds a multiline text box so its height can be raised above one line from the grid. A
        /// vertical scroll bar is added only at runtime and only above 25 pixels; the default
        /// height of 21 gets none.
        /// </summary>
        private WinTextBox GetTextBoxControl(EmployeeRequestPropertyDetailVO property)
        {
            WinTextBox textBoxItem = new WinTextBox();
            textBoxItem.Name = property.ControlName;
            textBoxItem.Label = property.EnglishName;
            textBoxItem.LabelArabic = property.LocalName;
            textBoxItem.Visible = property.Show;
            textBoxItem.Width = property.FieldWidth;
            textBoxItem.Height = property.FieldHeight;
            textBoxItem.Location = new Point(property.X, property.Y);
            textBoxItem.ReadOnly = property.IsReadOnly;
            textBoxItem.Multiline = true;
            if (property.FieldHeight > 25 && !_designMode)
            {
                textBoxItem.ScrollBars = ScrollBars.Vertical;
            }
            return textBoxItem;
        }       
        #endregion

        /// <summary>
        /// Defines the designer grid columns in display order 1 to 13 with captions from
        /// HelperName. isStatic and ControlType are read-only; the rest can be edited, subject to
        /// GvControls_ShowingEditor. Sorting is turned off because the handlers treat the row
        /// handle as an index into the data source list.
        /// </summary>
        public void creatGrid()
        {
            var controlIndex = 1;

            var gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "EnglishName";
            gcItem.FieldName = "EnglishName";
            gcItem.Caption = HelperName.EnglishName;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "LocalName";
            gcItem.FieldName = "LocalName";
            gcItem.Caption = HelperName.LocalName;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "isStatic";
            gcItem.FieldName = "isStatic";
            gcItem.Caption = HelperName.IsStatic;
            gcItem.OptionsColumn.AllowEdit = false;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "FieldWidth";
            gcItem.FieldName = "FieldWidth";
            gcItem.Caption = HelperName.Width;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "FieldHeight";
            gcItem.FieldName = "FieldHeight";
            gcItem.Caption = HelperName.Height;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "IsReadOnly";
            gcItem.FieldName = "IsReadOnly";
            gcItem.Caption = HelperName.IsReadOnly;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "Show";
            gcItem.FieldName = "Show";
            gcItem.Caption = HelperName.Show;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "X";
            gcItem.FieldName = "X";
            gcItem.Caption = HelperName.LocationX;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "Y";
            gcItem.FieldName = "Y";
            gcItem.Caption = HelperName.LocationY;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "ControlType";
            gcItem.FieldName = "ControlType";
            gcItem.Caption = HelperName.ControlType;
            gcItem.OptionsColumn.AllowEdit = false;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "DropDownKind";
            gcItem.FieldName = "DropDownKind";
            gcItem.Caption = HelperName.DropDownKind;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "DateTimeKind";
            gcItem.FieldName = "DateTimeKind";
            gcItem.Caption = HelperName.DateTimeKind;

            _gvControls.Columns.Add(gcItem);

            gcItem = new GridColumn();
            gcItem.VisibleIndex = controlIndex++;
            gcItem.Name = "Kind";
            gcItem.FieldName = "Kind";
            gcItem.Caption = HelperName.Kind;

            _gvControls.Columns.Add(gcItem);

            _gvControls.OptionsBehavior.Editable = true;
            _gvControls.OptionsCustomization.AllowSort = false;
        }

        #region Get/Set Controls Data        
        /// <summary>
        /// Reads the current value of a row's control by ControlType; unknown types give null.
        /// </summary>
        public object GetControlData(EmployeeRequestPropertyDetailVO item)
        {
            switch (item.ControlType)
            {
                case EmployeeRequestPropertyDetailVO.ControlTypes.TextBox:
                    return GetTextBoxControlData(item);
                case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                    return GetDropDownControlData(item);
                case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                    return getDateTimeControlData(item);
            }

            return null;
        }

        /// <summary>
        /// Text boxes return their text as a string.
        /// </summary>
        private string GetTextBoxControlData(EmployeeRequestPropertyDetailVO item)
        {
            WinTextBox fieldTextbox = (WinTextBox)_mainPanel.Controls[item.ControlName];
            return fieldTextbox.Text;
        }

        /// <summary>
        /// Status lookups return the selected enum value; the other lookups return the Id of the
        /// selected entity, or null when nothing is selected.
        /// </summary>
        private object GetDropDownControlData(EmployeeRequestPropertyDetailVO item)
        {
            if (item.DropDownKind == EmployeeRequestPropertyDetailVO.DropDownKinds.EmployeeRequestStatus)
            {                
                return (EmployeeRequestVO.Statuses)(_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue;
            }
            return ((AppBaseEntity)(_mainPanel.Controls[item.ControlName] as WinLookUpEdit).GetSelectedDataRow())?.Id;
        }

        /// <summary>
        /// Date gives only the date part, Time a TimeSpan and DateAndTime the full DateTime; a row
        /// with no kind gives null.
        /// </summary>
        private object getDateTimeControlData(EmployeeRequestPropertyDetailVO item)
        {
            switch (item.DateTimeKind)
            {
                case EmployeeRequestPropertyDetailVO.DateTimeKinds.Date:
                    return (_mainPanel.Controls[item.ControlName] as DevDateEdit).DateTime.Date;
                case EmployeeRequestPropertyDetailVO.DateTimeKinds.Time:
                    return (_mainPanel.Controls[item.ControlName] as DevDateEdit).DateTime.TimeOfDay;
                case EmployeeRequestPropertyDetailVO.DateTimeKinds.DateAndTime:
                    return (_mainPanel.Controls[item.ControlName] as DevDateEdit).DateTime;
            }

            return null;
        }


        /// <summary>
        /// Pushes each row's ControlData into its control; failures are shown per row by
        /// SetControlData and do not stop the loop.
        /// </summary>
        public void SetControlsData(IList<EmployeeRequestPropertyDetailVO> itemList)
        {
            foreach (var item in itemList)
            {
                SetControlData(item);
            }
        }

        private void SetControlData(EmployeeRequestPropertyDetailVO item)
        {
            try
            {
                switch (item.ControlType)
                {
                    case EmployeeRequestPropertyDetailVO.ControlTypes.TextBox:
                        SetTextBoxControlData(item);
                        break;

                    case EmployeeRequestPropertyDetailVO.ControlTypes.DropDown:
                        SetDropDownControlData(item);
                        break;

                    case EmployeeRequestPropertyDetailVO.ControlTypes.DateTime:
                        SetDateTimeControlData(item);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Convert.ToString turns a null ControlData into an empty string.
        /// </summary>
        private void SetTextBoxControlData(EmployeeRequestPropertyDetailVO item)
        {
            WinTextBox textBoxTemp = (WinTextBox)_mainPanel.Controls[item.ControlName];
            textBoxTemp.Text = Convert.ToString(item.ControlData); 
        }

        /// <summary>
        /// Entity kinds take the stored value as EditValue directly. The status kind goes through
        /// Enum.Parse on the text form of the value, which accepts either the member name or its
        /// number, since a value read back from JSON is not a Statuses instance.
        /// </summary>
        private void SetDropDownControlData(EmployeeRequestPropertyDetailVO item)
        {
            switch (item.DropDownKind)
            {
                case EmployeeRequestPropertyDetailVO.DropDownKinds.User:
                    (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue = item.ControlData;
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.CustomerSupplier:
                    (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue = item.ControlData;
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.Branch:
                    (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue = item.ControlData;
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.Dictionary:
                    (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue = item.ControlData;
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.Employee:
                    (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue = item.ControlData;
                    break;
                case EmployeeRequestPropertyDetailVO.DropDownKinds.EmployeeRequestStatus:
                    (_mainPanel.Controls[item.ControlName] as WinLookUpEdit).EditValue = Enum.Parse(typeof(EmployeeRequestVO.Statuses), item.ControlData.ToString());
                    break;
            }
        }

        /// <summary>
        /// Convert.ToDateTime accepts a DateTime or a parsable string; a null ControlData gives
        /// DateTime.MinValue.
        /// </summary>
        private void SetDateTimeControlData(EmployeeRequestPropertyDetailVO item)
        {
            (_mainPanel.Controls[item.ControlName] as DevDateEdit).DateTime = Convert.ToDateTime(item.ControlData);
        }
        #endregion

        /// <summary>
        /// Moves the placement cursor to the row furthest right and, among those, lowest. Because
        /// the LocationY setter stores Y and its getter adds 25, the next new control goes one row
        /// below that row. An empty list throws from Last.
        /// </summary>
        public void SetControlsLastLocation(IList<EmployeeRequestPropertyDetailVO> itemList)
        {
            var lastChild = itemList.OrderBy(x => x.X).ThenBy(x => x.Y).ToList().Last();

            LocationX = lastChild.X;
            LocationY = lastChild.Y;
        }

        /// <summary>
        /// Packs one row's name, current value and lookup kind for serialisation.
        /// </summary>
        public DynamicControlData GetDynamicControlData(EmployeeRequestPropertyDetailVO item)
        {
            return new DynamicControlData
            {
                ControlName = item.ControlName,
                ControlData = GetControlData(item),
                DropDownKind = item.DropDownKind
            };
        }

        /// <summary>
        /// Collects values only from rows with isStatic Yes, in ControlSequence order.
        /// </summary>
        public IList<DynamicControlData> GetDynamicControlsData(IList<EmployeeRequestPropertyDetailVO> itemList)//Get Data
        {
            itemList = itemList.Where(w => w.isStatic == EmployeeRequestPropertyDetailVO.IsStatic.Yes).OrderBy(o => o.ControlSequence).ToList();

            IList<DynamicControlData> items = new List<DynamicControlData>();

            foreach (var item in itemList)
            {
                items.Add(GetDynamicControlData(item));
            }

            return items;
        }

        /// <summary>
        /// Serialises the collected values with Newtonsoft.Json.
        /// </summary>
        public string GetJsonDynamicControlsData(IList<EmployeeRequestPropertyDetailVO> itemList)//Convert To Json String
        {
            return JsonConvert.SerializeObject(GetDynamicControlsData(itemList));
        }

        /// <summary>
        /// Restores values from JSON made by GetJsonDynamicControlsData; a null or empty string
        /// does nothing. Each entry is matched by ControlName against the isStatic Yes rows, and
        /// entries without a match are skipped. ControlData is set on the caller's row objects,
        /// since the filtered list holds the same objects.
        /// </summary>
        public void PutDataInControls(string jsonData, IList<EmployeeRequestPropertyDetailVO> itemList)
        {
            if (string.IsNullOrEmpty(jsonData))
            {
                return;
            }

            itemList = itemList.Where(w => w.isStatic == EmployeeRequestPropertyDetailVO.IsStatic.Yes).OrderBy(o => o.ControlSequence).ToList();
            var itemsData = JsonConvert.DeserializeObject<IList<DynamicControlData>>(jsonData);

            foreach (var controlData in itemsData)
            {
                var control = itemList.FirstOrDefault(f => f.ControlName == controlData.ControlName);
                if (control != null)
                {
                    control.ControlData = controlData.ControlData;
                    SetControlData(control);
                }
            }
        }

        /// <summary>
        /// Returns the form size that gives the panel the size stored in property: the form's
        /// current margins around the panel are added to FormWidth and FormHeight. Example: form
        /// 800 × 600 with panel 700 × 500 and stored size 900 × 650 gives 1000 × 750. heightDiff
        /// holds the width margin and widthDiff the height margin.
        /// </summary>
        public Size GetFormSizeByProperty(Control form, ref XtraScrollableControl designPanel, EmployeeRequestPropertyVO property)
        {
            var heightDiff = form.Width - designPanel.Width;
            var widthDiff = form.Height - designPanel.Height;

            // In right-to-left mode the panel is also moved 50 pixels left and widened by 50; the
            // margins were measured before this, so the returned size is unchanged by it.
            if (AppBaseEntity.RightToLeft)
            {
                var diffLocationX = designPanel.Location.X - 50;
                var diffLocationY = designPanel.Location.Y;
                designPanel.Location = new Point(diffLocationX, diffLocationY);
                designPanel.Width = designPanel.Width + 50;
            }

            return new Size(heightDiff + property.FormWidth, widthDiff + property.FormHeight);
        }
    }
}
