using System.Globalization;
using System.IO;
using System.Threading;
using Autodesk.Ace.AceMigrationUtil;
using Xunit;

namespace Autodesk.Ace.AceMigrationUtil.Tests
{
    /// <summary>
    /// Tests of the database merge launcher.
    /// </summary>
    public class DBWrapperProcessTests
    {
        /// <summary>
        /// The merge succeeds for two existing files and fails when one is missing.
        /// </summary>
        [Fact]
        public void ExecDBMergeNeedsBothFiles()
        {
            // A C locale has no culture name, so the merge program would get no language.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
            string source = Path.GetTempFileName();
            string dest = Path.GetTempFileName();
            try
            {
                Assert.True(DBWrapperProcess.ExecDBMerge("\"" + source + "\" \"" + dest + "\""));
                Assert.False(DBWrapperProcess.ExecDBMerge("\"" + source + "missing\" \"" + dest + "\""));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
