/*
 * Empty FDMBase subclass that adds no members of its own.
 */
namespace FDM.Commons
{
    public class DashBoardFDM:FDMBase
    {
      
    }
}
