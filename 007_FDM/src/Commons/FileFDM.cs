/*
 * Front for files attached to an owner. The owner's files are read through a new FileDAO. Single
 * and list saves, deletes and current-row updates pass through a new FileBE.
 */
using System;
using System.Collections.Generic;
using Data.DAO.Commons;
using Business.Commons;

namespace FDM.Commons
{
    public class FileFDM : FDMBase
    {
        public IList<Data.VO.Commons.FileVO> GetFiles(Guid ownerId)
        {
            return new FileDAO().GetFiles(ownerId);
        }

        /// <summary>
        /// List overload of Persist; like the single-file overload, it returns the BE's result
        /// string.
        /// </summary>
        public string Persist(IList<Data.VO.Commons.FileVO> list)
        {
            return new FileBE().Persist(list);
        }

        public string Persist(Data.VO.Commons.FileVO file)
        {
            return new FileBE().Persist(file);
        }
        public void Delete(Data.VO.Commons.FileVO file)
        {
            new FileBE().Delete(file);
        }
        public void UpdateCurrentRow(Data.VO.Commons.FileVO file)
        {
            new Business.Commons.FileBE().UpdateCurrentRow(file);
        }
    }
}
