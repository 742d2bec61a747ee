/*
 * Runs the aceDbMergeUtil.exe tool from an Acade folder under the application's base directory and
 * reports success only when the tool writes exactly "1" to standard output. An exception, such as
 * a missing executable, also yields false.
 */
using System;
using System.Diagnostics;
using System.IO;
using AceMgdUtils;

namespace Autodesk.Ace.AceMigrationUtil
{
    /// <summary>
    /// Dbwrapper process.
    /// </summary>
    public class DBWrapperProcess
    {
        /// <summary>
        /// Execute migration command.
        /// </summary>
        /// <param name="cmdLine">command line.</param>
        /// <returns>if success, return true, otherwise return false.</returns>
        public static bool ExecDBMerge(string cmdLine)
        {
            try
            {
                // The language switch goes before the caller's arguments, so "x y" becomes "-L
                // <language> x y".
                cmdLine = "-L " + AceMgdUtils.General.GetCurrentLanguage() + " " + cmdLine;
                using (Process process = new Process())
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Acade\\aceDbMergeUtil.exe"));
                    startInfo.UseShellExecute = false;
                    startInfo.Arguments = cmdLine;
                    startInfo.RedirectStandardOutput = true;
                    process.StartInfo = startInfo;

                    process.Start();

                    // ReadToEnd blocks until the tool closes its output; the comparison is exact,
                    // so "1" followed by a newline counts as failure.
                    if (process.StandardOutput.ReadToEnd().Equals("1"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }
    }
}
