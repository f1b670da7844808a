/*
 * Edits one floor plan taken from the shared AppFormBase.currentObj. On load, beginEdit fills the
 * floor combo from the FDM's floor list and copies the plan's values into the controls. On save,
 * endEdit copies them back, persists the plan through the same FDM and closes the form.
 */
using AppServer;
using AppServer.AppCode;
using FDM;
using FDM.Store;
using System;
using System.Windows.Forms;
using Data.VO.Store;
using System.Collections.Generic;
using Data.VO.Commons;
using System.Linq;
using AppServer.Commons;

namespace AccountsProj.Orders
{
    public partial class frmFloorPlanCustomization : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// List bound to cbFloor; endEdit resolves the selected Id against this same list.
        /// </summary>
        IList<TemplateVO> templates_Floors;
        FloorPlanFDM _fdm = new FloorPlanFDM();
        /// <summary>
        /// Replaced in beginEdit by the object from currentObj, so saved edits land in that shared
        /// instance.
        /// </summary>
        FloorPlanVO _floorPlan = new FloorPlanVO();
        public frmFloorPlanCustomization()
        {
            InitializeComponent();
        }

        private void frmFloorPlanCustomization_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void beginEdit()
        {
            // Only a FloorPlanVO is loaded; a null or other currentObj leaves every control empty.
            FloorPlanVO _floor = AppServer.BaseForm.AppFormBase.currentObj as FloorPlanVO;
            if (_floor != null)
            {
                if (_floor != null)
                {
                    templates_Floors = _fdm.GetFloors();
                    cbFloor.DataSource = templates_Floors;
                    cbFloor.DisplayMember = "Name";
                    cbFloor.ValueMember = "Id";
                    _floorPlan = _floor;
                    // A plan without a FloorLevel keeps the combo's default selection.
                    if (_floorPlan.FloorLevel != null) cbFloor.SelectedValue = _floorPlan.FloorLevel.Id;
                    cbHide.Checked = _floorPlan.Hide;
                    tbWidth.Text = _floorPlan.Width.ToString();
                    tbHeight.Text = _floorPlan.Height.ToString();
                    tbLocalName.Text = _floorPlan.LocalName;
                    tbEnglishName.Text = _floorPlan.EnglishName;
                    // The names can be edited only when the plan has a non-empty CostCenterId.
                    if (_floorPlan.CostCenterId == Guid.Empty)
                        tbLocalName.ReadOnly = tbEnglishName.ReadOnly = true;
                    else
                        tbLocalName.ReadOnly = tbEnglishName.ReadOnly = false;

                }
            }
        }

        private void endEdit()
        {
            try
            {
                _floorPlan.LocalName = this.tbLocalName.Text;
                _floorPlan.EnglishName = this.tbEnglishName.Text;
                _floorPlan.Hide = this.cbHide.Checked;
                _floorPlan.Width = this.tbWidth.Text.ToInt();
                _floorPlan.Height = tbHeight.Text.ToInt();
                // Single throws unless the selected Id occurs exactly once in templates_Floors;
                // the catch reports it and the form stays open.
                if (cbFloor.SelectedValue != null)
                    _floorPlan.FloorLevel = templates_Floors.Single(o => o.Id == (Guid)cbFloor.SelectedValue);
                
                // Any exception from Persist skips the message and Close, and is shown instead.
                String _message = _fdm.Persist(_floorPlan, false);

                AppHelper.ShowMessage(this, _message);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            endEdit();
        }
    }
}
