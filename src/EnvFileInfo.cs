using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;

namespace Autodesk.Ace.AceMigrationUtil
{
    /// <summary>
    /// Environment class
    /// </summary>
    public sealed class EnvFileInfo
    {
        /// <summary>
        /// WD_CAT information.
        /// </summary>
        private string m_wdCat = string.Empty;

        /// <summary>
        /// WD_SLB information.
        /// </summary>
        private string m_wdSlb = string.Empty;

        /// <summary>
        /// WD_USERCKTDIR information.
        /// </summary>
        private string m_wdUsercktdir = string.Empty;

        /// <summary>
        /// The Customized ACE Environment file path
        /// </summary>
        private string m_wdEnvFile = string.Empty;

        /// <summary>
        /// Initializes a new instance of the specified class.
        /// </summary>
        /// <param name="srcFile">Source ACE Environment file</param>
        /// <param name="srcFileName">Source Env File Name</param>
        public EnvFileInfo(Collection<string> srcFile, string srcFileName)
        {
            m_wdEnvFile = srcFileName;
            // The path fields must already hold their defaults, because ExtractPaths only
            // overwrites keys that appear in the file.
            ExtractPaths(srcFile);
        }

        /// <summary>
        /// Gets or sets WD_CAT path
        /// </summary>
        public string CatalogPath
        {
            get { return m_wdCat; }
            set { m_wdCat = value; }
        }

        /// <summary>
        /// Gets or sets WD_SLB path
        /// </summary>
        public string WdSlb
        {
            get { return m_wdSlb; }
            set { m_wdSlb = value; }
        }

        /// <summary>
        /// Gets or sets WD_USERCKTDIR path
        /// </summary>
        public string WdUsercktdir
        {
            get { return m_wdUsercktdir; }
            set { m_wdUsercktdir = value; }
        }

        /// <summary>
        /// Gets or sets WdEnvFile path
        /// </summary>
        public string WdEnvFile
        {
            get { return m_wdEnvFile; }
            set { m_wdEnvFile = value; }
        }

        /// <summary>
        /// Method to extract the WD Paths
        /// </summary>
        /// <param name="srcFile">The source file contents</param>
        private void ExtractPaths(Collection<string> srcFile)
        {
            for (int i = 0; i < srcFile.Count; i++)
            {
                string curLine = srcFile[i];
                // These are comment lines: "* ", "**", a lone "*", and blank lines.
                if (curLine.StartsWith("* ", StringComparison.CurrentCultureIgnoreCase) || curLine.StartsWith("**", StringComparison.CurrentCultureIgnoreCase) || curLine.Equals("*", StringComparison.CurrentCulture) || curLine.Length == 0)
                {
                    continue;
                }

                string[] entities = curLine.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // A line with no value after the comma is skipped. If a key repeats, its last
                // occurrence wins.
                if (entities.Length < 2)
                {
                    continue;
                }

                switch (entities[0])
                {
                    case "WD_CAT":
                        SetFilePath(entities[1], ref m_wdCat);
                        break;
                    case "WD_USERCKTDIR":
                        SetFilePath(entities[1], ref m_wdUsercktdir);
                        break;
                    case "WD_SLB":
                        SetFilePath(entities[1], ref m_wdSlb);
                        break;
                }
            }
        }

        /// <summary>
        /// This method would get the file path by passing a specified line
        /// </summary>
        /// <param name="path">a specified line</param>
        /// <param name="result">file path of the line</param>
        private void SetFilePath(string path, ref string result)
        {
            // The field is cleared first, so a rejected value leaves it empty rather than holding
            // an earlier value.
            result = string.Empty;
            GetEnvValue(path, ref result);
        }

        /// <summary>
        /// Get environment variable.
        /// </summary>
        /// <param name="path">the relative path</param>
        /// <param name="envPath">environment path.</param>
        /// <returns>if getting path success, return true, otherwise return false.</returns>
        private bool GetEnvValue(string path, ref string envPath)
        {
            path = path.Replace("/", "\\");
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            string resultPath = string.Empty;

            // Each %NAME% token, including its percent signs, is looked up in
            // SelectedProductPaths, and the results are joined in order.
            int firstWordStartIdx = path.IndexOf("%");
            int firstWordEndIdx = -1;
            if (firstWordStartIdx > -1)
            {
                string curString = path;
                while (firstWordStartIdx > -1)
                {
                    firstWordStartIdx = curString.IndexOf("%");
                    if (firstWordStartIdx == -1 || ((firstWordStartIdx + 1) >= curString.Length))
                    {
                        break;
                    }

                    curString = curString.Substring(firstWordStartIdx + 1);

                    firstWordEndIdx = curString.IndexOf("%");
                    if (firstWordEndIdx == -1)
                    {
                        break;
                    }

                    string firstWord = "%" + curString.Substring(0, firstWordEndIdx + 1);
                    // When no product paths are selected, tokens contribute nothing, and only the
                    // tail after the last token is kept.
                    if (MigrationSettings.Instance.SelectedProductPaths.Count > 0)
                    {
                        string firstWordPath = MigrationSettings.Instance.SelectedProductPaths[firstWord];
                        resultPath = Path.Combine(resultPath, firstWordPath).ToLower(CultureInfo.CurrentCulture);
                    }

                    firstWordStartIdx = firstWordEndIdx;
                    if ((firstWordStartIdx + 1) >= curString.Length)
                    {
                        break;
                    }

                    curString = curString.Substring(firstWordStartIdx + 1);
                }

                int lastWordStartIdx = path.LastIndexOf("%");
                // Skipping two characters past the last '%' assumes a separator follows it. For
                // example, "%A%\lib" keeps "lib" and combines it with A's mapped path,
                // lower-cased. With nothing after the token, the mapped path is the result.
                if (lastWordStartIdx + 2 < path.Length)
                {
                    string secondWord = path.Substring(lastWordStartIdx + 2);
                    path = Path.Combine(resultPath, secondWord).ToLower(CultureInfo.CurrentCulture);
                }
                else if (resultPath.Length > 0)
                {
                    path = resultPath;
                }
            }

            envPath = path;
            // Callers get a directory path that always ends in a backslash.
            if (!envPath.EndsWith("\\"))
            {
                envPath = envPath + "\\";
            }

            return true;
        }
    }
}
