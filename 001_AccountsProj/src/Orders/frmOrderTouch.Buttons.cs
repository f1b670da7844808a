/*
 * Touch-screen order form handlers that tie the order grid, the item and group tile views and the
 * keypad buttons to the current `_order`. The tile customizers colour each tile from its group's
 * ARGB value or clear its caption when it has a photo. The discount and void buttons change order
 * items in place and then call `FooterCalculation` so the totals match. `OrderShow` stores its
 * arguments in fields before opening the form. While the form is open, a timer keeps stamping the
 * time on an unsaved order. On closing, the form clears shared `AppHelper` state and saves three
 * layouts.
 */
using AppServer.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Data.VO.Accounts.ClientVO;
using static Data.VO.Store.InvoicePropertiesVO;

namespace AccountsProj.Orders
{
    public partial class frmOrderTouch : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Prompts for a customer only when neither an account client nor a customer supplier is
        /// set; if no `CustomerSupplier` exists afterwards, including when only `AccountClient` was
        /// set, the credit account is left unchanged.
        /// </summary>
        private void endEditCreditCustomer()
        {
            if (_order.AccountClient == null && _order.CustomerSupplier == null)
            {
                SelectCustomer();
            }

            if (_order.CustomerSupplier == null) return;

            setCreditCustomerAccount();
        }

        /// <summary>
        /// The guard skips tiles with no elements and runs only when groups are loaded.
        /// </summary>
        private void tileViewGroup_ItemCustomize(object sender, TileViewItemCustomizeEventArgs e)
        {
            if (e.Item == null || e.Item.Elements.Count == 0 || _groups.Count == 0) return;
            var row = (Data.VO.Store.StoreVO)tileViewGroup.GetRow(e.RowHandle);

            // A group with no photo and a non-zero ARGB value gets that background colour; a group
            // with a photo has its caption cleared; a zero colour with no photo keeps the default
            // look.
            if (row.Photo == null && row.ArgbColor != 0)
            {
                e.Item.AppearanceItem.Normal.BackColor = Color.FromArgb(row.ArgbColor);
            }
            else if (row.Photo != null)
            {
                e.Item.Text = "";
            }
        }

