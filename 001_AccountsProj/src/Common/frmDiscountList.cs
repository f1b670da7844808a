/*
 * Manages discounts in one window. The grid lists the discounts, the fields above it edit one
 * discount, and DiscountFDM loads, saves and deletes them. The toolstrip, a double click on a row
 * and the Save button all go through the private functions, which share _discount as the discount
 * being edited. Add or Edit loads _discount and copies it into the fields with showDiscount. Save
 * copies the fields back, persists the discount, clears _discount and reloads the grid. The grid's
 * columns are built and its saved layout restored on Load, and the layout is saved again on
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Commons;
using DevExpress.XtraGrid.Columns;
using FDM.Commons;

namespace AccountsProj.Common
{
    /// <summary>
    /// The discounts: the list and, beside it, the fields of the discount being added or edited
    /// (an amount or a percentage), saved through DiscountFDM.
    /// </summary>
    public partial class frmDiscountList : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Rows bound to the grid as last loaded by refreshGrid; they are also handed to printing.
        /// </summary>
        private IList<DiscountVO> _list = new List<DiscountVO>();
        private readonly DiscountFDM _fdm = new DiscountFDM();
        /// <summary>
        /// The discount being edited, or null after a save, in which case the next save starts a
        /// fresh one from GetDiscountNew.
        /// </summary>
        private DiscountVO _discount;

        #endregion

        #region Constructor

        public frmDiscountList()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshGrid()
        {
            // Filter text comes from the toolstrip's tbSearch item, and empty text keeps every
            // discount.
            string searchText = tsDiscount.Items["tbSearch"].Text;
            // Filters in memory after loading all discounts. A row matches when its Code or Name
            // contains the text, case-sensitively, with a null Code or Name treated as empty. For
            // example, "DS" matches code "DS01" but not "ds01".
            _list = _fdm.GetDiscounts().Where(o => string.IsNullOrEmpty(searchText) || (o.Code ?? "").Contains(searchText) || (o.Name ?? "").Contains(searchText)).ToList();
            gcDiscount.DataSource = _list;
            gvDiscount.RefreshData();
            // The count caption is in Arabic or English, following AppHelper.RightToLeft.
            lblTotal.Text = (AppHelper.RightToLeft ? "العدد = " : "Count = ") + _list.Count.ToString();
        }

        private void discountNew()
        {
            _discount = _fdm.GetDiscountNew();
            showDiscount();
        }

        private void discountEdit()
        {
            // A handle below zero means no row is focused, so there is nothing to edit.
            if (gvDiscount.FocusedRowHandle < 0)
            {
                return;
            }
            // Reloads the discount by Id rather than editing the grid's row object itself.
            _discount = _fdm.GetDiscount(((DiscountVO)gvDiscount.GetRow(gvDiscount.FocusedRowHandle)).Id);
            showDiscount();
        }

        private void showDiscount()
        {
            // With nothing loaded, the fields keep whatever they already show.
            if (_discount == null)
            {
                return;
            }
            txtCode.Text = _discount.Code;
            txtName.Text = _discount.LocalName;
            // The check box and the single value box stand for the two types: the box shows
            // Percentage for percentage discounts and Amount otherwise.
            chkPercentage.Checked = _discount.DiscountType == DiscountVO.DiscountTypes.Percentage;
            txtValue.Text = (_discount.DiscountType == DiscountVO.DiscountTypes.Percentage ? _discount.Percentage : _discount.Amount).ToString();
            txtNote.Text = _discount.Note;
        }

        private void discountSave()
        {
            // Saving without Add or Edit first creates a new discount from the fields.
            if (_discount == null)
            {
                _discount = _fdm.GetDiscountNew();
            }
            decimal value;
            // A value that doesn't parse leaves value at 0, and 0 is what gets saved.
            decimal.TryParse(txtValue.Text, out value);
            _discount.Code = txtCode.Text;
            _discount.LocalName = txtName.Text;
            _discount.DiscountType = chkPercentage.Checked ? DiscountVO.DiscountTypes.Percentage : DiscountVO.DiscountTypes.Amount;
            // Only the field matching the chosen type keeps the value and the other is zeroed.
            // "12.5" with Percentage checked gives Percentage 12.5 and Amount 0; unchecked, it
            // gives Amount 12.5 and Percentage 0.
            _discount.Percentage = chkPercentage.Checked ? value : 0;
            _discount.Amount = chkPercentage.Checked ? 0 : value;
            _discount.Note = txtNote.Text;
            // Shows whatever message Persist returns.
            AppHelper.ShowMessage(this, _fdm.Persist(null, _discount, null));
            // Clears the edit so the next Save without Add or Edit makes a new discount, while the
            // fields still show the saved values.
            _discount = null;
            refreshGrid();
        }

        private void discountDelete()
        {
            if (gvDiscount.FocusedRowHandle < 0)
            {
                return;
            }
            DiscountVO discount = (DiscountVO)gvDiscount.GetRow(gvDiscount.FocusedRowHandle);
            // Returns without deleting when this dialog helper returns true for the discount's
            // name.
            if (AppHelper.GetResultDialogResultDelete(discount.Name))
            {
                return;
            }
            // Deletes the grid row object as it is and shows the returned message.
            AppHelper.ShowMessage(this, _fdm.Delete(discount));
            refreshGrid();
        }

        private void createGrid()
        {
            // Running counter that fixes the columns' left-to-right order.
            byte visibleIndex = 0;
            gvDiscount.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الكود" : "Code" });
            gvDiscount.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = AppHelper.RightToLeft ? "الاسم" : "Name" });
            gvDiscount.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "DiscountType", FieldName = "DiscountType", Caption = AppHelper.RightToLeft ? "النوع" : "Type" });
            gvDiscount.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Amount", FieldName = "Amount", Caption = AppHelper.RightToLeft ? "المبلغ" : "Amount" });
            gvDiscount.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Percentage", FieldName = "Percentage", Caption = AppHelper.RightToLeft ? "النسبة" : "Percentage" });
            gvDiscount.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            // The grid is read-only; editing goes through the fields above it.
            gvDiscount.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmDiscountList_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                // Runs after createGrid, so the columns exist when the layout saved under the
                // form's Name is applied.
                AppHelper.RestoreLayoutFromXml(gvDiscount, Name);
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmDiscountList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the layout under the same key that Load restores from.
            AppHelper.SaveLayoutToXml(gvDiscount, Name);
        }

        private void tsDiscount_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        discountNew();
                        break;
                    case "btnEdit":
                        discountEdit();
                        break;
                    case "btnDelete":
                        discountDelete();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        // Hands the current rows to the base form's currentObj before printing the
                        // grid.
                        currentObj = _list;
                        AppHelper.ShowPrintDefault(gcDiscount);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                discountSave();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvDiscount_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                discountEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
