/*
 * Empty entry point that performs no work when run.
 */
namespace TaxService
{
    internal class Program
    {
        private static void Main(string[] args)
        {
        }
    }
}
