/*
 * Checks that file records have an owner before handing them to a data-access object for saving,
 * and passes deletes and note updates straight through.
 */
using Data.DAO.Commons;
using Data.VO.Commons;
using System.Collections.Generic;
using System.Linq;

namespace Business.Commons
{
    public class FileBE
    {
        readonly FileDAO dao = new FileDAO();

        public string Persist(IList<FileVO> list)
        {
            // The whole list is checked first, so one file without an owner means none of them are
            // saved.
            if (list.Any(o => o.OwnerId == System.Guid.Empty))
                throw new BEException("", BEException.ErrorBusiness.FileHasNoBillingItem);
            else
            {
                foreach (var file in list)
                {
                    dao.Persist(file);
                }
            }
            // Returns the fixed text "Saved" once every file has been passed to the data-access
            // object.
            return "Saved";
        }

        public string Persist(FileVO file)
        {
            if (file.OwnerId == System.Guid.Empty)
                throw new BEException("", BEException.ErrorBusiness.FileHasNoBillingItem);
            else
                dao.Persist(file);
            return "Saved";
        }

        public void Delete(FileVO file)
        {
            dao.Delete(file);
        }
		public void UpdateCurrentRow(FileVO file)
		{
			dao.Update(file, "Note", file.Note);
		}
	}
}