        private void tileViewItem_ItemCustomize(object sender, TileViewItemCustomizeEventArgs e)
        {
            if (e.Item == null || e.Item.Elements.Count == 0 || _items.Count == 0) return;

            // An item tile takes its group's colour from the `ItemGroupArgbColor` column; the cast
            // to int expects that column to always hold a value.
            var argbColor = (int)tileViewItem.GetRowCellValue(e.RowHandle, tileViewItem.Columns["ItemGroupArgbColor"]);

            // Unlike group tiles, colour wins here: an item with both a non-zero group colour and
            // a photo keeps its caption, and the photo is checked only when the colour is zero.
            if (argbColor != 0)
            {
                e.Item.AppearanceItem.Normal.BackColor = Color.FromArgb(argbColor);
            }
            else if ((byte[])tileViewItem.GetRowCellValue(e.RowHandle, tileViewItem.Columns["Photo"]) != null)
            {
                e.Item.Text = "";
            }
        }

        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // The grid, `totalDiscount` and `isStillCalculating` are passed by ref so the helper
            // can update them; the grid is then refreshed and the footer recalculated so the
            // totals show the discount.
            new PointOfSale.POSHelper().ApplayDiscount(_order, _order.OrderProperty.IsDiscountInclusiveTax, _fdm, ref this.gvOrder, ref totalDiscount, ref isStillCalculating, tbDiscount.Text, _order.TotalGross, _order.OrderTotal, true);
            gvOrder.RefreshData();
            FooterCalculation();

        }

        
        private void btnVoidSelectedItem_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so nothing is voided; if the list is
            // empty, a blank `OrderItemVO` is added so the grid has a row.
            if (gvOrder.FocusedRowHandle < 0)
            {
                if (((IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource).Count == 0)
                {
                    ((IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource).Add(new Data.VO.Store.OrderItemVO());
                }
                return;
            }

            // Users of type `User` must pass the supervisor login; `IsAuthorised` is reset
            // afterwards, so each void needs a new login.
            if (AppServer.AppCode.AppHelper.CurrentUser.UserType == Data.UserVO.UserTypes.User)
            {
                frmSupervisourLogin frm = new frmSupervisourLogin();
                frm.ShowDialog();

                if (!AppServer.AppCode.AppHelper.IsAuthorised)
                {
                    MessageBox.Show("You dont NOT have an admition to void items, Please call a supervisor", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    AppServer.AppCode.AppHelper.IsAuthorised = false;
                }
            }

            ((IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].AuthorisedUser = AppServer.Store.frmSupervisourLogin.AuthorisedUser;

            // `RemoveRowKind` decides whether the item leaves the list or stays with `RowStatus`
            // `Deleted`; `gvOrder_RowStyle` draws such rows struck through.
            if (_order.OrderProperty.RemoveRowKind == Data.VO.Store.InvoicePropertiesVO.RemoveRowKinds.Delete)
                ((IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource).RemoveAt(gvOrder.FocusedRowHandle);
            else
                ((IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].RowStatus = Data.VO.Store.InvoiceItemVO.RowStatuses.Deleted;

            // The totals are recalculated, then focus moves to the next handle and the grid is
            // refreshed.
            FooterCalculation();
            gvOrder.FocusedRowHandle += 1; gvOrder.RefreshData();

        }

        #region Navigation Control
        /// <summary>
        /// Moves focus one row up, but only when a data row is already focused.
        /// </summary>
        private void btnRowUp_Click(object sender, EventArgs e)
        {
            if (this.gvOrder.FocusedRowHandle < 0) return;
            this.gvOrder.FocusedRowHandle -= 1;
        }

        /// <summary>
        /// Moves focus one row down, but only when a data row is already focused.
        /// </summary>
        private void btnRowDown_Click(object sender, EventArgs e)
        {
            if (this.gvOrder.FocusedRowHandle < 0) return;
            this.gvOrder.FocusedRowHandle += 1;
        }

        private void btnPriceSelection_Click(object sender, EventArgs e)
        {
            moveToPrice();
        }

        private void btnQuantity_Click(object sender, EventArgs e)
        {
            moveToQuantity();
        }
        #endregion


        #region Methods
        /// <summary>
        /// Clears the shared `AppHelper` `Code` and `Account` and the repository session. It then
        /// saves three layouts: the body under the form name, and the keypad and header under
        /// "formName_controlName", for example "frmOrderTouch_layoutControl_Keypad" for a form
        /// named frmOrderTouch.
        /// </summary>
        private void frmOrderTouch_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppServer.AppCode.AppHelper.Code = "";
            AppServer.AppCode.AppHelper.Account = null;

            Data.DAO.RepositoryBase.SessionClear();

            AppServer.AppCode.AppHelper.SaveLayoutToXml(layoutControlBody, this.Name);
            AppServer.AppCode.AppHelper.SaveLayoutToXml(this.layoutControl_Keypad
            , $"{base.Name}_{this.layoutControl_Keypad.Name}");
            AppServer.AppCode.AppHelper.SaveLayoutToXml(this.layoutControlHeader
            , $"{base.Name}_{this.layoutControlHeader.Name}");
        }
        #endregion

        private void gvOrder_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks that hit no column are ignored.
            GridHitInfo hitinfo = gvOrder.CalcHitInfo(e.Location);
            if (hitinfo.Column == null) return;
            // A click on Quantity or ItemPrice sets `_isFirstCellFocused`. A click on a date, cost
            // centre, unit or store column closes the open editor and sets the editor show mode
            // back to Default.
            if (hitinfo.Column.Name == "Quantity" || hitinfo.Column.Name == "ItemPrice")
            {
                _isFirstCellFocused = true;
            }
            else if (hitinfo.Column.Name == "SubscriptionFromDate" || hitinfo.Column.Name == "SubscriptionToDate" || hitinfo.Column.Name == "CostCenter" || hitinfo.Column.Name == "Unit" || hitinfo.Column.Name == "Store")
            {
                gvOrder.CloseEditor();
                gvOrder.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Default;
            }
        }

        #region Order Type
        private void btnOrderType_Click(object sender, EventArgs e)
        {
            Point location = new Point(btnOrderType.Left, Control.MousePosition.Y);
        }

        #endregion

        /// <summary>
        /// `_order` is passed by ref, so the conversion can replace it; the form closes only on
        /// success, and any exception is shown while the form stays open.
        /// </summary>
        private void btnConvertToInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                OrderHelper.ConvertOrderToInvoice(ref _order, false);
                Close();
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The arguments are stored in fields before `OpenForm` runs so they are in place as the
        /// form opens; by default `orderId` is `Guid.Empty` and the category is `InvoiceSales`.
        /// </summary>
        public void OrderShow(Data.VO.Store.OrderPropertiesVO orderProperty, bool isDialog = false, Data.VO.Store.FloorPlanVO floorPlan = null,
            Guid orderId = default(Guid),
            Data.VO.Store.InvoiceVO invoice = null,
            Data.VO.Store.InvoiceVO.Categories category = Data.VO.Store.InvoiceVO.Categories.InvoiceSales
            )
        {
            _orderProperty = orderProperty;
            _floorPlan = floorPlan;
            _orderId = orderId;

            _invoice = invoice;

            _category = category;
            base.OpenForm(this, isDialog: isDialog, isDoLayout: true);

        }

        private void gvOrder_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are not data rows and are skipped; voided rows get a pink-to-red
            // background and a struck-through font.
            if (e.RowHandle < 0) return;
            var rowStatus = ((Data.VO.Store.OrderItemVO)gvOrder.GetRow(e.RowHandle)).RowStatus;

            if (rowStatus == Data.VO.Store.InvoiceItemVO.RowStatuses.Deleted)
            {
                e.Appearance.BackColor = System.Drawing.Color.Pink;
                e.Appearance.BackColor2 = System.Drawing.Color.Red;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
            }

        }

        /// <summary>
        /// Stamps the current time on the order and shows it on the order-type button, for example
        /// "Takeaway, 14:05".
        /// </summary>
        private void setOrderTime()
        {
            _order.OrderTime = DateTime.Now;
            btnOrderType.Text = _order.OrderTypeDescrption + ", " + _order.OrderTime.ToShortTimeString();
        }

        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Only an unsaved order (an empty `Id`) keeps getting the current time, so a saved
            // order keeps its recorded time.
            if (_order != null && _order.Id == Guid.Empty)
                setOrderTime();
        }

        private void btnRepresentative_Click(object sender, EventArgs e)
        {
            Form frm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.SelectRepresentative);
            frm.StartPosition = FormStartPosition.CenterParent;
            // The selection dialog hands back its choice through the shared `AppHelper.Obj`; if
            // that is not a `RepresentativeVO`, the order's representative and the button text
            // stay unchanged.
            frm.ShowDialog();

            var vo = AppServer.AppCode.AppHelper.Obj as Data.VO.Accounts.Representative.RepresentativeVO;
            if (vo != null)
            {
                if (vo == null) return;

                _order.Representative = vo;
                btnRepresentative.Text = vo.Name;
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
