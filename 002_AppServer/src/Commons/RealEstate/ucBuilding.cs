/*
 * Shows building real-estate records as a tree and reports the one the user picks. On Load,
 * tvRefresh fetches Building records through _fdm, prepends an "All" entry, and PopulateTreeView
 * nests each record under its Parent. Picking a node stores the matching record in
 * realEstateSelected, raises btnLoginClick, then queues the control's own disposal, so subscribers
 * must read the selection inside their handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using FDM.RealEstate;
using Data.VO.RealEstate;

namespace AppServer.Commons.RealEstate
{
    public partial class ucBuilding : UserControl
    {
        public ucBuilding()
        {
            InitializeComponent();
        }
        public RealEstateVO realEstateSelected;
        IList<RealEstateVO> _listMain = new List<RealEstateVO>();
        IList<RealEstateVO> _listSub = new List<RealEstateVO>();



        FDM.RealEstate.RealEstateFDM _fdm = new FDM.RealEstate.RealEstateFDM();
        FDM.RealEstate.RealEstateFDM.Search _search = new FDM.RealEstate.RealEstateFDM.Search();

        private void ucBuilding_Load(object sender, EventArgs e)
        {
            tvRefresh();
        }

        private void tvRefresh()
        {
            // Clearing first lets repeated calls rebuild the tree instead of appending duplicate
            // nodes.
            tvRealEstateIndex.Nodes.Clear();

            _listMain = _fdm.GetRealEstate(RealEstateVO.NodeTypes.Building, "");

            // Inserted at index 0 with Parent left unset, so when that defaults to null it becomes
            // the first root node, with a blank code.
            _listMain.Insert(0, new RealEstateVO { LocalName = "الكل", EnglishName = "All", Code = "" });
            PopulateTreeView(null, null);
        }

        /// <summary>
        /// Depth-first build: the first call passes null to take the parentless records as roots,
        /// then each added row is passed down as parentId so its children attach under its new
        /// node. The node Name is the record Id text, which AfterSelect parses back.
        /// </summary>
        private void PopulateTreeView(RealEstateVO parentId, TreeNode parentNode)
        {
            foreach (RealEstateVO row in _listMain.Where(item => item.Parent == parentId).ToList())
            {
                TreeNode child;
                if (parentNode == null)
                {
                    child = tvRealEstateIndex.Nodes.Add(row.Id.ToString(), row.Code.ToString() + "    \t\t\t\t" + row.Name);
                }
                else
                {
                    // Below root level, Monasba records use image index 2 and others 0; root nodes
                    // keep the tree's default image.
                    if (row.NodeType == RealEstateVO.NodeTypes.Monasba)
                    {
                        child = parentNode.Nodes.Add(row.Id.ToString(), row.Code.ToString() + "    \t\t\t\t" + row.Name,2);
                    }
                    else
                    {
                        child = parentNode.Nodes.Add(row.Id.ToString(), row.Code.ToString() + "    \t\t\t\t" + row.Name, 0); ;
                    }

                }
                PopulateTreeView(row, child);
            }
        }

        public event EventHandler btnLoginClick;
        protected virtual void OnLoginClick(EventArgs e)
        {
            // The local copy means a handler removed between the null check and the call can't
            // cause a null reference.
            EventHandler handler = btnLoginClick;
            if (handler != null)
            {
                handler(this, e);
            }
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                // BeginInvoke posts Dispose to the message queue, so it runs after the current
                // AfterSelect handling returns instead of tearing down the tree mid-event.
                this.BeginInvoke(new MethodInvoker(this.Dispose));
            }
        }

        private void tvRealEstateIndex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // new Guid throws if the node Name isn't Guid text; SingleOrDefault gives null when no
            // entry matches and throws if several do.
            realEstateSelected = _listMain.SingleOrDefault(o => o.Id == new Guid(tvRealEstateIndex.SelectedNode.Name));
            OnLoginClick(e);
        }
    }
}
