/*
 * Guides the user from a favorite selection to an item group to a favorite item and passes the
 * picked item on through shared AppHelper state. On load the combo is bound to an enum. Choosing a
 * combo value builds both grid layouts and loads the item groups. Clicking a group loads that
 * group's favorite items into the card grid. Clicking a card either stores the item in
 * AppHelper.Obj and closes the form, or appends it to AppHelper.ObjectList, and then shows an
 * alert.
 */
using System;
using System.Windows.Forms;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.PointOfSale
{
    public partial class frmItemFavorite : Form
    {
        private ItemVO _item = new ItemVO();

        private ItemFDM _fdm = new ItemFDM();
        DevExpress.XtraBars.Alerter.AlertControl alert = new DevExpress.XtraBars.Alerter.AlertControl();

        /// <summary>
        /// Set by the caller before showing the form. True means a card click stores one item in
        /// AppHelper.Obj and closes the form. False means each click appends to
        /// AppHelper.ObjectList and the form stays open.
        /// </summary>
        public bool CloseFavoriteFormAfterSelecting { get; set; }


        
        public frmItemFavorite()
        {
            InitializeComponent();
        }

        private void frmItemFavorite_Load(object sender, EventArgs e)
        {
            // Binding the enum only fills the combo; both grids stay empty until a value is
            // selected.
            cbFavorite.EnumDataSource = typeof(ItemVO.Favorites);
        }


        private void dgSearch()
        {
            gcItemGroup.DataSource =_fdm.ItemGroups();
        }

        private void createGrid()
        {

          
            // Guards against adding the columns twice when the combo selection changes again. The
            // first call finds 0 columns and adds Name and SalePrice; a later call finds 2 and
            // skips the block.
            if (cardView1.Columns.Count < 2)
            {
                DevExpress.XtraGrid.Columns.GridColumn grd = new DevExpress.XtraGrid.Columns.GridColumn();
                grd.VisibleIndex = 1;
                grd.FieldName = "Name";
                cardView1.Columns.Add(grd);

                grd = new DevExpress.XtraGrid.Columns.GridColumn();
                grd.VisibleIndex = 2;
                grd.FieldName = "SalePrice";
                cardView1.Columns.Add(grd);


                cardView1.Columns["SalePrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                cardView1.Columns["SalePrice"].DisplayFormat.FormatString = AppServer.AppCode.AppHelper.FractionDigitHideZeroShowNegative;
                cardView1.Columns["Name"].AppearanceCell.Font = new System.Drawing.Font( "Arial", 10F, System.Drawing.FontStyle.Bold);
                cardView1.OptionsBehavior.Editable = false;
                cardView1.MaximumCardColumns = 10;
                cardView1.OptionsView.ShowCardCaption = false;
                cardView1.OptionsView.ShowFieldCaptions = false;

            }



        }

        /// <summary>
        /// Lays out the group tiles: Name becomes each tile's text and Photo its extra-large image.
        /// </summary>
        private void createGroupGrid()
        {
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = 1;
            gridColumn.Name = "Name";
            gridColumn.FieldName = "Name";
            gvItemGroup.Columns.Add(gridColumn);
            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = 2;
            gridColumn.Name = "Photo";
            gridColumn.FieldName = "Photo";
            gvItemGroup.Columns.Add(gridColumn);
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                gvItemGroup.Columns["Name"].Caption = "الاسم";
            }
            else
            {
                gvItemGroup.Columns["Name"].Caption = "Name";
            }


            gvItemGroup.Columns["Name"].AppearanceCell.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            gvItemGroup.Columns["Name"].AppearanceCell.BackColor = System.Drawing.Color.SkyBlue;
            gvItemGroup.OptionsBehavior.Editable = false;
        
            gvItemGroup.OptionsView.Style = DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewStyle.Large;

            gvItemGroup.ColumnSet.TextColumn = gvItemGroup.Columns["Name"];
            gvItemGroup.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
            gvItemGroup.OptionsImageLoad.AnimationType = DevExpress.Utils.ImageContentAnimationType.Slide;
            gvItemGroup.ColumnSet.ExtraLargeImageColumn = gvItemGroup.Columns["Photo"];

        }

        private void gcItemFavorite_Click(object sender, EventArgs e)
        {
            // A negative handle means no data card is focused, so there is nothing to pick.
            if (cardView1.FocusedRowHandle < 0) return;
            
            if (CloseFavoriteFormAfterSelecting)
            {
                
                // The bound list is indexed directly by row handle, so this relies on the card
                // view showing rows in list order.
                AppServer.AppCode.AppHelper.Obj = ((System.Collections.Generic.IList<ItemVO>)gcItemFavorite.DataSource)[cardView1.FocusedRowHandle];
                this.Close();
                
            }
            else
            {
                // The shared list is created lazily and only appended to here; it is never
                // cleared.
                if (AppServer.AppCode.AppHelper.ObjectList == null) AppServer.AppCode.AppHelper.ObjectList =new System.Collections.Generic.List<object>();
                AppServer.AppCode.AppHelper.ObjectList.Add(((System.Collections.Generic.IList<ItemVO>)gcItemFavorite.DataSource)[cardView1.FocusedRowHandle]);
                
            }
            alert.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.MoveVertical;
            // Disposes any alerts still on screen so only the newest notification is shown.
            foreach (var frm in alert.AlertFormList)
            {
                frm.Dispose();
            }
            // The alert runs in both branches, including right after Close in select-and-close
            // mode.
            var item = ((System.Collections.Generic.IList<ItemVO>)gcItemFavorite.DataSource)[cardView1.FocusedRowHandle];
            alert.Show(this, "Notification", item.Name+" has been added", ".......",AppServer.Properties.Resources.ApplyOk);
        }

        private void cardView1_CustomDrawCardFieldCaption(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Marking the event handled stops the grid from drawing field captions.
            e.Handled = true;
        }

        private void cardView1_CustomCardCaptionImage(object sender, DevExpress.XtraGrid.Views.Card.CardCaptionImageEventArgs e)
        {

        }

        private void cbFavorite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The column layouts are set up before dgSearch binds the group data.
            createGrid();
            createGroupGrid();
            dgSearch();
            gvItemGroup.RefreshData();
        }

        private void gvItemGroup_ItemClick(object sender, DevExpress.XtraGrid.Views.WinExplorer.WinExplorerViewItemClickEventArgs e)
        {
            // The clicked row's key is cast to StoreVO, so the list returned by ItemGroups must
            // hold StoreVO objects. Its Id selects which favorites to load.
            Guid groupGuid = ((Data.VO.Store.StoreVO)e.ItemInfo.Row.RowKey).Id;
            var data=  _fdm.GetFavoriteItemByGroup(groupGuid);
            gcItemFavorite.DataSource = data;
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cardView1_CustomDrawCardField(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
          
        }

        private void cardView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }

        private void cardView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {

        }

        private void cardView1_CustomDrawCardFieldValue(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Only the focused card's field values get the green background; the other cards keep
            // their default appearance.
            if ((sender as DevExpress.XtraGrid.Views.Card.CardView).FocusedRowHandle == e.RowHandle)
            {
                e.Appearance.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        private void listBoxItemPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change advances the card view by one page, whichever entry was
            // chosen.
            cardView1.MoveNextPage();
        }
    }
}
