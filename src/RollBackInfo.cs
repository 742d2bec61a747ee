using System.Diagnostics.CodeAnalysis;

namespace Autodesk.Ace.AceMigrationUtil
{
    /// <summary>
    /// Rollback information.
    /// </summary>
    public class RollBackInfo
    {
        /// <summary>
        /// Define customized install path
        /// </summary>
        public string envCustomizedPath;

        /// <summary>
        /// Define Default Installation path.
        /// </summary>
        public string defaultPath;

        /// <summary>
        /// Initializes a new instance of the RollBackInfo class.
        /// </summary>
        /// <param name="envPath">customized install path.</param>
        /// <param name="installPath">default install path.</param>
        public RollBackInfo(string envPath, string installPath)
        {
            // Both paths are stored exactly as given, with no validation or normalising.
            this.envCustomizedPath = envPath;
            this.defaultPath = installPath;
        }
    }
}
