/*
 * Creates, saves and deletes classifications of one type through one ClassificationDAO. GetNew
 * proposes a code from the type's last code. Persist rejects a missing name, a code the DAO
 * reports as taken, and a parent equal to the record itself before merging. Delete refuses while
 * any classification of the same type names the record as its parent.
 */
using System.Linq;
using System.Threading.Tasks;
using Data.DAO.Commons;
using Data.VO.Commons;

namespace Business.Commons
{
    /// <summary>
    /// Classifications of customers, suppliers, employees and the like: unique codes per type and
    /// no deletion of a group that still has members.
    /// </summary>
    public class ClassificationBE
    {
        private ClassificationDAO _dao = new ClassificationDAO();

        public ClassificationVO GetNew(ClassificationVO.ClassificationTypes classificationType)
        {
            ClassificationVO classification = new ClassificationVO();
            classification.ClassificationType = classificationType;
            classification.Code = Tools.StringLib.GetLastDigit(_dao.GetLastCode(classificationType));
            return classification;
        }

        public Task<string> Persist(ClassificationVO classification)
        {
            if (string.IsNullOrEmpty(classification.LocalName))
                throw new BEException(classification.Code, BEException.MessageNumber.NameIsEmpty);
            if (_dao.isCodeExist(classification))
                throw new BEException(classification.Code, BEException.MessageNumber.CodeExist);
            // Only a direct self-parent is caught, by comparing ids.
            if (classification.Parent != null && classification.Parent.Id == classification.Id)
                throw new BEException(classification.Name, BEException.MessageNumber.ParentCanNotBeSameChild);
            // Merge runs synchronously and its result is wrapped in a completed task, so
            // validation failures throw from the call itself rather than through the task.
            return Task.FromResult(_dao.Merge(classification));
        }

        public string Delete(ClassificationVO classification)
        {
            // Children are looked for among the classifications GetAllBy returns for this type,
            // matched on Parent.Id.
            if (_dao.GetAllBy("", classification.ClassificationType).Any(o => o.Parent != null && o.Parent.Id == classification.Id))
                throw new BEException(classification.Name, BEException.MessageNumber.CanNOTDeleteHaveDependencies);
            return _dao.Delete(classification);
        }
    }
}
