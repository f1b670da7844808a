/*
 * Creates, validates, saves and deletes real estate nodes that form a parent tree. Persist checks
 * the node, may attach a new cost center to a registered node, and then hands the node to the DAO.
 * Delete refuses a group node that still has children.
 */
using Data.DAO.Accounts;
using Data.DAO.RealEstate;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using System;

namespace Business.RealEstate
{
    public class RealEstateBE
    {
        public RealEstateVO GetNewRealEstate(RealEstateVO parent)
        {
            RealEstateDAO realEstateDAO = new RealEstateDAO();
            // Number is the DAO's GetLastNumber value as returned, with no increment, and Code is
            // its text.
            RealEstateVO realEstate = new RealEstateVO()
            {
                Number = realEstateDAO.GetLastNumber()
            };
            realEstate.Code = realEstate.Number.ToString();
            realEstate.Parent = parent;
            return realEstate;
        }
        public String Persist(RealEstateVO realEstate)
        {
            RealEstateDAO realEstateDao = new RealEstateDAO();

            validation(realEstate, realEstateDao);

            // Runs after validation, so a cost center is only built for a node that has passed its
            // checks.
            createCostCenter(ref realEstate);

            return realEstateDao.Persist(realEstate);
        }
        private void createCostCenter(ref RealEstateVO realEstate)
        {
            // Applies only to a registered node that has no main cost center and has
            // CreateCostCenter set. Because CostCenterMain is null in this branch, GetNew and
            // Parent both receive null. The new group-type cost center takes the node's names.
            if (realEstate.CostCenterMain == null && realEstate.NodeType == RealEstateVO.NodeTypes.Registered && realEstate.CreateCostCenter)
            {
                var costCenterBe = new Business.Accounts.CostCenterBE();
                var costCenterVo = costCenterBe.GetNew(realEstate.CostCenterMain, CostCenterVO.ObjectKinds.Auto);
                costCenterVo.LocalName = realEstate.LocalName;
                costCenterVo.EnglishName = realEstate.EnglishName;
                costCenterVo.Type = CostCenterVO.NodeTypes.GroupName;
                costCenterVo.Parent = realEstate.CostCenterMain;
                costCenterBe.validation(costCenterVo);
                realEstate.CostCenterMain = costCenterVo;
            }
        }
        /// <summary>
        /// The checks run in this order: a node cannot be its own parent, a registered node needs a
        /// parent, the code must be free and LocalName must be set. The first failure throws.
        /// </summary>
        private void validation(RealEstateVO realEstate, RealEstateDAO dao)
        {
            if (realEstate.Parent != null && realEstate.Id == realEstate.Parent.Id)
            {
                throw new BEException(realEstate.Code, BEException.MessageNumber.CodeInvalid);
            }
            if (realEstate.NodeType == RealEstateVO.NodeTypes.Registered && realEstate.Parent == null)
            {
                throw new BEException(realEstate.Name, BEException.MessageNumber.CodeInvalid);
            }
            if (dao.isCodeExist(realEstate))
            {
                throw new BEException(realEstate.Name, BEException.MessageNumber.CodeExisting);
            }
            if (String.IsNullOrEmpty(realEstate.LocalName))
            {
                throw new BEException(realEstate.Code, BEException.MessageNumber.NameIsEmpty);
            }
        }
        public String Delete(RealEstateVO realEstate)
        {
            RealEstateDAO realEstateDao = new RealEstateDAO();
            // Only group nodes are checked for children; other nodes are deleted directly.
            if (realEstate.NodeType == RealEstateVO.NodeTypes.GroupName && realEstateDao.GetChildren(realEstate))
            {
                throw new BEException(realEstate.Name, BEException.MessageNumber.CanNOTDeleteHaveDependencies);
            }
            return realEstateDao.Delete(realEstate);
        }
    }
}
