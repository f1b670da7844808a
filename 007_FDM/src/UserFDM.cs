/*
 * Supports user maintenance: searching, creating, cloning, saving and deleting users, plus
 * per-user lists such as menus, form tabs, store groups, real estates and property types. Each
 * method hands its arguments to a new UserBE, UserDAO or other DAO, or to a static DAO method, and
 * returns the result. The nested Search class extends the shared date, code and branch criteria
 * with a numeric code range.
 */
using Business;
using Business.Commons;
using Business.UserAccess;
using Data;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.Maintenance;
using Data.DAO.Settings;
using Data.DAO.Store.StockTransfer;
using Data.DAO.UserAccess;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Maintenance;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using Data.VO.UserAccess;
using System;
using System.Collections.Generic;

namespace FDM
{
    public class UserFDM : FDMBase
    {
        /// <summary>
        /// Adds FromCode and ToCode to the inherited criteria. GetUsersBy and GetGroupsForUser read
        /// only Code from it.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
        }

        public IList<UserVO> GetUsersBy(Search search)
        {
            // Static DAO call filtered on search.Code. A null search throws before the DAO is
            // reached.
            return UserDAO.GetBy(search.Code);

        }

        public string Persist(UserVO user, IList<StoreVO> groups = null)
        {
            // When groups is not given, null is passed to the business layer together with the
            // user.
            return new UserBE().Persist(user, groups);

        }


        public UserVO GetCloneUser(Guid sourceUserId)
        {
            // Builds the clone from the source user's id; what gets copied is decided in UserBE.
            return new UserBE().GetCloneUser(sourceUserId);
        }

        public string GetNewCode()
        {
            return new UserDAO().GetNewCode();
        }

        public UserVO GetNewUser()
        {
            return new UserDAO().GetNewUser();
        }
        public string Delete(UserVO user)
        {
            return new UserBE().Delete(user);
        }

        public IList<UserMenuVO> GetMenuUser(UserVO user)
        {
            return new UserMenuBE().GetMenuItems(user);
        }

        public byte[] GetCompanyImageIco()
        {
            return new BranchDAO().GetCompanyImageIco();
        }

        public UserVO GetAuthorisedForWholeSale(string password)
        {
            // Looks up the authorising user by password alone, with no user name.
            return new UserBE().GetAuthorisedForWholeSale(password);
        }

        public bool IsAutoTranslater()
        {
            return new CompanySettingDAO().IsAutoTranslater();
        }

        public void PersistUserInterface(Guid userId, UserVO.UserInterfaces userInterface)
        {
            // Writes straight through UserDAO by user id, with no business object in between.
            // PersistUserSkinName below works the same way.
            new UserDAO().PersistUserInterface(userId, userInterface);
        }
        public void PersistUserSkinName(Guid userId, string SkinName)
        {
            new UserDAO().PersistUserSkinName(userId, SkinName);
        }
        public IList<VoucherPropertiesVO> GetVoucherPropertyBy(string str, UserVO currentUser)
        {
            return VoucherPropertiesDAO.GetBy("", currentUser);
        }

        public IList<StoreVO> GetGroupsForUser(Search search, StoreVO.Kinds Kind, UserVO user)
        {
            // Only search.Code, the kind and the user reach the business method.
            return new UserBE().GetGroupsForUser(search.Code, Kind, user);
        }

        public BranchVO GetCompanyNameImageIco()
        {
            return new BranchDAO().GetCompanyNameImageIco();
        }

        public IList<UserFormTabVO> FormTabsLoad(UserVO user)
        {
            return new UserBE().FormTabLoad(user);
        }

        public IList<MaintenanceContractPropertyVO> GetMaintenanceContractProperty(UserVO currentUser)
        {
            // The property-list methods here each pass the given user to their DAO as its only
            // argument.
            return new MaintenanceContractPropertyDAO().GetMaintenanceContractProperty(currentUser);
        }
        public IList<MaintenanceRequestPropertyVO> GetMaintenanceRequestProperty(UserVO currentUser)
        {
            return new MaintenanceRequestPropertyDAO().GetMaintenanceRequestProperty(currentUser);
        }

        public IList<MaintenanceJobPropertyVO> GetMaintenanceJobProperty(UserVO currentUser)
        {
            return new MaintenanceJobPropertyDAO().GetMaintenanceJobProperty(currentUser);
        }

        public IList<StockTransferPropertyVO> GetStockTransferProperty(UserVO currentUser)
        {
            return new StockTransferPropertyDAO().GetStockTransferProperty(currentUser);
        }

        public StockTransferPropertyVO GetStockTransferPropertyById(Guid propertyId)
        {
            return new StockTransferPropertyDAO().GetBy(propertyId);
        }

        public IList<UserRealEsateVO> GetUserRealEsates(UserVO user)
        {
            return new UserBE().GetUserRealEsates(user);
        }

        /// <summary>
        /// The employee request types the user may use, for the request menu.
        /// </summary>
        public IList<Data.VO.HR.HRCommon.EmployeeRequestPropertyVO> GetEmployeeRequestProperty(UserVO user)
        {
            return new Data.DAO.HR.HRCommon.EmployeeRequestPropertyDAO().GetEmployeeRequestProperty(user);
        }

        public Data.VO.HR.HRCommon.EmployeeRequestPropertyVO GetEmployeeRequestPropertyBy(Guid propertyId)
        {
            // Looks up a single employee request property by its id, using fully qualified types.
            return new Data.DAO.HR.HRCommon.EmployeeRequestPropertyDAO().GetEmployeeRequestPropertyBy(propertyId);
        }
    }
}
