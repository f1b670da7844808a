using System.Windows.Forms;
using Data.VO.Store;
using FDM.Store;
using Data.VO;
using AppServer.ConfigXML;
using Data.BaseDataObject;
using Data;
using Data.VO.ACC;
using AppServer.AppCode;
using DevExpress.XtraPrinting;
using AppServer.Translataion;
using WinControls;
using FDM.Common;
namespace AccountsProj.Store
{
    public partial class frmItem : AppServer.BaseForm.AppFormBase
    {
    }
}
