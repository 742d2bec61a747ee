using System;
using System.IO;
using Autodesk.Ace.AceMigrationUtil;
using Autodesk.Ace.AceMigrationUtil.Dialog;
using Xunit;

namespace Autodesk.Ace.AceMigrationUtil.Tests
{
    /// <summary>
    /// Tests of the path, option and name checks in Common.
    /// </summary>
    public class CommonTests
    {
        /// <summary>
        /// Makes an empty temp folder whose names hold no dots.
        /// </summary>
        /// <returns>the folder path.</returns>
        private static string NewTempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "migtest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// ValidateFiles checks every entry of a list, its extension and that it exists.
        /// </summary>
        [Fact]
        public void ValidateFilesChecksEachEntry()
        {
            string dir = NewTempFolder();
            File.WriteAllText(Path.Combine(dir, "a.dat"), "a");
            File.WriteAllText(Path.Combine(dir, "b.dat"), "b");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));

            Assert.True(Common.ValidateFiles(Path.Combine(dir, "a.dat") + ";b.dat", "dwg;dat", false));
            Assert.False(Common.ValidateFiles(Path.Combine(dir, "a.dat") + ";c.dat", "dat", false));
            Assert.False(Common.ValidateFiles(Path.Combine(dir, "a.dat"), "dwg", false));
            Assert.True(Common.ValidateFiles(Path.Combine(dir, "?.dat"), "dat", false));
            Assert.True(Common.ValidateFiles(Path.Combine(dir, "sub"), null, true));
            Assert.False(Common.ValidateFiles(Path.Combine(dir, "missing"), null, true));
            Assert.False(Common.ValidateFiles(string.Empty, "dat", false));

            Assert.Equal(dir + "\\", Common.GetDirectory(Path.Combine(dir, "a.dat") + ";" + Path.Combine(dir, "sub", "c.dat")));
            Assert.True(Common.HasIllegalCharacter("a\0b"));
            Assert.False(Common.HasIllegalCharacter(dir));
        }

        /// <summary>
        /// ValidOption takes only the option words that fit the copy type.
        /// </summary>
        /// <param name="option">option text.</param>
        /// <param name="copyType">copy type.</param>
        /// <param name="expected">expected result.</param>
        [Theory]
        [InlineData("Copy;Overwrite", CopyType.FileCopy, true)]
        [InlineData("Merge", CopyType.FileCopy, false)]
        [InlineData("Copy;Merge", CopyType.DBMerge, false)]
        [InlineData("Merge;Overwrite", CopyType.DBMerge, true)]
        [InlineData("Overwrite", CopyType.FileCopy, false)]
        [InlineData("Copy;Paste", CopyType.FileCopy, false)]
        [InlineData("", CopyType.FileCopy, false)]
        public void ValidOptionFitsCopyType(string option, CopyType copyType, bool expected)
        {
            Assert.Equal(expected, Common.ValidOption(option, copyType));
        }

        /// <summary>
        /// SquishPath shortens a long path and leaves a short one.
        /// </summary>
        [Fact]
        public void SquishPathShortensLongPath()
        {
            string path = "c:\\" + new string('a', 40) + "\\" + new string('b', 26);
            Assert.Equal("c:\\aaaaaaa...\\...bbbbbbbbbbbbbbb", Common.SquishPath(path, Common.DISPLAY_PATH_LEN, 10, 15));
            Assert.Equal("c:\\short", Common.SquishPath("c:\\short", Common.DISPLAY_PATH_LEN, 10, 15));
        }

        /// <summary>
        /// CreatePath makes a nested folder.
        /// </summary>
        [Fact]
        public void CreatePathMakesNestedFolder()
        {
            string path = Path.Combine(NewTempFolder(), "one", "two");
            Common.CreatePath(path);
            Assert.True(Directory.Exists(path));
        }

        /// <summary>
        /// GetElementName reads a name from the resources.
        /// </summary>
        [Fact]
        public void GetElementNameReadsResource()
        {
            Assert.Equal("Merge", Common.GetElementName("IDS_OPTION_MERGE"));
        }
    }
}
