/*
 * Empty class with no members and no base class.
 */
namespace FDM.Commons
{
    public class PostFDM
    {
    }
}
