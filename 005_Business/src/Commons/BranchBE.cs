using System;
using Data.DAO.Commons;
using Data.VO.Commons;

namespace Business.Commons
{
    /// <summary>
    /// Branches and the company record (a branch of type Company, of which there is one).
    /// </summary>
    public class BranchBE
    {
        private BranchDAO _dao = new BranchDAO();

        public BranchVO GetNew()
        {
            BranchVO branch = new BranchVO();
            branch.Number = _dao.getLastNumber();
            branch.Code = branch.Number.ToString();
            branch.Type = BranchVO.Types.Branch;
            return branch;
        }

        public string Persist(BranchVO branch)
        {
            if (string.IsNullOrEmpty(branch.LocalName))
                throw new BEException(branch.Code, BEException.MessageNumber.NameIsEmpty);
            // Only one company record may exist.
            if (branch.Type == BranchVO.Types.Company && _dao.checkCompanyNumbers(branch))
                throw new BEException(branch.Name, BEException.MessageNumber.OnlyOneIsDefault);
            if (branch.Number == 0)
                branch.Number = _dao.getLastNumber();
            if (string.IsNullOrEmpty(branch.Code))
                branch.Code = branch.Number.ToString();
            return _dao.Merge(branch);
        }

        /// <summary>
        /// The company record itself cannot be deleted.
        /// </summary>
        public string Delete(Guid id)
        {
            BranchVO branch = _dao.GetBy(id);
            if (branch == null)
                throw new BEException("", BEException.MessageNumber.NoDataSelected);
            if (branch.Type == BranchVO.Types.Company)
                throw new BEException(branch.Name, BEException.MessageNumber.CanNOTDeleteDefaultProperty);
            return _dao.Delete(branch);
        }

        /// <summary>
        /// Creates the company record on a new database, numbered 1.
        /// </summary>
        public string CreateMainBranch()
        {
            BranchVO company = new BranchVO
            {
                Number = 1,
                Code = "1",
                Type = BranchVO.Types.Company,
                LocalName = "الشركة",
                EnglishName = "Company"
            };
            return _dao.Merge(company);
        }
    }
}
