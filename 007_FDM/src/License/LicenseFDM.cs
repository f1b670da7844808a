/*
 * Declares LicenseFDM, a class with no members.
 */
namespace FDM.License
{
    public class LicenseFDM
    {
    }
}
