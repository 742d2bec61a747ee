using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Autodesk.Ace.AceMigrationUtil.Dialog;
using Autodesk.Ace.AceMigrationUtil.Properties;

namespace Autodesk.Ace.AceMigrationUtil
{
    /// <summary>
    /// Common supports
    /// </summary>
    public sealed class Common
    {
        /// <summary>
        /// Display external file length
        /// </summary>
        public const int DISPLAY_EXTERNAL_FILE_LEN = 45;

        /// <summary>
        /// Display path file length
        /// </summary>
        public const int DISPLAY_PATH_LEN = 60;

        /// <summary>
        /// Prevent new
        /// </summary>
        private Common()
        {
        }

        /// <summary>
        /// Gets ACE help file name
        /// </summary>
        public static string ACEHELPFILENAME
        {
            get { return AceCommonWrapper.Common.ACE_HELPFILENAME; }
        }

        /// <summary>
        /// Gets the localized element name from the resources.
        /// </summary>
        /// <param name="name">resource name</param>
        /// <returns>localized name</returns>
        public static string GetElementName(string name)
        {
            return Resources.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Validates the file or directory path.
        /// </summary>
        /// <param name="files">one file or directory or multiple file or directories.</param>
        /// <param name="validExts">all valid extensions.</param>
        /// <param name="pathOnly">only consider path.</param>
        /// <returns>true or false</returns>
        public static bool ValidateFiles(string files, string validExts, bool pathOnly)
        {
            // Any exception from path parsing or file-system access makes the method return false
            // rather than propagate.
            try
            {
                if (string.IsNullOrEmpty(files))
                {
                    return false;
                }

                if (validExts == null)
                {
                    validExts = string.Empty;
                }

                ////need to be set to lower case and cultureinfo comparison will exclude uppercase filename.
                files = files.ToLower(CultureInfo.CurrentCulture);
                string file = string.Empty;
                string directory = string.Empty;
                string[] separatedFiles = files.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in separatedFiles)
                {
                    file = item;
                    // An entry without a directory inherits the directory of the last entry that
                    // had one, so "c:\a\x.dat;y.dat" checks "c:\a\y.dat". If the first entry has
                    // no directory, it is combined with an empty string and stays relative.
                    if (!string.IsNullOrEmpty(Path.GetDirectoryName(file)))
                    {
                        directory = Path.GetDirectoryName(file);
                    }
                    else
                    {
                        file = Path.Combine(directory, file);
                    }

                    if (pathOnly)
                    {
                        ////If path only, should not have file extension.
                        if (!string.IsNullOrEmpty(Path.GetExtension(file)))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        string ext = Path.GetExtension(file).TrimStart('.');
                        ////else if pathOnly is false, should have file extension and it should not be "*"
                        if (!validExts.Contains("*"))
                        {
                            // The extension must equal one entry of the list, such as "dwg;dsx".
                            if (string.IsNullOrEmpty(ext) || Array.IndexOf(validExts.Split(';'), ext) < 0)
                            {
                                return false;
                            }
                        }
                    }

                    // Every entry must exist; the first missing one fails the whole list.
                    if (!FileExisted(file))
                    {
                        return false;
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Validates the file or directory path.
        /// </summary>
        /// <param name="file">one file or directory or multiple file or directories.</param>
        /// <returns>true or false</returns>
        public static bool FileExisted(string file)
        {
            try
            {
                if (string.IsNullOrEmpty(file))
                {
                    return false;
                }

                ////if no extension.
                if (string.IsNullOrEmpty(Path.GetExtension(file)))
                {
                    ////if the file is directory
                    if (Directory.Exists(file))
                    {
                        return true;
                    }
                    else
                    {
                        ////if the file isn't directory, we think the file doesn't exist
                        return false;
                    }
                }
                else
                {
                    string direct = GetDirectory(file);
                    if (!Directory.Exists(direct))
                    {
                        return false;
                    }

                    // A "*.ext" name counts as present once its directory exists, without looking
                    // for matching files.
                    if (Path.GetFileNameWithoutExtension(file).Equals("*"))
                    {
                        return true;
                    }

                    // Path.GetFileName keeps only the text after the last separator, so a ';' list
                    // is only split here when its later parts carry no directory.
                    string[] separateFileName = Path.GetFileName(file).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (separateFileName.Length > 0)
                    {
                        foreach (string item in separateFileName)
                        {
                            // Each name is used as a search pattern, so wildcards such as "a?.dwg"
                            // are honoured.
                            if (Directory.GetFiles(direct, Path.GetFileName(item)).Length == 0)
                            {
                                return false;
                            }
                        }

                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Read file by lines
        /// </summary>
        /// <param name="file">specified file</param>
        /// <returns>the information collection</returns>
        public static Collection<string> ReadFileInfo(string file)
        {
            Collection<string> info = new Collection<string>();

            // Encoding.Default is only a fallback; the 'true' argument lets a byte-order mark
            // override it.
            using (StreamReader reader = new StreamReader(file, Encoding.Default, true))
            {
                while (!reader.EndOfStream)
                {
                    info.Add(reader.ReadLine());
                }
            }

            return info;
        }

        /// <summary>
        /// Create full directory path
        /// </summary>
        /// <param name="path">specified path</param>
        public static void CreatePath(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
        }

        /// <summary>
        /// Squishes the long path
        /// </summary>
        /// <param name="path">source path</param>
        /// <param name="displayLen">display length</param>
        /// <param name="start">length of path name</param>
        /// <param name="end">length of last directory name</param>
        /// <returns>squished path</returns>
        public static string SquishPath(string path, int displayLen, int start, int end)
        {
            // start and end must each be no more than path.Length, or Substring throws. Example: a
            // 70-character path with displayLen 60, start 10 and end 15 gives its first 10
            // characters, "...\...", then its last 15 characters.
            if (path.Length <= displayLen)
            {
                return path;
            }

            string lastDirName = path.Substring(path.Length - end);
            string pathName = path.Substring(0, start);
            return string.Format(CultureInfo.CurrentCulture, "{0}...\\...{1}", pathName, lastDirName);
        }

        /// <summary>
        /// Checks whether the options is valid or not
        /// </summary>
        /// <param name="option">option text</param>
        /// <param name="copyType">copy type.</param>
        /// <returns>true if is valid</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Contains(System.String)", Justification = "CultureInfo is used.")]
        public static bool ValidOption(string option, CopyType copyType)
        {
            if (string.IsNullOrEmpty(option))
            {
                return false;
            }

            string[] separated = option.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            bool found = false;
            // Every item must be one of the three option words, and at least one must be copy or
            // merge; overwrite alone is rejected.
            foreach (string item in separated)
            {
                if (item.Equals(Resources.IDS_OPTION_COPY, StringComparison.CurrentCultureIgnoreCase)
                    || item.Equals(Resources.IDS_OPTION_MERGE, StringComparison.CurrentCultureIgnoreCase))
                {
                    found = true;
                }

                if (!item.Equals(Resources.IDS_OPTION_OVERWRITE, StringComparison.CurrentCultureIgnoreCase)
                    && !item.Equals(Resources.IDS_OPTION_COPY, StringComparison.CurrentCultureIgnoreCase)
                    && !item.Equals(Resources.IDS_OPTION_MERGE, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }

            if (!found)
            {
                return false;
            }

            ////Only a part is available.
            if (copyType == CopyType.FileCopy)
            {
                // This is a substring test on the whole option text, unlike the exact per-item
                // comparisons above.
                if (option.ToLower(CultureInfo.CurrentCulture).Contains(Resources.IDS_OPTION_MERGE.ToLower(CultureInfo.CurrentCulture)))
                {
                    return false;
                }
            }
            else
            {
                if (option.ToLower(CultureInfo.CurrentCulture).Contains(Resources.IDS_OPTION_COPY.ToLower(CultureInfo.CurrentCulture))
                    && option.ToLower(CultureInfo.CurrentCulture).Contains(Resources.IDS_OPTION_MERGE.ToLower(CultureInfo.CurrentCulture)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets directory
        /// </summary>
        /// <param name="filePath">file path</param>
        /// <returns>file path or directory.</returns>
        public static string GetDirectory(string filePath)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    return string.Empty;
                }

                string[] files = filePath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                ////Handling the case: "E:\Folder1\file1.ext;E:\Folder2\file2.ext".
                if (files.Length > 1)
                {
                    filePath = files[0];
                }

                string direct = string.Empty;

                // A path with an extension is treated as a file and reduced to its parent.
                // Anything else is taken as already being a directory.
                if (!string.IsNullOrEmpty(Path.GetExtension(filePath)))
                {
                    direct = Path.GetDirectoryName(filePath);
                    // A bare file name lies in the current directory, not the drive root.
                    if (direct.Length == 0)
                    {
                        direct = ".";
                    }
                }
                else
                {
                    direct = filePath;
                }

                // The result always ends in a backslash unless an exception yields an empty
                // string.
                if (!direct.EndsWith("\\"))
                {
                    direct += "\\";
                }

                return direct;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// validate a string contain special character or not.
        /// </summary>
        /// <param name="path">one path should be validated.</param>
        /// <returns>true if the path is contains illegal character.</returns>
        public static bool HasIllegalCharacter(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // Only characters from Path.GetInvalidPathChars are checked; characters that are
            // invalid just in file names are not.
            if (path.IndexOfAny(Path.GetInvalidPathChars()) < 0)
            {
                return false;
            }

            return true;
        }
    }
}
