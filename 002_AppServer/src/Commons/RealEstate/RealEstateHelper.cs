/*
 * Holds a selected real-estate record, two record lists and a RealEstateFDM with its Search
 * object, all created on construction; nothing in this class reads or changes them.
 */
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.RealEstate;
using Data;
using WinControls;

namespace AppServer.Commons.RealEstate
{
    public class RealEstateHelper
    {
        public RealEstateVO realEstateSelected;

        IList<RealEstateVO> _listMain = new List<RealEstateVO>();
        IList<RealEstateVO> _listSub = new List<RealEstateVO>();



        FDM.RealEstate.RealEstateFDM _fdm = new FDM.RealEstate.RealEstateFDM();
        FDM.RealEstate.RealEstateFDM.Search _search = new FDM.RealEstate.RealEstateFDM.Search();

    }
}
