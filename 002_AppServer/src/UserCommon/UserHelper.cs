using System.Collections.Generic;
using System.Linq;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.VO.Accounts;
using Data.VO.UserAccess;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FDM;

namespace AppServer.UserCommon
{
    /// <summary>
    /// The hidden-accounts grid of the user screen: the accounts that the user's account lists
    /// leave out (UserVO.HiddenAccounts). Changes stay on the user until it is saved.
    /// </summary>
    public static class UserHelper
    {
        /// <summary>
        /// Shows the user's hidden accounts in the grid.
        /// </summary>
        public static void gridViewUserAccounts_Referesh(ref UserVO user, ref GridView gvUserAccounts)
        {
            gvUserAccounts.GridControl.DataSource = user.HiddenAccounts;
            gvUserAccounts.RefreshData();
        }

        /// <summary>
        /// Opens the account picker for several accounts and hides each picked account that the
        /// user does not hide yet.
        /// </summary>
        public static void AddHiddenAccounts(ref UserVO user, UserFDM fdm, ref GridControl gcUserAccounts)
        {
            AppHelper.ObjectList = new List<object>();
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Accounts);
            frmServerSelect.MultiSelect = true;
            frm.ShowDialog();
            foreach (AccountVO account in AppHelper.ObjectList.OfType<AccountVO>())
            {
                if (user.HiddenAccounts.Any(o => o.Account != null && o.Account.Id == account.Id))
                    continue;
                user.HiddenAccounts.Add(new UserAccountVO { UserCurrent = user, Account = account });
            }
            gcUserAccounts.DataSource = user.HiddenAccounts;
            gcUserAccounts.RefreshDataSource();
        }

        /// <summary>
        /// Shows the focused account to the user again (removes it from the hidden accounts).
        /// </summary>
        public static void DeleteHiddenAccounts(ref UserVO user, UserFDM fdm, ref GridView gvUserAccounts)
        {
            UserAccountVO userAccount = gvUserAccounts.GetFocusedRow() as UserAccountVO;
            if (userAccount == null)
                return;
            user.HiddenAccounts.Remove(userAccount);
            gvUserAccounts.RefreshData();
        }
    }
}
