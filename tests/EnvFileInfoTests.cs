using System.Collections.ObjectModel;
using System.IO;
using Autodesk.Ace.AceMigrationUtil;
using Xunit;

namespace Autodesk.Ace.AceMigrationUtil.Tests
{
    /// <summary>
    /// Tests that touch the MigrationSettings singleton; kept in one class so they don't run in parallel.
    /// </summary>
    public class EnvFileInfoTests
    {
        /// <summary>
        /// An env file gives its three paths, with %NAME% tokens expanded.
        /// </summary>
        [Fact]
        public void ReadsPathsFromEnvFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new string[]
            {
                "* comment",
                "**",
                "*",
                string.Empty,
                "WD_CAT,%PROD%\\Catalogs",
                "WD_SLB,C:\\Symbols",
                "WD_USERCKTDIR,C:/User/Circuits\\",
            });
            MigrationSettings.Instance.SelectedProductPaths.Clear();
            MigrationSettings.Instance.SelectedProductPaths["%PROD%"] = "C:\\Product\\Data";

            EnvFileInfo info = new EnvFileInfo(Common.ReadFileInfo(file), file);
            EnvFileInfo bare = new EnvFileInfo(new Collection<string> { "WD_CAT,%PROD%", "WD_SLB," }, file);
            MigrationSettings.Instance.SelectedProductPaths.Clear();

            Assert.Equal(Path.Combine("c:\\product\\data", "catalogs") + "\\", info.CatalogPath);
            Assert.Equal("C:\\Symbols\\", info.WdSlb);
            Assert.Equal("C:\\User\\Circuits\\", info.WdUsercktdir);
            Assert.Equal("c:\\product\\data\\", bare.CatalogPath);
            Assert.Equal(string.Empty, bare.WdSlb);
        }
    }
}
