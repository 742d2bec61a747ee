// Stand-in for the outside AceMgdUtils assembly, which can't be had here:
// it holds only the member that the library calls.
using System.Globalization;

namespace AceMgdUtils
{
    /// <summary>
    /// General helpers of the product.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// Gets the current language.
        /// </summary>
        /// <returns>the name of the current UI culture, such as en-US.</returns>
        public static string GetCurrentLanguage()
        {
            return CultureInfo.CurrentUICulture.Name;
        }
    }
}
