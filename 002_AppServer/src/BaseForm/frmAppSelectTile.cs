/*
 * Shows a modal window of large buttons, one for each entity of the requested kind, and records
 * the one the user presses. Show clears the panel, asks the data layer for the entities of that
 * kind and adds a tile for each, then blocks in ShowDialog. Each tile carries a closure that
 * writes its entity into the matching public field, sets DialogResult to OK and closes the window.
 * The caller reads the field after Show returns. Only a tile click writes these fields; Show
 * itself never resets them.
 */
using AppServer.AppCode;
using Data;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using FDM.Accounts;
using FDM.Commons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AppServer.BaseForm
{
    /// <summary>
    /// A touch screen choice: one large tile per entity of the kind asked (banks, discounts, the
    /// units of an item, the lines to assemble). Show waits for a tile; the chosen entity is left
    /// in bank, discount, itemtUnit or invoiceItem (null when the window is closed without one).
    /// </summary>
    public class frmAppSelectTile : Form
    {
        /// <summary>
        /// AccountsBank and BankAccount are handled by the same case, so both offer the same bank
        /// tiles and fill bank.
        /// </summary>
        public enum EntityKind
        {
            AccountsBank,
            BankAccount,
            Discounts,
            ItemUnit,
            AssembleList
        }

        /// <summary>
        /// Each of these four fields is written only by the tile closure of its own kind.
        /// </summary>
        public BankVO bank;
        public DiscountVO discount;
        public ItemAttributeVO itemtUnit;
        public InvoiceItemVO invoiceItem;

        /// <summary>
        /// The lines offered by AssembleList.
        /// </summary>
        public IList<InvoiceItemVO> InvoiceItemList { get; set; } = new List<InvoiceItemVO>();

        private FlowLayoutPanel pnlTiles;

        public frmAppSelectTile()
        {
            InitializeComponent();
            if (AppHelper.RightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
        }

        /// <summary>
        /// Fills the tiles of kind (item: the item whose units are offered) and waits for the
        /// choice.
        /// </summary>
        public void Show(EntityKind kind, ItemVO item = null)
        {
            // Clearing first keeps a reused window from showing the tiles of an earlier call next
            // to the new ones.
            pnlTiles.Controls.Clear();
            switch (kind)
            {
                case EntityKind.AccountsBank:
                case EntityKind.BankAccount:
                    Text = AppHelper.RightToLeft ? "البنوك" : "Banks";
                    // Each loop iteration captures its own b, so every tile's closure stores the
                    // bank it was built for.
                    foreach (var b in new BankFDM().GetBanks(string.Empty))
                        addTile(b.Name, b.Photo, () => bank = b);
                    break;
                case EntityKind.Discounts:
                    Text = AppHelper.RightToLeft ? "الخصومات" : "Discounts";
                    foreach (var d in new DiscountFDM().GetDiscounts())
                        addTile(d.Name, null, () => discount = d);
                    break;
                case EntityKind.ItemUnit:
                    // With no item the title is null and no unit tiles are added, so the window
                    // opens empty.
                    Text = item?.Name;
                    // Unit links whose Unit is null are skipped, so every tile can store a
                    // non-null unit.
                    if (item != null)
                        foreach (var u in new ItemUnitDAO().GetBy(item.Id).Where(o => o.Unit != null))
                            addTile(u.Unit.Name, null, () => itemtUnit = u.Unit);
                    break;
                case EntityKind.AssembleList:
                    Text = AppHelper.RightToLeft ? "الاصناف" : "Items";
                    // A null InvoiceItemList is treated as an empty one and gives no tiles.
                    foreach (var line in InvoiceItemList ?? new List<InvoiceItemVO>())
                        addTile(line.Item?.Name ?? line.Name, null, () => invoiceItem = line);
                    break;
            }
            // Blocks until a tile closes the window or the user closes it; in the second case no
            // field is written.
            ShowDialog();
        }

        private void addTile(string text, byte[] photo, Action choose)
        {
            var tile = new Button
            {
                Text = text,
                Size = new Size(150, 100),
                Font = new Font("Tahoma", 10, FontStyle.Bold),
                TextImageRelation = TextImageRelation.ImageAboveText
            };
            // A null or empty photo leaves the tile with text only.
            if (photo != null && photo.Length > 0)
            {
                // The image is scaled to 48×48 pixels; bytes that cannot be read as an image throw
                // ArgumentException, which is swallowed so the tile keeps its text.
                try { tile.Image = new Bitmap(Image.FromStream(new MemoryStream(photo)), new Size(48, 48)); }
                catch (ArgumentException) { }
            }
            tile.Click += (s, e) =>
            {
                // The choice is stored before Close, so the field is already set when ShowDialog
                // returns to Show.
                choose();
                DialogResult = DialogResult.OK;
                Close();
            };
            pnlTiles.Controls.Add(tile);
        }

        /// <summary>
        /// The flow panel fills the window and scrolls, so tiles of 150×100 wrap into rows and any
        /// number of them can be reached.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTiles = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            this.pnlTiles.AutoScroll = true;
            this.pnlTiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTiles.Name = "pnlTiles";
            this.ClientSize = new System.Drawing.Size(660, 440);
            this.Controls.Add(this.pnlTiles);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAppSelectTile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select";
            this.ResumeLayout(false);
        }
    }
}
