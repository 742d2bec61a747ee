// Stand-in for the outside merge program Acade\aceDbMergeUtil.exe, which merges the product's
// databases and can't be had here. It merges nothing: it writes "1" when it was given
// "-L <language>", a source path and a destination path that both exist as a file or folder,
// and "0" otherwise.
using System;
using System.IO;

namespace AceDbMergeUtil
{
    /// <summary>
    /// Stand-in merge program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Checks the arguments and writes the result, with no newline.
        /// </summary>
        /// <param name="args">"-L", a language, a source path and a destination path.</param>
        public static void Main(string[] args)
        {
            bool success = args.Length == 4 && args[0] == "-L"
                && (File.Exists(args[2]) || Directory.Exists(args[2]))
                && (File.Exists(args[3]) || Directory.Exists(args[3]));
            Console.Write(success ? "1" : "0");
        }
    }
}
