using System.Collections.Generic;

namespace Autodesk.Ace.AceMigrationUtil
{
    /// <summary>
    /// Migration settings that the library's caller fills.
    /// </summary>
    public sealed class MigrationSettings
    {
        /// <summary>
        /// The single instance.
        /// </summary>
        private static readonly MigrationSettings m_instance = new MigrationSettings();

        /// <summary>
        /// Folders of the selected products, keyed by their %NAME% token.
        /// </summary>
        private Dictionary<string, string> m_selectedProductPaths = new Dictionary<string, string>();

        /// <summary>
        /// Prevent new
        /// </summary>
        private MigrationSettings()
        {
        }

        /// <summary>
        /// Gets the single instance.
        /// </summary>
        public static MigrationSettings Instance
        {
            get { return m_instance; }
        }

        /// <summary>
        /// Gets the folders of the selected products, keyed by their %NAME% token, percent signs included.
        /// </summary>
        public Dictionary<string, string> SelectedProductPaths
        {
            get { return m_selectedProductPaths; }
        }
    }
}
