/*
 * Loads, edits, saves or deletes one employee request property record. Load has the helper wire
 * the design-panel buttons and build the grid, then beginEdit fetches a new or existing record
 * through fdm and copies it into the fields. On save, endEdit copies the fields back into the
 * shared _property before fdm.Persist runs. ShowForm must set empReqPropertyID before the form
 * opens so that Load picks the right branch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using AppServer.Commons;
using AppServer.AppCode;
using AppServer;
using WinControls;
using Data.VO.HR.HRCommon;
using FDM.HR.HRCommon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using AppServer.BaseForm;
using DevExpress.XtraGrid.Views.Grid;

namespace HRApp.Common
{
    public partial class frmEmployeeRequestProperty : AppFormBase
    {
        /// <summary>
        /// The helper is created after InitializeComponent because it receives the designer's panel
        /// and grid by ref, and those fields are still null before that call.
        /// </summary>
        public frmEmployeeRequestProperty()
        {
            fdm = new EmployeeRequestPropertyFDM();
            empReqPropertyID = Guid.Empty;
            InitializeComponent();
            helper = new EmployeeRequestPropertyHelper(true, ref designPanel, ref gvControls, ref gcControls);
        }

        #region Properties

        /// <summary>
        /// Shared with every handler; it owns the design panel, the grid and the placed-control
        /// bookkeeping.
        /// </summary>
        EmployeeRequestPropertyHelper helper;
        private EmployeeRequestPropertyVO _property;
        EmployeeRequestPropertyFDM fdm;
        /// <summary>
        /// Guid.Empty means a new record: beginEdit creates one and the Delete button does nothing.
        /// </summary>
        Guid empReqPropertyID;

        #endregion

        #region Form Events

        /// <summary>
        /// Buttons are wired and the grid built before beginEdit so the loaded details have a grid
        /// and panel to go into; any failure is shown rather than thrown out of Load.
        /// </summary>
        private void frmEmployeeRequestProperty_Load(object sender, EventArgs e)
        {
            try
            {
                helper.SetBtnSameWidth(ref btnSameWidth);
                helper.SetBtnVerticalSpace(ref btnVerticalSpace);
                helper.setBtnAlignLeft(ref btnAlignLeft);
                helper.SetBtnControlDelete(ref btnControlDelete);
                helper.SetBtnDateTime(ref cbDateTime);
                helper.SetBtnDropDown(ref cbDropDown);
                helper.SetBtnTextBox(ref btnAddTextBox);
                // The drop-down lists the raw values of the DropDownKinds enum.
                cbDropDown.Properties.DataSource=Enum.GetValues(typeof(EmployeeRequestPropertyDetailVO.DropDownKinds));
                helper.creatGrid();
                beginEdit();
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }

        void beginEdit()
        {
            try
            {
                // For a new record fdm also fills staticControls, and the helper adds them to the
                // new detail list before indexing below.
                if (empReqPropertyID == Guid.Empty)
                {
                    IList<StaticControl> staticControls= new List<StaticControl>();
                   _property= fdm.GetNewEmployeeRequestProperty(ref staticControls);
                   helper.AddStaticControls(staticControls,_property.EmployeeRequestPropertyDetails);
                }
                else
                {
                    _property=fdm.GetEmployeeRequestPropertyByID(empReqPropertyID);
                }
                // New controls continue numbering after the highest existing sequence; for
                // sequences 1, 2 and 5 the next index is 6.
                helper._controlIndex = _property.EmployeeRequestPropertyDetails.Max(detail => detail.ControlSequence) + 1;
                helper.SetControlsLastLocation(_property.EmployeeRequestPropertyDetails);
                this.Size=helper.GetFormSizeByProperty(this, ref designPanel, _property);
                tbCode.Text=_property.Code;
                tbNumber.Text=Convert.ToString(_property.Number);
                tbLocalName.Text=_property.LocalName;
                tbEnglishName.Text=_property.EnglishName;
                tbStartNumber.Text=Convert.ToString(_property.StartNumber);
                tbStartCode.Text=_property.StartCode;
                cbAutoSize.Checked=_property.AutoSize;
                // With auto size on, width and height come from the design panel's size, so they
                // are locked against typing.
                if(cbAutoSize.Checked)
                {
                    tbFormWidth.Enabled=false;
                    tbFormHeight.Enabled=false;
                }
                tbFormWidth.Text=Convert.ToString(_property.FormWidth);
                tbFormHeight.Text=Convert.ToString(_property.FormHeight);
                tbNote.Text=_property.Note;
                if(_property.ImageIco!=null)
                {
                    // ImageIco holds encoded image bytes; it is turned back into an Image through
                    // a stream.
                    MemoryStream ms = new MemoryStream(_property.ImageIco);
                    pictureEdit.Image=Image.FromStream(ms);
                }
                // The grid is bound to the same detail list the helper draws, so grid edits change
                // _property's list directly.
                gcControls.DataSource=_property.EmployeeRequestPropertyDetails;
                helper.RefreshFormControls(_property.EmployeeRequestPropertyDetails);
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }

        /// <summary>
        /// The id is stored before OpenForm so the Load handler's beginEdit loads that record.
        /// </summary>
        public void ShowForm(Guid id)
        {
            empReqPropertyID = id;
            OpenForm(this, true, false, false, true, null, true);
        }

        private void GvControls_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles are grid service rows, not data rows.
            if (e.RowHandle < 0) return;

            int indx = e.RowHandle;
            int row = gvControls.FocusedRowHandle; 
        }
        /// <summary>
        /// Toolbar items are told apart by their Name; the form closes only after Persist or Delete
        /// returns, and an exception leaves it open.
        /// </summary>
        private void tsEmployeeRequestPropertyDetails_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    if (MessageBox.Show(this, "Do you want to close this form?", "Confiramtion", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) Close();
                    break;
                case "btnSave":
                    // Save is skipped entirely when endEdit reports a bad field.
                    if (endEdit())
                    {
                        string result = "";
                        try
                        {
                            result = fdm.Persist(_property);
                            AppHelper.ShowMessage(this, result); 
                            Close();
                        }
                        catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    }
                    break;
                case "btnDelete":
                    if (empReqPropertyID != Guid.Empty)
                    {
                        string result = "";
                        try
                        {
                            result = fdm.Delete(_property);
                            AppHelper.ShowMessage(this, result);
                            Close();
                        }
                        catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false after showing the error if any numeric field fails to parse (for example
        /// "12a" in Number), leaving _property partly updated.
        /// </summary>
        bool endEdit()
        {
            try
            {
                _property.Code=tbCode.Text;
                _property.Number=Convert.ToInt32(tbNumber.Text);
                _property.LocalName = tbLocalName.Text;
                _property.EnglishName = tbEnglishName.Text;
                _property.StartCode=tbStartCode.Text;
                _property.StartNumber=Convert.ToInt32(tbStartNumber.Text);
                _property.Note=tbNote.Text;
                _property.AutoSize=cbAutoSize.Checked;
                _property.FormWidth = Convert.ToInt32(tbFormWidth.Text);
                _property.FormHeight = Convert.ToInt32(tbFormHeight.Text);
                // Commits a grid cell still being edited so its value reaches the list before it
                // is read back.
                gvControls.CloseEditor();
                // The cast relies on DataSource still being the IList bound in beginEdit.
                _property.EmployeeRequestPropertyDetails= (IList<EmployeeRequestPropertyDetailVO>)gcControls.DataSource;        

                return true;
            }
            catch(Exception Ex)
            {
                AppHelper.ShowException(Ex);
                return false;
            }
        }

        /// <summary>
        /// Loading an image raises EditValueChanged, which stores its bytes.
        /// </summary>
        private void pictureEdit_Click(object sender, EventArgs e)
        {
            pictureEdit.LoadImage();
        }

        private void pictureEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Keeps _property.ImageIco in step with the shown picture.
            _property.ImageIco=fdm.ConvertImageIcoToArray(pictureEdit.Image);
        }

        private void frmEmployeeRequestProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The grid layout is saved under the form's Name.
            AppHelper.SaveLayoutToXml(gvControls,this.Name);
        }

        /// <summary>
        /// With auto size on, the panel's size is mirrored into the fields; a panel of 834 by 369
        /// gives "834" and "369".
        /// </summary>
        private void xtraScrollableControl1_SizeChanged(object sender, EventArgs e)
        {
            if(cbAutoSize.Checked)
            {
                tbFormWidth.Text=designPanel.Width.ToString();
                tbFormHeight.Text=designPanel.Height.ToString();
            }
        }

        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            if(cbAutoSize.Checked)
            {
                tbFormWidth.Enabled=false;
                tbFormHeight.Enabled=false;
            }
            else
            {
                tbFormWidth.Enabled=true;
                tbFormHeight.Enabled=true;
            }
        }
        #endregion
    }
}
