/*
 * Shows one dashboard tile per connection returned by Config.GetConnections, each tile cycling two
 * frames that show the database name and server. On Load the control takes the size given to its
 * constructor and fills the company group. Unless it was built in disconnect mode, it also logs in
 * to the first connection on a background thread when no connection is current. Clicking a tile
 * raises ItemClick and then disposes the control, and a destroyed window handle disposes it too.
 */
using AppServer.AppCode;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Business;
using Data;
using System.Threading.Tasks;

namespace AppServer.DashBoard
{
    public partial class ucDashBoardCompany : UserControl
    {
        /// <summary>
        /// Stored here and applied on Load, because InitializeComponent would otherwise leave the
        /// designer size of 1056x493.
        /// </summary>
        int _width = 0, _height = 0;
        /// <summary>
        /// When true, ShowCompanyAsync skips the automatic background login.
        /// </summary>
        bool _isDisconnect;
        /// <summary>
        /// Chosen in ShowCompanyAsync before loginBackground starts, then read by
        /// SessionConnectLogin on a pool thread.
        /// </summary>
        Connection connection;
        public ucDashBoardCompany(int width, int height,bool isDisconnect = false)
        {
            _width = width; _height = height;
            _isDisconnect = isDisconnect;
            InitializeComponent();
        }
        private void ucDashBoardCompany_LoadAsync(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(_width, _height);
            // Runs on the UI thread; only the login inside it is moved to the background.
            ShowCompanyAsync();
        }
        private async Task loginBackground()
        {
            // The caller does not await this task, so tiles are built while the login is still
            // running.
            await Task.Run(() =>
            {
                SessionConnectLogin();
            });
        }
        /// <summary>
        /// Reassigned on every loop pass, so after ShowCompanyAsync it holds only the last tile
        /// built.
        /// </summary>
        private TileItem tileItem;
        public void ShowCompanyAsync()
        {
            // Clearing first keeps a repeated call from adding the same tiles twice.
            tileGroupCompany.Items.Clear();
            tileControl1.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Image.FromFile throws if any file is missing from this folder, which ends the method
            // before any tile is added.
            var folder = Path.GetDirectoryName(Application.ExecutablePath) + @"/images/";
            Image imgDataBase = Image.FromFile(folder + "Database_2.png"),
                imgServer = Image.FromFile(folder + "Scatter_32x32.png"),
                imgYear = Image.FromFile(folder + "PropertyTypes.png"),
                imgDataBase2 = Image.FromFile(folder + "Database_1.png");
            var font = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            int index = 1;
            int select = 0;
            TileItemContentAnimationType animation = TileItemContentAnimationType.Default;
            List<Connection> lstConnection = Config.GetConnections();
            // With an empty list, or when a connection is already current, no login starts.
            if (!_isDisconnect && Connection.CurrentConnection == null)
            {
                if (lstConnection.Count > 0)
                {
                    connection = lstConnection[0];
                    loginBackground();
                }
            }
            foreach (Connection con in lstConnection)
            {
                // Keeps select within 0 to 6, so the eighth connection wraps back to animation
                // value 0.
                if (select > 6)
                {
                    select = 0;
                }
                animation = (TileItemContentAnimationType)select;
                select++;
                tileItem = new TileItem();
                tileItem.Id = index;
                // Setting this to index means the tiles do not all start on the same frame.
                tileItem.CurrentFrameIndex = index;
                tileItem.ItemSize = DevExpress.XtraEditors.TileItemSize.Large;
                tileItem.Name = "tileItem2";
                // Subscribers to ItemClick get the chosen Connection from the clicked item's Tag.
                tileItem.Tag = con;
                tileItem.ItemClick += TileItem_ItemClick;

                // These fields are replaced on each pass, so after the loop they refer only to the
                // last tile's parts.
                tileItemElement1 = new TileItemElement();
                tileItemElement3 = new TileItemElement();
                tileItemElement2 = new TileItemElement();
                tileItemElement4 = new TileItemElement();
                tileItemFrame1 = new TileItemFrame();
                tileItemFrame2 = new TileItemFrame();

                tileItemElement1.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
                tileItemElement1.ImageOptions.ImageToTextAlignment = TileControlImageToTextAlignment.Left;
                tileItemElement1.ImageOptions.Image = imgDataBase2;
                // The first connection shows as "1- " followed by its database name.
                tileItemElement1.Text = string.Format("{0}- {1}", index, con.DataBaseName); ;
                tileItemElement1.TextAlignment = TileItemContentAlignment.TopLeft;
                tileItemElement1.Appearance.Normal.Font = font;
                tileItemElement1.Appearance.Normal.FontSizeDelta = 1;

                tileItemElement2.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
                tileItemElement2.ImageOptions.ImageToTextAlignment = TileControlImageToTextAlignment.Left;
                tileItemElement2.ImageOptions.Image = imgDataBase;
                tileItemElement2.Text = string.Format("{0}- {1}", index, con.DataBaseName); ;
                tileItemElement2.TextAlignment = TileItemContentAlignment.TopLeft;
                tileItemElement2.Appearance.Normal.Font = font;

                tileItemElement3.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
                tileItemElement3.ImageOptions.ImageToTextAlignment = TileControlImageToTextAlignment.Left;
                tileItemElement3.ImageOptions.Image = imgServer;
                tileItemElement3.Text = "Server: " + con.Server;
                tileItemElement3.TextAlignment = TileItemContentAlignment.BottomLeft;
                tileItemElement3.Appearance.Normal.Font = font;

                tileItemElement4.ImageOptions.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomLeft;
                tileItemElement4.ImageOptions.ImageToTextAlignment = TileControlImageToTextAlignment.Left;
                // This element shows the year image, but its text is the server, the same as
                // element 3.
                tileItemElement4.ImageOptions.Image = imgYear;
                tileItemElement4.Text = "Server: " + con.Server;
                tileItemElement4.TextAlignment = TileItemContentAlignment.BottomLeft;
                tileItemElement4.Appearance.Normal.Font = font;

                tileItemFrame1.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                tileItemFrame1.Elements.Add(tileItemElement1);
                tileItemFrame1.Elements.Add(tileItemElement3);
                // index / 0.2 is index times 5, so index 1 gives 300 * 5 = 1500 and index 2 gives
                // 3000; later tiles switch frames more slowly.
                tileItemFrame1.Interval = 300 * (Convert.ToInt32(index / 0.2));

                tileItem.Frames.Add(tileItemFrame1);

                tileItemFrame2.Animation = animation;
                tileItemFrame2.Appearance.BackColor = Color.DarkViolet;
                tileItemFrame2.Appearance.Options.UseBackColor = true;
                tileItemFrame2.Elements.Add(tileItemElement2);
                tileItemFrame2.Elements.Add(tileItemElement4);
                // Uses the same scaling as frame 1 with a 200 base, so index 1 gives 1000 and
                // index 2 gives 2000.
                tileItemFrame2.Interval = 200 * (Convert.ToInt32(index / 0.2));

                tileItem.Frames.Add(tileItemFrame2);

                tileGroupCompany.Items.Add(tileItem);

                index++;
            }
            this.Show();
        }
        void SessionConnectLogin()
        {
            // Logs in with the first configured connection, which was stored before the background
            // task started.
            new Connection().SessionConnect_Login(connection);
        }
        public void TileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            OnItemClick(e);
        }
        public event TileItemClickEventHandler ItemClick;
        /// <summary>
        /// Handlers run before Dispose, so they must finish reading e.Item and its Tag before they
        /// return. After that the control cannot be used again.
        /// </summary>
        protected virtual void OnItemClick(TileItemEventArgs e)
        {
            if (ItemClick != null)
                ItemClick(this, e);
            this.Dispose();
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Disposing here ties the panel's lifetime to its window handle (once: under Mono a
            // handle destroyed by Dispose itself would start Dispose over again).
            if (!Disposing) this.Dispose();
            base.OnHandleDestroyed(e);
        }
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer created it, so the check avoids
            // disposing a container that does not exist.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
