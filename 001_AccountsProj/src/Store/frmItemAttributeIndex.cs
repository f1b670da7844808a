/*
 * Shows the item attributes of one kind in a grid, and the toolbar adds, edits, deletes, prints
 * and refreshes them. The kind comes from the static _Kind. refreshGrid reloads _list from _fdm,
 * filtered by the toolbar's search text and _Kind. It then rebuilds the rows and puts each record
 * in the hidden id cell's Tag, where edit and delete read it back. Add, edit and successful
 * deletes each end by refreshing the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using WinControls;
using Data.VO.Store;

namespace AccountsProj.Store
{
    public partial class frmItemAttributeIndex : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Static, so every instance shares it; it must be set before the form loads, because the
        /// load uses it for both the query and the window title.
        /// </summary>
        public static ItemAttributeVO.Kinds _Kind;
        IList<ItemAttributeVO> _list = new List<ItemAttributeVO>();
        FDM.Store.ItemAttributeFDM _fdm = new FDM.Store.ItemAttributeFDM();
        FDM.Store.ItemAttributeFDM.Search _search = new FDM.Store.ItemAttributeFDM.Search();
        public frmItemAttributeIndex()
        {
            InitializeComponent();
        }

        private void tsItemAttributeIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmItemAttribute>(null, true);
                    this.refreshGrid();
                    break;
                case "btnEdit":
                    ItemEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // With no selected row, or a row with no record in its Tag, nothing
                        // happens, and the return also skips the refresh.
                        if (dgItemAttribute.CurrentRow == null || dgItemAttribute.CurrentRow.Cells["id"].Tag == null)
                            return;
                        var itemAttribute = (ItemAttributeVO)dgItemAttribute.CurrentRow.Cells["id"].Tag;
                        string res = "";
                        res = _fdm.Delete(itemAttribute);
                        AppHelper.ShowMessage(this, res);
                    }
                    catch (Exception ex)
                    {
                        // After a failed delete, the return skips the refresh and the grid keeps
                        // its current rows.
                        AppHelper.ShowException(this, ex);
                        return;
                    }
                    this.refreshGrid();
                    break;
                case "btnPrint":
                    // Print only puts the kind name in the shared ReportMode and passes the last
                    // loaded list as currentObj; this handler does nothing else.
                    AppServer.BaseForm.AppFormBase.ReportMode = _Kind.ToString();
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    this.refreshGrid();
                    break;
            }
        }
        private void ItemEdit()
        {
            if (dgItemAttribute.CurrentRow == null || dgItemAttribute.CurrentRow.Cells["id"].Tag == null)
                return;
            var rec = (ItemAttributeVO)dgItemAttribute.CurrentRow.Cells["id"].Tag;
            ShowFormDialog<frmItemAttribute>(rec, false);
            this.refreshGrid();
        }

        private void dgItemAttribute_DoubleClick(object sender, EventArgs e)
        {
            this.ItemEdit();
        }

        private void frmItemAttributeIndex_Load(object sender, EventArgs e)
        {
            try
            {
                this.refreshGrid();
                this.Text = _Kind.ToString();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        void refreshGrid()
        {
            // The search box text becomes the code filter, so an empty box still runs the query
            // with that empty text.
            _search.Code = tsItemAttributeIndex.Items["tbSearch"].Text;
            _list = _fdm.GetBy(_search, _Kind);
            // Two or fewer columns counts as not yet built, so the id, number and Name columns are
            // added on the first refresh only and not again later.
            if (dgItemAttribute.Columns.Count <= 2)
            {
                dgItemAttribute.Columns.Add("id", "id");
                dgItemAttribute.Columns["id"].Visible = false;
                if (AppHelper.RightToLeft)
                {
                    dgItemAttribute.Columns.Add("number", "رقم");
                    dgItemAttribute.Columns.Add("Name", "الاسم");
                }
                else
                {
                    dgItemAttribute.Columns.Add("number", "number");
                    dgItemAttribute.Columns.Add("Name", "Name");
                }
            }
            dgItemAttribute.Rows.Clear();
            // After Clear, row i is the row just added, so i indexes the new row on each pass.
            int i = 0;
            foreach (var item in _list)
            {
                dgItemAttribute.Rows.Add();
                dgItemAttribute.Rows[i].Cells["id"].Value = item.Id;
                dgItemAttribute.Rows[i].Cells["id"].Tag = item;
                dgItemAttribute.Rows[i].Cells["number"].Value = item.Code;
                dgItemAttribute.Rows[i].Cells["Name"].Value = item.Name;
                i++;
            }
            // The total counts the records loaded, which matches the rows shown.
            ssAttribute.Text = "Item Total = " + _list.Count.ToString();
        }
    }
}
