/*
 * Lists real-estate templates in a grid and opens the edit form to add, edit or delete them. The
 * static kind field becomes the form title, and frmRealEstateTemplate reads it when creating a new
 * template, so it must be set before either form opens. refreshGrid reloads the list using the
 * toolbar's search text and rebuilds the rows. Every action that opens the edit dialog or deletes
 * a template refreshes the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.RealEstate;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Commons;
using FDM.RealEstate;
using WinControls;

namespace RealEstateApp.Common
{
    public partial class frmRealEstateTemplateIndex : AppFormBase
    {
        public static RealEstateTemplateVO.Kinds kind;
        private IList<RealEstateTemplateVO> _list = new List<RealEstateTemplateVO>();
        RealEstateTemplateFDM _fdm = new RealEstateTemplateFDM();

        public frmRealEstateTemplateIndex()
        {
            InitializeComponent();
        }

        private void frmTemplateIndex_Load(object sender, EventArgs e)
        {
            refreshGrid();
            Text = kind.ToString();
        }

        private void refreshGrid()
        {
            var txt = tsTemplate.Items["tbSearch"].Text;
            _list = _fdm.GetBy(txt);

            // When the grid has no more than two columns, the id, code and Name columns are taken
            // as not yet added. After the first call there are at least three columns, so later
            // refreshes skip this block and do not add the columns twice.
            if (dgTemplate.Columns.Count <= 2)
            {
                if (AppHelper.RightToLeft)
                {
                    dgTemplate.Columns.Add("id", "id");
                    dgTemplate.Columns["id"].Visible = false;

                    dgTemplate.Columns.Add("code", "رقم");
                    dgTemplate.Columns.Add("Name", "الاسم");
                }
                else
                {
                    dgTemplate.Columns.Add("id", "id");
                    dgTemplate.Columns["id"].Visible = false;

                    dgTemplate.Columns.Add("code", "code");
                    dgTemplate.Columns.Add("Name", "Name");

                }
            }

            // Rows are rebuilt from scratch, and i tracks the index of the row just added so its
            // cells can be filled by column name.
            dgTemplate.Rows.Clear();

            var i = 0;
            foreach (var o in _list)
            {
                dgTemplate.Rows.Add();
                dgTemplate.Rows[i].Cells["id"].Value = o.Id;
                dgTemplate.Rows[i].Cells["code"].Value = o.Code;
                dgTemplate.Rows[i].Cells["Name"].Value = o.Name;
                i++;
            }
        }

        private void tsTemplate_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    return;
                case "btnAdd":
                    ShowFormDialog<frmRealEstateTemplate>();
                    refreshGrid();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":

                    // With no selected row or an empty id cell, delete does nothing.
                    if (dgTemplate.CurrentRow == null || dgTemplate.CurrentRow.Cells["id"].Value == null) return;
                    var msg = _fdm.Delete((Guid)dgTemplate.CurrentRow.Cells["id"].Value);

                    AppHelper.ShowMessage(this, msg);
                    refreshGrid();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnPrint":
                    break;
            }
        }

        private void beginEdit()
        {
            if (dgTemplate.CurrentRow == null || dgTemplate.CurrentRow.Cells["id"].Value == null) return;

            // The selected id is passed through the shared AppHelper.Id, which the edit form reads
            // on load to decide which template to open.
            AppHelper.Id = (Guid)dgTemplate.CurrentRow.Cells["id"].Value;
            ShowFormDialog<frmRealEstateTemplate>();
            refreshGrid();
        }

        private void dgTemplate_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }
    }
}
