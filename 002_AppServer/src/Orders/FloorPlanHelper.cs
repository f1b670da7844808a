/*
 * Builds the floor-plan view: one tab per floor template and one button per table, with every
 * stock cost center treated as a table. CreateTables loads tabs, saved tables and cost centers
 * from the FloorPlanFDM and merges them so each cost center has a FloorPlanVO. Hidden tables are
 * dropped for non-admins, and each remaining table gets a button on the tab for its floor level.
 * Each button carries its FloorPlanVO in Tag, which SetTableStatus reads to pick the background
 * image and, for occupied tables, to add the representative's name.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.VO.Store;
using Data.VO;
using AppServer.AppCode;
using Data.VO.Accounts;
using System.Windows.Forms;
using Data.VO.Commons;
using System.Drawing;
using System.IO;

namespace AppServer.Orders
{
    public static class FloorPlanHelper
    {
        /// <summary>
        /// floorPlan_Tables is passed by ref: the caller gets back the loaded list with new entries
        /// appended, or a filtered copy for non-admin users.
        /// </summary>
        public static void CreateTables(ref XtraTabControl tabControlTables,FloorPlanFDM fdm,ref IList<FloorPlanVO> floorPlan_Tables) 
        {
            IList<TemplateVO> floorPlanTable_Tabs = fdm.GetFloorPlanTable_ByBranch();
            floorPlan_Tables = fdm.GetFloorPlan_Tables();
            IList<CostCenterVO> costCenters = fdm.GetCostCenters(CostCenterVO.ObjectKinds.Stock);
            FloorPlanVO floorPlan_Table = new FloorPlanVO();
            int lastPointX = 10;
            int lastPointY = 10;
            int maxheight = 0;
            int coumunLocationWitdh = 20;

            if (floorPlan_Tables.Count > 0) 
            {
                 // The layout cursor starts 10 past the table with the highest Number and wraps to
                 // 10 near an edge. Example: PointX 650 on an 800-wide control gives 660, and
                 // 660+200 > 800 resets it to 10.
                 floorPlan_Table = floorPlan_Tables.OrderBy(o => o.Number).Last();
                lastPointX = floorPlan_Table.PointX + 10;           
                if (lastPointX + 200 > tabControlTables.Width)          
                    lastPointX = 10;          
                lastPointY = floorPlan_Table.PointY + 10;                  
                if (lastPointY + 200 > tabControlTables.Height)           
                    lastPointY = 10; 
            }
            foreach (CostCenterVO costCenter in costCenters)
            {
                // A cost center with a saved entry reuses the first matching entry and refreshes
                // its names. Single throws if two cost centers share that Id.
                if (floorPlan_Tables.Any(o => o.CostCenterId.Equals(costCenter.Id)))
                {
                    floorPlan_Table = floorPlan_Tables.First(o => o.CostCenterId.Equals(costCenter.Id));
                    floorPlan_Table.LocalName = costCenters.Single(o => o.Id.Equals(floorPlan_Table.CostCenterId)).LocalName;
                    floorPlan_Table.EnglishName = costCenters.Single(o => o.Id.Equals(floorPlan_Table.CostCenterId)).EnglishName;
                }
                else
                {
                    floorPlan_Table = new FloorPlanVO();
                    floorPlan_Table.CostCenterId = costCenter.Id;
                    floorPlan_Table.LocalName = costCenter.LocalName;
                    floorPlan_Table.EnglishName = costCenter.EnglishName;
                    // New cost centers get an entry with zero position and size, so they are
                    // placed by the running cursor below.
                    floorPlan_Tables.Add(floorPlan_Table);
                }
            }
            if (AppHelper.CurrentUser.UserType != UserVO.UserTypes.Admin) 
            {
                // ToList makes a new list, so the caller's reference is replaced rather than
                // edited.
                floorPlan_Tables = floorPlan_Tables.Where(o => o.Hide == false).ToList();
            }
            tabControlTables.TabPages.Clear();
            for (int i = 0; i < floorPlanTable_Tabs.Count; i++)
            {
                XtraTabPage myTabPage = new XtraTabPage();
                myTabPage.Text = floorPlanTable_Tabs[i].Name;
                // Each tab keeps its template's OrderProperty in Tag.
                myTabPage.Tag = floorPlanTable_Tabs[i].OrderProperty;
                myTabPage.AutoScroll = true;
                myTabPage.FireScrollEventOnMouseWheel = true;
                tabControlTables.TabPages.Add(myTabPage);
            }
            int currTabIndex = 0;

            foreach ( FloorPlanVO floorplan_Table in floorPlan_Tables)
            {
                SimpleButton simpleButton = new SimpleButton();
                // A saved position is used if either coordinate is positive; 0,0 means unplaced.
                if (floorplan_Table.PointX > 0 || floorplan_Table.PointY > 0)
                    simpleButton.Location = new Point(floorplan_Table.PointX, floorplan_Table.PointY);
                else
                    simpleButton.Location = new Point(lastPointX, lastPointY);
                simpleButton.Size = new Size(118, 110);
                // The counter grows by the default 110 for every table, before any stored size or
                // tab check applies.
                maxheight += simpleButton.Height;
                simpleButton.Text = floorplan_Table.EnglishName;
                simpleButton.Name = floorplan_Table.EnglishName;
                // A stored width or height overrides the 118x110 default only when non-zero.
                if (floorplan_Table.Width != 0) simpleButton.Width = floorplan_Table.Width;
                if (floorplan_Table.Height != 0) simpleButton.Height = floorplan_Table.Height;
                simpleButton.Tag = floorplan_Table;
                if(  AppHelper.CurrentUser.UserType == UserVO.UserTypes.Admin)
                    simpleButton.Draggable(true);
                // A table whose level isn't in the tab list gets -1 and is left off. A table
                // without a level goes on the first tab.
                currTabIndex = 0;
                if (floorplan_Table.FloorLevel != null) currTabIndex = floorPlanTable_Tabs.IndexOf(floorplan_Table.FloorLevel);
                if (currTabIndex >= 0)
                {
                    tabControlTables.TabPages[currTabIndex].Controls.Add(simpleButton);
                    currTabIndex = 0;
                    lastPointX +=  floorplan_Table.PointX;
                    // For an unplaced table this moves the cursor down 120. Saved coordinates are
                    // added too, so placed tables push the cursor further.
                    lastPointY +=  floorplan_Table.PointY + 120;
                    // A new column starts when the stacked height nears the bottom. Example:
                    // height 600 and 110-high buttons give a threshold of 380, reached after four
                    // tables; coumunLocationWitdh becomes 20+118=138 and X becomes 118+138=256.
                    if(maxheight>= tabControlTables.Height- 2 * simpleButton.Height)
                    {
                        coumunLocationWitdh += simpleButton.Width;
                        lastPointX = simpleButton.Width+ coumunLocationWitdh;
                        lastPointY = 10;
                        maxheight = 0;
                    }
                    if (lastPointX + 200 > tabControlTables.Width)
                        lastPointX = 10;
                    if (lastPointY + 200 > tabControlTables.Height)
                        lastPointY = 10;
                    // Status styling runs only for buttons that were actually added to a tab.
                    SetTableStatus(ref simpleButton, fdm);
                }
            }
        }
        private static void SimpleButton_MouseHover(object sender, EventArgs e)
        {
            // Copies the background image into the foreground image, anchored bottom left with the
            // text above it; MouseLeave removes it again.
            DevExpress.XtraEditors.SimpleButton simpleButton  = sender as SimpleButton;
            if (simpleButton != null)
            {
                simpleButton.ImageOptions.Image = simpleButton.BackgroundImage;
                simpleButton.ImageOptions.Location = ImageLocation.BottomLeft;
                simpleButton.ImageOptions.ImageToTextAlignment = ImageAlignToText.TopCenter;
            }
        }

        private static void SimpleButton_MouseLeave(object sender, EventArgs e)
        {

            DevExpress.XtraEditors.SimpleButton simpleButton = sender as SimpleButton;
            if (simpleButton != null)
                simpleButton.ImageOptions.Image = null;
        }

        private static void SimpleButton_Click(object sender, EventArgs e)
        {
        }

        public static void SetTableStatus(ref SimpleButton simpleButton,FloorPlanFDM fdm)
        {
            FloorPlanVO floorPlan_Table = simpleButton.Tag as FloorPlanVO;
            // Buttons without a FloorPlanVO in Tag are left as they are.
            if (floorPlan_Table == null) return;
           // The empty-table image is the default; only Occupied switches to another file.
           // Image.FromFile throws if the file is absent.
           string imagePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/images/emptyTable3.png" ;
            simpleButton.Appearance.Options.UseForeColor = true;
            simpleButton.Appearance.Options.UseTextOptions = true;
            simpleButton.BackgroundImageLayout = ImageLayout.Stretch;
            simpleButton.PaintStyle = PaintStyles.Light;
            simpleButton.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            simpleButton.Appearance.FontStyleDelta = FontStyle.Bold;
            simpleButton.Appearance.BackColor = System.Drawing.Color.Transparent;

            switch (floorPlan_Table.Status)
            {
                case FloorPlanVO.Statuses.Occupied:
                     imagePath =Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "/images/FullTable.png";

                    simpleButton.BackgroundImage = Image.FromFile(imagePath);
                    // The slash check keeps repeated calls from appending the name again. With no
                    // English name, the name is added to the button's current text.
                    if (!simpleButton.Text.Contains("/"))
                    {
                        string userName = fdm.getRepresentativeBy(floorPlan_Table.Id);
                        if (!string.IsNullOrEmpty(userName))
                        {
                            if (string.IsNullOrEmpty(floorPlan_Table.EnglishName))
                                simpleButton.Text = simpleButton.Text + "/" + userName;
                            else
                                simpleButton.Text = floorPlan_Table.EnglishName + "/" + userName;
                        }
                    }
                    break;
                case FloorPlanVO.Statuses.Free:
                    simpleButton.BackgroundImage = Image.FromFile(imagePath);
                    break;
                case FloorPlanVO.Statuses.Resurved:
                    simpleButton.BackgroundImage = Image.FromFile(imagePath);
                    break;
                // Statuses not listed keep whatever background the button already had.
                case FloorPlanVO.Statuses.Cleaning:
                    simpleButton.BackgroundImage = Image.FromFile(imagePath);
                    break;
            }
        }
    }
}
