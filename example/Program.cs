/*
 * Migrates the folders named by two environment files. It first stores the %NAME% folders given
 * after the first two arguments, so the paths read from the files can expand them. For the
 * catalog, symbol library and user circuits folders, it prints the shortened source and
 * destination paths. It makes each destination folder whose source folder exists, then runs the
 * catalog merge and checks the default option.
 */
using System;
using Autodesk.Ace.AceMigrationUtil.Dialog;

namespace Autodesk.Ace.AceMigrationUtil.Example
{
    /// <summary>
    /// Reads a source and a destination environment file and migrates their folders.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">source env file, destination env file, then %NAME%=folder arguments.</param>
        public static void Main(string[] args)
        {
            // Starts at 2 because args[0] and args[1] are the two env files.
            for (int i = 2; i < args.Length; i++)
            {
                // Splits at the first '=', so "%PROD%=C:\Data" gives key "%PROD%" and folder
                // "C:\Data".
                int split = args[i].IndexOf('=');
                MigrationSettings.Instance.SelectedProductPaths[args[i].Substring(0, split)] = args[i].Substring(split + 1);
            }

            EnvFileInfo source = new EnvFileInfo(Common.ReadFileInfo(args[0]), args[0]);
            EnvFileInfo dest = new EnvFileInfo(Common.ReadFileInfo(args[1]), args[1]);
            // The three arrays are parallel: index i holds one folder kind's name, source path and
            // destination path.
            string[] names = new string[] { "Catalog", "Symbol library", "User circuits" };
            string[] sourcePaths = new string[] { source.CatalogPath, source.WdSlb, source.WdUsercktdir };
            string[] destPaths = new string[] { dest.CatalogPath, dest.WdSlb, dest.WdUsercktdir };
            for (int i = 0; i < names.Length; i++)
            {
                Console.WriteLine("{0}: {1} -> {2}", names[i], Common.SquishPath(sourcePaths[i], Common.DISPLAY_PATH_LEN, 20, 30), Common.SquishPath(destPaths[i], Common.DISPLAY_PATH_LEN, 20, 30));
                // A null extension list with true checks the path as an existing folder.
                if (!Common.ValidateFiles(sourcePaths[i], null, true))
                {
                    Console.WriteLine("    not found");
                }
                else
                {
                    Common.CreatePath(destPaths[i]);
                }
            }

            // A backslash just before a closing quote would escape the quote.
            string cmdLine = "\"" + source.CatalogPath.TrimEnd('\\') + "\" \"" + dest.CatalogPath.TrimEnd('\\') + "\"";
            Console.WriteLine("Catalog merge: {0}", DBWrapperProcess.ExecDBMerge(cmdLine) ? "succeeded" : "failed");

            EntryInfo entry = new EntryInfo();
            // Words are joined by ';', the form ValidOption reads, such as "Copy;Overwrite".
            string option = Common.GetElementName(entry.defaultCopyMergeOption);
            if (entry.defaultOverwrite)
            {
                option += ";" + Common.GetElementName("IDS_OPTION_OVERWRITE");
            }

            Console.WriteLine("Default option {0}: {1}", option, Common.ValidOption(option, CopyType.FileCopy) ? "valid" : "not valid");
            Console.WriteLine("Help file: {0}", Common.ACEHELPFILENAME);
        }
    }
}
