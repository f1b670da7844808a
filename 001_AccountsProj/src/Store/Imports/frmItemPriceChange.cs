/*
 * Drives a form for entering and editing a batch of item sale-price changes. ItemPriceChangeShow
 * records which batch to open, the Load handler builds the grid columns and calls beginEdit to
 * copy the batch into the header fields and a grid list that ends in one blank placeholder row.
 * Grid key handling adds items by code or through a picker and deletes lines, and btnSave calls
 * endEdit to copy the fields and the grid list back onto the batch before it is persisted. Every
 * grid handler assumes the grid's data source is that list and that its last element is the
 * placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.Commons;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO;
using Data.VO.Store;
using DevExpress.XtraGrid.Columns;
using FDM;
using FDM.Store;

namespace AccountsProj.Store.Imports
{
    public partial class frmItemPriceChange : AppServer.BaseForm.AppFormBase
    {
        ItemFDM _fdm = new ItemFDM();
        public bool IsNew = false;
        ItemPriceChangeVO _itemPriceChange;
        /// <summary>
        /// Guid.Empty marks a new, unsaved batch; save, delete and line deletion each branch on it.
        /// </summary>
        private Guid _itemPriceChangeId = Guid.Empty;
        private bool newLineFlag;
        IList<ItemPriceChangeDetailVO> _listitemPriceChangeDetails = new List<ItemPriceChangeDetailVO>();

        public frmItemPriceChange()
        {
            InitializeComponent();
        }

        private void frmItemPriceChange_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are created before beginEdit binds data so the saved layout restored in
                // createGrid applies to them.
                createGrid();
                beginEdit();
            }
            catch (System.Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void beginEdit()
        {
            // A new batch comes from _fdm.GetNewItemPriceChangeVO; otherwise the stored batch is
            // loaded by id, which also rebuilds the grid after a line deletion.
            if (_itemPriceChangeId == Guid.Empty)
            {
                _itemPriceChange = _fdm.GetNewItemPriceChangeVO();
            }
            else
            {
                _itemPriceChange = _fdm.GetItemPriceChangeVOByID(_itemPriceChangeId);
            }
            tbCode.Text = _itemPriceChange.Code;
            tbNumber.Text = _itemPriceChange.Number.ToString();
            tbEnglishName.Text = _itemPriceChange.EnglishName;
            tbLocalName.Text = _itemPriceChange.LocalName;
            dtEffectDate.DateTime = _itemPriceChange.EffectDate;
            // A batch with no ChangedDate shows the HelperName.InFuture text in place of a date.
            if (_itemPriceChange.ChangedDate != null)
                tbChangedDate.Text = _itemPriceChange.ChangedDate.Value.ToString();
            else
                tbChangedDate.Text = HelperName.InFuture;
            tbItemsCount.Text = _itemPriceChange.ItemsCount.ToString();
            tbStatus.Text = _itemPriceChange.StatusesDescrption;
            //WE DO NOT ADD ANYTHING ON VO AFTER THIS LINE
            // The grid takes a copy of the loaded lines: its blank row stays out of the stored list,
            // which the session would otherwise save with the next save of any record.
            gcItemPriceChange.DataSource = _itemPriceChange.ItemPriceChangeDetails.ToList();
            // The count is taken before the placeholder row is appended, so four loaded lines show
            // "4" while the grid shows five rows.
            tbItemsCount.Text = ((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource).Count.ToString();
            ((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource).Add(new ItemPriceChangeDetailVO());
            gvItemPriceChange.RefreshData();
        }

        /// <summary>
        /// Each column binds to a property path on the detail line, with item code and name read
        /// through its Item; VisibleIndex counts up from 0 to set their order.
        /// </summary>
        private void createGrid()
        {
            byte VisibleIndex = 0;

            var Code = new DevExpress.XtraGrid.Columns.GridColumn();
            Code.Name = "Item.CodeDisplay";
            Code.FieldName = "Item.CodeDisplay";
            Code.VisibleIndex = VisibleIndex++;
            Code.Caption = HelperName.Code;
            gvItemPriceChange.Columns.Add(Code);

            var Name = new DevExpress.XtraGrid.Columns.GridColumn();
            Name.Name = "Item.Name";
            Name.FieldName = "Item.Name";
            Name.VisibleIndex = VisibleIndex++;
            Name.Caption = HelperName.Name;
            gvItemPriceChange.Columns.Add(Name);

            var OldSalePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            OldSalePrice.Name = "OldSalePrice";
            OldSalePrice.FieldName = "OldSalePrice";
            OldSalePrice.VisibleIndex = VisibleIndex++;
            OldSalePrice.Caption = HelperName.CurrentPrice;
            gvItemPriceChange.Columns.Add(OldSalePrice);

            var NewSalePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            NewSalePrice.Name = "NewSalePrice";
            NewSalePrice.FieldName = "NewSalePrice";
            NewSalePrice.VisibleIndex = VisibleIndex++;
            NewSalePrice.Caption = HelperName.NewPrice;
            gvItemPriceChange.Columns.Add(NewSalePrice);

            var Statuses = new DevExpress.XtraGrid.Columns.GridColumn();
            Statuses.Name = "StatusesDescrption";
            Statuses.FieldName = "StatusesDescrption";
            Statuses.VisibleIndex = VisibleIndex++;
            Statuses.Caption = HelperName.Status;
            gvItemPriceChange.Columns.Add(Statuses);

            // The old price is shown for comparison only; NewSalePrice stays editable.
            gvItemPriceChange.Columns["OldSalePrice"].OptionsColumn.AllowEdit = false;
            GridHelper.ShowRowNumber(gvItemPriceChange);
            // The layout is keyed by the form name, matching the key SaveLayoutToXml uses when the
            // form closes.
            AppHelper.RestoreLayoutFromXml(gvItemPriceChange, this.Name);
        }

        private void tsItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    try
                    {
                        // endEdit must run first so the batch carries the current field values and
                        // the grid lines, placeholder included.
                        if (!endEdit()) return;
                        string res = "";
                        res = _fdm.Persist(_itemPriceChange);
                        AppHelper.ShowMessage(this, res);
                        // A new batch closes the form after saving, while an opened existing batch
                        // stays on screen.
                        if (_itemPriceChangeId == Guid.Empty)
                        {
                            this.Close();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                        break;
                case "btnDelete":
                try
                {
                    if (_itemPriceChangeId == Guid.Empty) this.Close();
                    string msg = _fdm.DeleteItemPriceChange(_itemPriceChange);
                    AppHelper.ShowMessage(this, msg);                    
                    this.Close();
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
        /// Copies header fields back onto the batch and returns true in every case, so the save
        /// guard never stops a save.
        /// </summary>
        private bool endEdit()
        {
            _itemPriceChange.LocalName = tbLocalName.Text;
            _itemPriceChange.EnglishName = tbEnglishName.Text;
            _itemPriceChange.Code = tbCode.Text;
            _itemPriceChange.Number = tbNumber.Text.ToInt();
            // Only the seconds part is subtracted, so 10:15:42.250 becomes 10:15:00.250 and any
            // milliseconds remain.
            _itemPriceChange.EffectDate = dtEffectDate.DateTime.AddSeconds(-dtEffectDate.DateTime.TimeOfDay.Seconds);
            //WE DO NOT ADD ANYTHING ON "_itemPriceChange" AFTER THIS LINE 
            _itemPriceChange.ItemPriceChangeDetails = ((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource);
            return true;
        }

        private void frmItemPriceChange_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvItemPriceChange, this.Name);
        }

        /// <summary>
        /// The id must be set before OpenForm because the Load handler reads it in beginEdit; an
        /// empty Guid opens a new batch.
        /// </summary>
        public void ItemPriceChangeShow(Guid itemPriceChangeId,bool isDialog = false)
        {
            _itemPriceChangeId = itemPriceChangeId;
            IsNew = true;
            this.OpenForm(this,isDialog);
        }

        private void gvItemPriceChange_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                switch (e.KeyData)
                {
                    case Keys.Enter:
                        // Enter on the new-price cell of a filled line moves down to the next
                        // row's code cell; on the blank row it does nothing.
                        if (gvItemPriceChange.FocusedColumn == null) return;
                        if (gvItemPriceChange.FocusedColumn.Name.Equals("NewSalePrice"))
                        {
                            if(((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource)[gvItemPriceChange.FocusedRowHandle].Item == null)
                            {
                                return;
                            }
                            gvItemPriceChange.FocusedRowHandle+= 1;
                            gvItemPriceChange.FocusedColumn = gvItemPriceChange.Columns["Item.CodeDisplay"];
                            return;
                        }
                        ItemVO itm = null;
                        var itmList = new List<ItemVO>();
                        // The typed code is read from the active editor and goes to the item
                        // picker through AppHelper.Code.
                        AppHelper.Code = gvItemPriceChange.EditingValue?.ToString();
                        // A code lookup happens only in the code column; Enter in other columns,
                        // or an unknown code, opens the multi-select picker instead.
                        if (gvItemPriceChange.FocusedColumn.Name.Equals("Item.CodeDisplay"))
                        {
                            itm = _fdm.GetItemByCode(AppHelper.Code);
                        }
                        if (itm == null)
                        {
                            var frm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.Item);
                            AppServer.BaseForm.frmServerSelect.MultiSelect = true;
                            frm.ShowDialog();
                            // The picked items are read back from AppHelper.ObjectList after the
                            // dialog closes.
                            itmList = AppHelper.ObjectList.Cast<ItemVO>().ToList();
                        }

                        if (itm != null)
                            itmList.Add(itm);
                        // An item found by its code opened no picker, whose search clears the typed code.
                        AppHelper.Code = "";

                        if (itmList.Count > 0)
                        {
                            var list = ((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource);
                            // The trailing placeholder is removed so new lines go before it; it is
                            // re-added after the loop, keeping the blank row last.
                            if (list[list.Count - 1].Item == null)
                                list.RemoveAt(list.Count - 1);
                            var count = 0;
                            foreach (var item in itmList)
                            {
                                // An item already on a line is reported and skipped; count tallies
                                // these skips.
                                if (list.Any(x => x.Item != null && x.Item.Id == item.Id))
                                {
                                    AppHelper.ShowException(new Exception(item.Name + " is aleady exist"));
                                    count++;
                                    continue;
                                }
                                // Each new line starts with both prices set to the item's current
                                // sale price and links back to the open batch.
                                var itemPriceChange = new ItemPriceChangeDetailVO { 
                                    Item = item
                                    ,OldSalePrice = item.SalePrice
                                    ,NewSalePrice = item.SalePrice
                                    ,ItemPriceChange = _itemPriceChange
                                };
                                list.Add(itemPriceChange);
                            }
                            list.Add(new ItemPriceChangeDetailVO());
                            // Focus jumps to the new-price column only if at least one item was
                            // added: picking three with one duplicate gives count 1 and moves
                            // focus, while three duplicates give count 3 and leave it.
                            if (itmList.Count != count)
                            {
                                gvItemPriceChange.FocusedColumn = gvItemPriceChange.Columns["NewSalePrice"];
                            }

                        }
                        break;
                    case Keys.Control | Keys.Delete:

                        // The last row is the placeholder and cannot be deleted.
                        if (gvItemPriceChange.FocusedRowHandle == ((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource).Count - 1)
                            break;
                        if (MessageBox.Show("Do you want to DLETE the item?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            break;
                        }

                        try
                        {
                            var row = (ItemPriceChangeDetailVO)gvItemPriceChange.GetRow(gvItemPriceChange.FocusedRowHandle);
                            // An unsaved batch only drops the line from the in-memory list; a
                            // stored batch deletes it through _fdm and then reloads everything
                            // with beginEdit.
                            if (_itemPriceChangeId == Guid.Empty)
                            {
                                ((IList<ItemPriceChangeDetailVO>)gvItemPriceChange.DataSource).Remove(row);
                                AppHelper.ShowMessage(row.Name + " was deleted successfully");
                                gvItemPriceChange.RefreshData();
                            }
                            else
                            {
                                string res = _fdm.DeleteItemPriceChangeDetail(row);
                                AppHelper.ShowMessage(this, res);
                                beginEdit();
                            }
                        }
                        catch (System.Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                AppHelper.ShowException(ex);
            }
            finally
            {
                // Refreshing in finally lets the grid show list changes made on any path,
                // including after an exception.
                gvItemPriceChange.RefreshData();
            }
        }
    }
}
