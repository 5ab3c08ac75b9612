/*
 * Groups five internal static switches, each false unless other code sets it.
 */
namespace Insectopia
{
    static class AdminOptions
    {
        internal static bool linkToShop = false;
        internal static bool linkToOptions = false;
        internal static bool linkToSealed = false;
        internal static bool infiniteTime = false;

        internal static bool logToFile = false;
    }
}
