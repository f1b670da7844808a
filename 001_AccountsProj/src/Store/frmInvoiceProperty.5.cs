using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Common;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;
using FDM.Common;
using FDM.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoiceProperty : AppFormBase
    {
        /// <summary>
        /// Only the two members up and down are declared here, and values are listed in that order.
        /// </summary>
        private enum MoveDirections { up, down }
    }
}
