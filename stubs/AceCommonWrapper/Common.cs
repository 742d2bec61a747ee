// Stand-in for the outside AceCommonWrapper assembly, which can't be had here:
// it holds only the member that the library reads.
namespace AceCommonWrapper
{
    /// <summary>
    /// Common values of the product.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Name of the product's help file.
        /// </summary>
        public const string ACE_HELPFILENAME = "AceHelp.chm";
    }
}
