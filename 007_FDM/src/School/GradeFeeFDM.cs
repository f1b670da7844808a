/*
 * Passes grade fee requests on. Each fee record has a kind, which search and new records take as
 * an argument. Search, save, delete, new records and lookup by id go through a new GradeFeeBE per
 * call. The fee items for a grade come straight from GradeFeeDAO.
 */
using System;
using System.Collections.Generic;
using Accounts = Data.VO.Accounts;
using Store = Data.VO.Store;
using Settings = Data.VO.Settings;
using UserAccess = Data.VO.UserAccess;
using Schedular = Data.VO.Schedular;

using Business;
using Business.Accounts;
using StoreBE = Business.Store;
using UserAccessBE = Business.UserAccess;
using SettingsBE = Business.Settings;
using SchedularBE = Business.Schedular;

using Data;
using Data.DAO.Revision;
using Business.Schedular;

using Data.VO.School;

namespace FDM.School
{
    public class GradeFeeFDM : FDMBase
    {
        /// <summary>
        /// Carries Kind, but GetGradeFeeBy takes code and kind as separate arguments rather than
        /// this object.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Data.UserVO User { get; set; }
            public GradeFeeVO.Kinds Kind { get; set; }
        }
        /// <summary>
        /// Both code and kind are passed to the BE together.
        /// </summary>
        public IList<GradeFeeVO> GetGradeFeeBy(string code, GradeFeeVO.Kinds kind)
        {
            Business.School.GradeFeeBE gradeFeeBE = new Business.School.GradeFeeBE();
            return gradeFeeBE.GetGradeFeeBy(code, kind);
        }

        public string Delete(GradeFeeVO gradeFee)
        {
            Business.School.GradeFeeBE gradeFeeBE = new Business.School.GradeFeeBE();
            return gradeFeeBE.Delete(gradeFee);
        }

        public GradeFeeVO GetNewGradeFee(GradeFeeVO.Kinds kind)
        {
            Business.School.GradeFeeBE gradeFeeBE = new Business.School.GradeFeeBE();
            return gradeFeeBE.GetNewGradeFee(kind);
        }

        /// <summary>
        /// Returns the whole GradeFeeVO for the given id, not an id.
        /// </summary>
        public GradeFeeVO getGradeFeeIdBy(Guid gradeFeeId)
        {
            Business.School.GradeFeeBE gradeFeeBE = new Business.School.GradeFeeBE();
            return gradeFeeBE.getGradeFeeIdBy(gradeFeeId);
        }
        public string Persist(GradeFeeVO gradeFee)
        {
            Business.School.GradeFeeBE gradeFeeBE = new Business.School.GradeFeeBE();
            return gradeFeeBE.Persist(gradeFee);
        }
        /// <summary>
        /// The grade is a CustomerSupplierVO, and its fee items are read directly through
        /// GradeFeeDAO.
        /// </summary>
        public IList<GradeFeeItemVO> GetGradeFeeItems(Data.VO.Accounts.CustomerSupplierVO grade)
        {
            return new Data.DAO.School.GradeFeeDAO().GetGradeFeeItems(grade);
        }

    }

}
