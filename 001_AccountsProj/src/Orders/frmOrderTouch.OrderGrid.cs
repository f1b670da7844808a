/*
 * Builds the order-line grid of the touch order form, applies per-order column settings to it, and
 * handles keys pressed inside it. CraeteOrderGrid adds every column in code. It binds lookup
 * editors for unit, color, store, cost center and tax to lists fetched through _fdm, sets captions
 * for the current language and fixes table behaviour; in right-to-left mode it also relabels the
 * form's buttons and layout items. setGridProperty then overrides width, visibility, editability,
 * position and caption from the order's OrderPropertyGrids, so it only affects columns that
 * already exist in gvOrder. gvOrder_KeyDown sends Return either to item insertion by code or to
 * the grid's Enter handler, and maps Ctrl shortcuts to row and order actions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
namespace AccountsProj.Orders
{
    public partial class frmOrderTouch : AppServer.BaseForm.AppFormBase
    {
        #region methods

        /// <summary>
        /// Columns take consecutive VisibleIndex values from the visibleIndex counter in the order
        /// they are built, so adding a column here shifts every later one. The code and name
        /// strings become the headers of the Code and Name columns inside each lookup drop-down.
        /// </summary>
        private void CraeteOrderGrid()
        {
            var visibleIndex = 0;
            var code = "Code";
            var name = "Name";
            // In right-to-left mode the lookup headers switch to Arabic, and the form's other
            // labels are translated before any column is created.
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                code = "كود";
                name = "الاسم";
                translateControlsToArabic();
            }

            gvOrder.RowHeight = 35;

            #region Column Definitions

            // The photo cell is bound to the item's Photo through the shared photoEditor, which is
            // registered in the grid's repository before being assigned to the column.
            var photo = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Photo",
                FieldName = "Item.Photo"
            };
            photoEditor.Caption.Appearance.BackColor = System.Drawing.Color.FromArgb(200, System.Drawing.Color.White);
            photoEditor.Caption.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            photoEditor.Caption.Text = "{Name}";
            photoEditor.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            gcOrder.RepositoryItems.Add(photoEditor);
            photo.BestFit();
            photo.ColumnEdit = photoEditor;
            // Width is set after BestFit, so the fixed 120 is the width that remains.
            photo.Width = 120;
            gvOrder.Columns.Add(photo);
            #region CodeColumn
            var colCode = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Code",
                FieldName = "Item.Code"
            };
            gvOrder.Columns.Add(colCode);
            #endregion
            #region Name Column
            // Name cells use a memo editor, which accepts multi-line text, instead of the default
            // single-line editor.
            var memoEdit = new RepositoryItemMemoEdit();
            var colName = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Name",
                FieldName = "Item.Name",
                ColumnEdit = memoEdit
            };
            gvOrder.Columns.Add(colName);
            #endregion

            #region Quantity Column
            var colQuantity = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Quantity",
                FieldName = "Quantity"

            };

            colQuantity.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colQuantity);
            #endregion
            // Delivered and left quantities are read-only here. Their captions come from
            // HelperName, and the language block below does not touch them.
            var colQuantityDelivered = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "QuantityDelivered",
                FieldName = "QuantityDelivered",
                OptionsColumn = { AllowEdit = false },
                Caption = Data.CommonMethods.HelperName.QuantityDelivered
            };
            colQuantityDelivered.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colQuantityDelivered);

            var colQuantityLeft = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "QuantityLeft",
                FieldName = "QuantityLeft",
                OptionsColumn = { AllowEdit = false },
                Caption = Data.CommonMethods.HelperName.QuantityLeft
            };
            colQuantityLeft.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colQuantityLeft);

            var colItemPrice = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "ItemPrice",
                FieldName = "ItemPrice"
            };
            colItemPrice.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colItemPrice);

            #region Uint Column
            // Unit cells store Unit.Id. The lookup matches that value against the Id of each
            // attribute returned by GetAttributeBy(Unit) and shows that entry's Name.
            var colUnit = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Unit",
                FieldName = "Unit.Id",
            };
            unitLookUp.Name = "unitLookUp";
            unitLookUp.DisplayMember = "Name";
            unitLookUp.ValueMember = "Id";
            unitLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, code));
            unitLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, name));
            unitLookUp.NullText = "";
            unitLookUp.DataSource = _fdm.GetAttributeBy(Data.VO.Store.ItemAttributeVO.Kinds.Unit);
            colUnit.ColumnEdit = unitLookUp;
            unitLookUp.EditValueChanged += unitLookUp_EditValueChanged;
            // Index 1 is the second drop-down column, Name, so typing searches by name rather than
            // by code.
            unitLookUp.AutoSearchColumnIndex = 1;
            gvOrder.Columns.Add(colUnit);

            #endregion

            #region ItemColor Column
            // Color follows the unit pattern, but its DataSource is assigned only after the
            // captions are set further down.
            var colItemColor = new GridColumn() { VisibleIndex = visibleIndex++, Name = "ItemColor", FieldName = "ItemColor.Id" };
            colorLookUp.Name = "colorLookUp";
            colorLookUp.DisplayMember = "Name";
            colorLookUp.ValueMember = "Id";
            colorLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, code));
            colorLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, name));
            colorLookUp.NullText = "";
            colItemColor.ColumnEdit = colorLookUp;
            colorLookUp.EditValueChanged += ColorLookUp_EditValueChanged;
            colorLookUp.AutoSearchColumnIndex = 1;
            gvOrder.Columns.Add(colItemColor);
            #endregion

            // Size is bound straight to ItemSize.Name with the default text editor and has no
            // lookup.
            var colItemSize = new GridColumn() { VisibleIndex = visibleIndex++, Name = "ItemSize", FieldName = "ItemSize.Name" };
            gvOrder.Columns.Add(colItemSize);

            #region Store Column
            // Unlike unit and color, the store lookup sets no AutoSearchColumnIndex.
            var colStore = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Store",
                FieldName = "Store.Id",
            };
            storeLookUp.DataSource = _fdm.GetStoreAll(Data.VO.Store.StoreVO.Kinds.Store);
            storeLookUp.Name = "storeLookUp";
            storeLookUp.DisplayMember = "Name";
            storeLookUp.ValueMember = "Id";
            storeLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, code));
            storeLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, name));
            storeLookUp.NullText = "";
            colStore.ColumnEdit = storeLookUp;
            storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
            gvOrder.Columns.Add(colStore);
            #endregion

            #region CostCenter Column
            // Cost centers come from GetCostCenterAll with kind Normal; cells hold CostCenter.Id
            // and display the matching name.
            var colCostCenter = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "CostCenter",
                FieldName = "CostCenter.Id",
            };
            CostCenterLookUp.DataSource = _fdm.GetCostCenterAll(Data.VO.Accounts.CostCenterVO.ObjectKinds.Normal);
            CostCenterLookUp.Name = "CostCenterLookUp";
            CostCenterLookUp.DisplayMember = "Name";
            CostCenterLookUp.ValueMember = "Id";
            CostCenterLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, code));
            CostCenterLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, name));
            CostCenterLookUp.NullText = "";
            colCostCenter.ColumnEdit = CostCenterLookUp;
            CostCenterLookUp.EditValueChanged += CostCenterLookUp_EditValueChanged;
            gvOrder.Columns.Add(colCostCenter);
            #endregion

            #region Tax Column
            var colTax = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Tax",
                Visible = false,
                FieldName = "Tax.Id",
            };
            // Tax rates load only when the company is taxable. They are fetched by the order
            // property's OrderType when one exists, otherwise by Sale.
            if (_fdm.isCompanyTaxable())
            {
                if (_orderProperty == null)
                    TaxLookUp.DataSource = _fdm.GetTaxBy(Data.VO.Store.OrderVO.OrderTypes.Sale);
                else
                    TaxLookUp.DataSource = _fdm.GetTaxBy(_orderProperty.OrderType);
                if ((System.Collections.Generic.IList<Data.VO.Accounts.TaxVO>)TaxLookUp.DataSource != null)
                {
                    // The first rate in the returned list becomes _taxDefualt; a null or empty
                    // list leaves _taxDefualt as it was.
                    if (((System.Collections.Generic.IList<Data.VO.Accounts.TaxVO>)TaxLookUp.DataSource).Count > 0)
                    {
                        _taxDefualt = ((System.Collections.Generic.IList<Data.VO.Accounts.TaxVO>)TaxLookUp.DataSource)[0]; // to know defualt value
                    }
                }

            }
            else
            {
                _isTaxable = false;// false because no taxable at companystructure.Is_Taxable
            }
            colTax.Visible = _isTaxable; // show or hide tax
            TaxLookUp.Name = "TaxLookUpLookUp";
            TaxLookUp.DisplayMember = "Name";
            TaxLookUp.ValueMember = "Id";
            TaxLookUp.Columns.Add(new LookUpColumnInfo("Code", 0, code));
            TaxLookUp.Columns.Add(new LookUpColumnInfo("Name", 0, name));
            TaxLookUp.NullText = "";
            colTax.ColumnEdit = TaxLookUp;
            TaxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;
            // This overwrites the visibility set from _isTaxable above, so the tax column starts
            // hidden. setGridProperty can show it again when the order's grid settings mark it
            // shown.
            colTax.Visible = false;
            gvOrder.Columns.Add(colTax);
            #endregion

            var colPercentageTax = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "PercentageTax",
                FieldName = "PercentageTax",
                Visible = _isTaxable,
            };
            // As with the tax column, the Visible value from the initializer is replaced by false
            // here.
            colPercentageTax.Visible = false;
            colPercentageTax.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colPercentageTax);

            var colTaxAmount = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "TaxAmount",
                FieldName = "TaxAmount",
                Visible = _isTaxable,
            };
            colTaxAmount.Visible = false;
            colTaxAmount.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colTaxAmount);

            var colDiscount = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Discount",
                FieldName = "Discount"
            };
            colDiscount.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colDiscount);

            var colTotal = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Total",
                FieldName = "Total",
                OptionsColumn = { AllowEdit = false }
            };
            colTotal.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colTotal);

            // TotalGross takes a fixed VisibleIndex of 7 and leaves the counter untouched. Tracing
            // the counter gives photo 0, code 1, name 2, quantity 3, delivered 4, left 5, price 6,
            // unit 7, so TotalGross asks for the same slot as Unit. TotalNet then continues from
            // where Total stopped.
            var colTotalGross = new GridColumn()
            {
                VisibleIndex = 7,
                Name = "TotalGross",
                FieldName = "TotalGross",
                Caption = Data.CommonMethods.HelperName.TotalGross
            };
            colTotalGross.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colTotalGross);

            var colTotalNet = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "TotalNet",
                FieldName = "TotalNet",
                Caption = Data.CommonMethods.HelperName.TotalNetCaption
            };
            colTotalNet.AddDisplayFormat_HideZeroShowNegative();
            gvOrder.Columns.Add(colTotalNet);
            var colNote = new GridColumn()
            {
                VisibleIndex = visibleIndex++,
                Name = "Note",
                FieldName = "Note",
                Caption = Data.CommonMethods.HelperName.Note
            };
            gvOrder.Columns.Add(colNote);

            #endregion Column Definitions
            #region Column Properties Languages
            // Columns are looked up here by FieldName, not by Name, e.g. "Unit.Id" rather than
            // "Unit". The English branch leaves Photo and Note untouched; only the Arabic branch
            // relabels them.
            if (!(AppServer.AppCode.AppHelper.RightToLeft))
            {
                gvOrder.Columns["Item.Code"].Caption = "Code";
                gvOrder.Columns["Item.Name"].Caption = "Description";
                gvOrder.Columns["Quantity"].Caption = "Quantity";
                gvOrder.Columns["ItemPrice"].Caption = "Price";
                gvOrder.Columns["Unit.Id"].Caption = "Unit";
                gvOrder.Columns["Discount"].Caption = "Discount";
                gvOrder.Columns["Total"].Caption = "Total";
                gvOrder.Columns["Tax.Id"].Caption = "Tax";
                gvOrder.Columns["PercentageTax"].Caption = "Tax %";
                gvOrder.Columns["TaxAmount"].Caption = "Tax Amount";
                gvOrder.Columns["ItemColor.Id"].Caption = "Color";
                gvOrder.Columns["ItemSize.Name"].Caption = "Size";
                gvOrder.Columns["Store.Id"].Caption = "Store";
                gvOrder.Columns["CostCenter.Id"].Caption = "CostCenter";
            }
            else
            {
                gvOrder.Columns["Item.Code"].Caption = "كود";
                gvOrder.Columns["Item.Name"].Caption = "اسم الماده";
                gvOrder.Columns["Quantity"].Caption = "الكمية";
                gvOrder.Columns["ItemPrice"].Caption = "السعر";
                gvOrder.Columns["Unit.Id"].Caption = "الوحده";
                gvOrder.Columns["Discount"].Caption = "الخصم";
                gvOrder.Columns["Total"].Caption = "الاجمالي";
                gvOrder.Columns["Tax.Id"].Caption = "الضريبة";
                gvOrder.Columns["PercentageTax"].Caption = "ضريبة %";
                gvOrder.Columns["TaxAmount"].Caption = "قيمة الضريبة";
                gvOrder.Columns["ItemColor.Id"].Caption = "اللون";
                gvOrder.Columns["ItemSize.Name"].Caption = "الحجم";
                gvOrder.Columns["Item.Photo"].Caption = "الصورة";
                gvOrder.Columns["Note"].Caption = "البيان";
                gvOrder.Columns["Store.Id"].Caption = "المخزن";
                gvOrder.Columns["CostCenter.Id"].Caption = "مركز الكلفة";
            }
            colorLookUp.DataSource = _fdm.GetItemAttribute(Data.VO.Store.ItemAttributeVO.Kinds.Color);
            #endregion
            #region Table Properties
           
            // The group panel is hidden, cell editors open on a single click, and sorting is
            // switched off for every column, so rows stay in the order of the bound list. Row
            // numbers are drawn by GridHelper.
            gvOrder.OptionsView.ShowGroupPanel = false;
            gvOrder.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            foreach (GridColumn col in gvOrder.Columns) col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            #endregion
            AppServer.XtraGrid.GridHelper.ShowRowNumber(gvOrder);
        }
       
        /// <summary>
        /// translate controls to arabic
        /// </summary>
        private void translateControlsToArabic()
        {
            btnSave.Text = "حفظ";
            btnPrint.Text = "أخر طباعة";
            btnDiscount.Text = "خصم";
            btnPriceSelection.Text = "السعر";
            btnQuantity.Text = "الكمية";
            btnRowDown.Text = "أسفل";
            btnRowUp.Text = "أعلى";
            btnVoidSelectedItem.Text = "تجاهل";
            layoutControlItemCustomer.Text = "الزبون";

            layoutControlItemClientPhone.Text = "الهاتف";

            layoutControlItemDiscount.Text = "خصم";
            layoutControlItemOrderNet.Text = "الصافي";
            layoutControlItemOrderTotal.Text = "الاجمالي";
            layoutControlItemTaxTotal.Text = "إجمالي الصريبه";
            layoutControlItemCode.Text = "كود";
            layoutControlItem1.Text = "التاريخ";

        }
        /// <summary>
        /// Each gvOrder column whose Name equals a FieldId in OrderPropertyGrids takes that entry's
        /// settings. Matching uses Name, such as "Unit" or "Tax", not FieldName. Columns without a
        /// match keep what CraeteOrderGrid gave them, and nothing changes when there is no
        /// OrderProperty or its list is empty.
        /// </summary>
        private void setGridProperty()
        {
            try
            {
                if (_order.OrderProperty != null && _order.OrderProperty.OrderPropertyGrids.Count > 0)
                {
                    for (int i = 0; i < gvOrder.Columns.Count; i++)
                    {
                        // Single throws when two entries share the same FieldId. The empty catch
                        // then ends the loop, so columns handled before the failure keep their new
                        // settings and later ones stay as built.
                        if (_order.OrderProperty.OrderPropertyGrids.Any(o => gvOrder.Columns[i].Name.Equals(o.FieldId)))
                        {
                            gvOrder.Columns[i].Width = _order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId == gvOrder.Columns[i].Name).FieldWidth;
                            gvOrder.Columns[i].Visible = _order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId == gvOrder.Columns[i].Name).IsShow;
                            // The stored flag is read-only, so it is inverted into AllowEdit.
                            gvOrder.Columns[i].OptionsColumn.AllowEdit = !_order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId == gvOrder.Columns[i].Name).IsReadOnly;
                            if (gvOrder.Columns[i].Visible)
                            {
                                // SequenceOrder is 1-based, so an entry with SequenceOrder 3
                                // places the column at VisibleIndex 2. Hidden columns get no
                                // position.
                                gvOrder.Columns[i].VisibleIndex = _order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId == gvOrder.Columns[i].Name).SequenceOrder - 1;
                            }
                            // The caption from the order's settings replaces the language caption
                            // set in CraeteOrderGrid.
                            gvOrder.Columns[i].Caption = _order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId == gvOrder.Columns[i].Name).Name;
                        }
                    }
                }                

            }
            catch (Exception )
            {
            }
            
        }

        private void gvOrder_KeyDown(object sender, KeyEventArgs e)
        {
            // && binds tighter than ||, so this branch runs in two cases. One is Return on the
            // Name or Code column when the grid has data. The other is Return whenever the search
            // box has text and the grid has data, whatever column is focused.
            if (e.KeyCode == Keys.Return && gvOrder.DataSource != null && gvOrder.FocusedColumn != null && (gvOrder.FocusedColumn.Name == "Name" || gvOrder.FocusedColumn.Name == "Code") || (e.KeyCode == Keys.Return && gvOrder.DataSource != null && !string.IsNullOrEmpty(searchControl.Text)))
            {
                // The code to look up is taken from the cell being edited when it holds a value,
                // otherwise from the search box, and handed over through AppHelper.Code.
                if (gvOrder.EditingValue != null)
                {
                    AppServer.AppCode.AppHelper.Code = gvOrder.EditingValue?.ToString();
                }
                else if (!string.IsNullOrEmpty(searchControl.Text))
                {
                    AppServer.AppCode.AppHelper.Code = searchControl.Text;
                }
                // Only lines that already have an Item are counted, and the count is taken before
                // insertion. For example, three item lines plus one blank new row give 3 for
                // itemInsert.
                var list = ((System.Collections.Generic.IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource).Where(o => o.Item != null).ToList();
                var oldListCount = list.Count();
                itemInsert(oldListCount);
                // The search filter is cleared after the insert. Setting Handled stops the grid
                // from processing this Return itself.
                searchControl.ClearFilter();
                e.Handled = true;
            }
            else
            {
                #region Shortcuts
                // Shortcuts work only while an in-cell editor is open. KeyData includes modifiers,
                // so, for example, Ctrl+Shift+D does not match Ctrl+D.
                if (gvOrder.ActiveEditor != null)
                {
                    switch (e.KeyData)
                    {
                        case Keys.Control | Keys.Insert:
                            {
                                #region Inserting Row
                                ((System.Collections.Generic.IList<Data.VO.Store.OrderItemVO>)gvOrder.DataSource).Insert(gvOrder.FocusedRowHandle, new Data.VO.Store.OrderItemVO());
                                // The blank line is inserted into the bound list itself at the
                                // focused row handle; RefreshData makes the grid show it.
                                gvOrder.RefreshData();
                                #endregion
                            }
                            break;
                        case Keys.Control | Keys.D:
                            {
                                #region Copyrow
                                copyRow();
                                #endregion
                            }
                            break;
                        case Keys.Control | Keys.O:
                            {
                                // Ctrl+O opens the order property dialog for the order's property
                                // Id. currentObj holds that Id only while the modal dialog is
                                // open, and without an OrderProperty the key does nothing.
                                if (_order.OrderProperty == null)
                                    break;
                                currentObj = _order.OrderProperty.Id;
                                new AppServer.BaseForm.AppFormBase().ShowFormDialog<frmOrderProperty>(_order.OrderProperty.Id);
                                currentObj = null;
                                break;
                            }
                        case Keys.Control | Keys.P:
                            // Ctrl+P sets showPrintDialogAnyway before printing the current order
                            // through POSHelper, passing true and this form.
                            showPrintDialogAnyway = true;
                            new PointOfSale.POSHelper().OrderPrint(_order, true, this);
                            break;
                        case Keys.Return:
                            // Return only reaches this point when the branch at the top did not
                            // match, such as Return on the Quantity column with an empty search
                            // box.
                            gvOrderEnterKeyEvent(e);
                            break;
                        default:
                            break;
                    }
                }
                #endregion
            }
        }
        #endregion

    }
}
