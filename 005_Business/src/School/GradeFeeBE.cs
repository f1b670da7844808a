/*
 * Business layer for grade fees, which are grouped by kind. New fees get a code and number
 * proposed within their kind, plus one blank item row. Searches map raw rows to partly filled
 * fees. Saves check code and number within the kind, then name and grade, and merge only after the
 * items are compacted and renumbered. Loading by Id also appends a blank item row, which validate
 * removes on save.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Business.Commons;
using Business.Tools;
using Data;
using Data.DAO.Commons;
using Data.DAO.School;
using Data.VO.Accounts;
using Data.VO.School;

namespace Business.School
{
    public class GradeFeeBE
    {
        private GradeFeeDAO _dao = new GradeFeeDAO();

        public IList<GradeFeeVO> GetGradeFeeBy(string code, GradeFeeVO.Kinds kind)
        {
            // Rows are read by position: 0 Id, 1 Code, 2 Number, 3 LocalName, 4 EnglishName, and
            // 5–7 the grade's code, local name and English name.
            System.Collections.IList list = _dao.GetGradeFeeBy(code, kind);
            IList<GradeFeeVO> gradeFees = new List<GradeFeeVO>();
            GradeFeeVO gradeFee;
            int index = 0;
            foreach (object[] objectItem in list)
            {
                index = 0; 
                gradeFee = new GradeFeeVO();
                gradeFee.Id = (Guid)objectItem[index++];
                gradeFee.Code = Convert.ToString(objectItem[index++]);
                gradeFee.Number = Convert.ToInt32(objectItem[index++]);
                gradeFee.LocalName= Convert.ToString(objectItem[index++]);
                gradeFee.EnglishName = Convert.ToString(objectItem[index++]);
                gradeFee.Grade = new CustomerSupplierVO();
                gradeFee.Grade.Code = Convert.ToString(objectItem[index++]);
                gradeFee.Grade.LocalName = Convert.ToString(objectItem[index++]);
                gradeFee.Grade.EnglishName = Convert.ToString(objectItem[index++]);
                gradeFees.Add(gradeFee);
            }
            return gradeFees;
        }

        public GradeFeeVO getGradeFeeIdBy(Guid gradeFeeId)
        {
            GradeFeeVO gradefee = _dao.getBy(gradeFeeId);
            // The appended GradeFeeItemVO has no Item, so it serves as an empty row for entry and
            // is dropped on save.
            gradefee.GradeFeeItems.Add(new GradeFeeItemVO());
            return gradefee;
        }
       
        public string Persist(GradeFeeVO gradeFee)
        {
            validate(ref gradeFee);
            return _dao.Merge(gradeFee);
        }
        private void validate(ref GradeFeeVO gradeFee)
        {
            // The extra clause limits the check to fees of the same Kind, so the same code may
            // exist under another kind. The number check below works the same way.
            if (_dao.IsCodeExist(gradeFee.GetType(), gradeFee.Id, gradeFee.Code, "Code", String.Format("AND entity.Kind = '{0}'", gradeFee.Kind)))
                throw new BEException(gradeFee.Code, BEException.MessageNumber.CodeExist);

            if (_dao.IsCodeExist(gradeFee.GetType(), gradeFee.Id, gradeFee.Number.ToString(), "Number", String.Format("AND entity.Kind = '{0}'", gradeFee.Kind)))
                throw new BEException(String.Format("{0}", gradeFee.Number), BEException.MessageNumber.NumerExist);

            // An empty LocalName is refused with the same NameIsExist message as a duplicate name.
            if (String.IsNullOrEmpty(gradeFee.LocalName) || _dao.IsNameExist(gradeFee.GetType(), gradeFee.Id, gradeFee.LocalName))
                throw new BEException(gradeFee.Name ?? "", BEException.MessageNumber.NameIsExist);

            if (gradeFee.Grade != null && _dao.IsGradeExist(gradeFee))
                throw new BEException(gradeFee.Grade.Name ?? "", BEException.MessageNumber.NameIsExist);

            // Items without an Item are dropped and the rest are numbered from 1 in list order.
            // For example, items A, blank, B become A with sequence 1 and B with sequence 2.
            gradeFee.GradeFeeItems = gradeFee.GradeFeeItems.Where(o => o.Item != null).ToList();
            int index = 1;
            foreach (GradeFeeItemVO gradeFeeItem in gradeFee.GradeFeeItems)
            {
                gradeFeeItem.ItemSequence = index++;
            }
        }
        public GradeFeeVO GetNewGradeFee(GradeFeeVO.Kinds kind)
        {
            GradeFeeVO gradefee = new GradeFeeVO();
            // Kind is set before the code lookup because the clash check in getLastCodeNumber
            // filters by Kind.
            gradefee.Kind = kind;
            getLastCodeNumber(ref gradefee);
            gradefee.GradeFeeItems = new List<GradeFeeItemVO>();
            gradefee.GradeFeeItems.Add(new GradeFeeItemVO());
            return gradefee;
        }

        private void getLastCodeNumber(ref GradeFeeVO gradeFee)
        {
            gradeFee.Code = _dao.GetLastCode(gradeFee);
            gradeFee.Number = _dao.GetLastNumber(gradeFee);

            gradeFee.Code = StringLib.GetLastDigit(gradeFee.Code);

            while (_dao.IsCodeExist(gradeFee.GetType(), gradeFee.Id, gradeFee.Code, "Code", String.Format("AND entity.Kind = '{0}'", gradeFee.Kind)))
                gradeFee.Code = StringLib.GetLastDigit(gradeFee.Code);
        }

        public string Delete(GradeFeeVO gradeFee)
        {
            // Reloads the fee by Id so the stored record is the one deleted.
            gradeFee = _dao.getBy(gradeFee.Id);
            return _dao.Delete(gradeFee);
        }
    }
}
