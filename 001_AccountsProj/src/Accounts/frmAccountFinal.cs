/*
 * Shows the final-account hierarchy as a fully expanded tree. On load, AccountFinalFDM.GetAll
 * fills _list and BuildTree turns it into nodes by recursively taking the records whose Parent is
 * the record being built, starting from those whose Parent is null. The toolbar handler closes the
 * form, shows fixed messages for Save and Delete without calling the data layer, and passes the
 * list to currentObj for printing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FDM.Accounts;
using Data.VO.Accounts;
using AppServer.BaseForm;
using AppServer.AppCode;

namespace AccountsProj.Accounts 
{
    public partial class frmAccountFinal : AppFormBase
    {
        #region Declaration
        AccountFinalFDM _fdm = new AccountFinalFDM();
        IList<AccountFinalVO> _list = new List<AccountFinalVO>();
        #endregion    
        
        #region Form
        public frmAccountFinal()
        {
            InitializeComponent();
        }
        private void frmAccountFinal_Load(object sender, EventArgs e)
        {
            tvRefresh();
        }
        #endregion
        
        #region Events

        #region Functions
        private void tvRefresh() 
        {
            // Nodes are appended to the existing collection without clearing it first.
            _list = _fdm.GetAll();
            BuildTree(tvAccountFinal.Nodes, null, _list);
            tvAccountFinal.ExpandAll();
        }
        /// <summary>
        /// Scans the whole list at every level, so the cost grows with records times nodes; parent
        /// links must form a tree, since a cycle would recurse without end. Example: A with no
        /// parent and B whose Parent is A give root A with child B.
        /// </summary>
        private static void BuildTree(TreeNodeCollection nodes, AccountFinalVO currentAccount,
            IList<AccountFinalVO> listAccountFinal)
        {
            foreach (AccountFinalVO vo in listAccountFinal)
            {
                if (vo.Parent == currentAccount)
                {
                    TreeNode node = new TreeNode();
                    node.Name = vo.Id.ToString();
                    node.Text = vo.Name;
                    node.ImageIndex = 4;
                    nodes.Add(node);
                    BuildTree(node.Nodes, vo, listAccountFinal);
                }
            }
        }
        #endregion

        #region Filter Tool
        private void tsAccountFinal_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;

                case "btnSave":
                   AppHelper.ShowMessage(this, "Account has been saved");
                    break;

                case "btnDelete":
                    AppHelper.ShowMessage(this, "You can not Delete Final Account");
                    break;

                case "btnPrint":
                    currentObj = _list;
                    break;
            }
        }
        #endregion

        #endregion
    }
}
