using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Ace.AceMigrationUtil.Dialog;
using Autodesk.Ace.AceMigrationUtil.Properties;

namespace Autodesk.Ace.AceMigrationUtil
{
    /// <summary>
    /// Class to wrap the migration entry's information
    /// </summary>
    public class EntryInfo
    {
        /// <summary>
        /// Migration filter for entry
        /// </summary>
        public bool selected;

        /// <summary>
        /// Gets or sets a value indicating whether recursive or not.
        /// </summary>
        public bool recursive;

        /// <summary>
        /// Gets or sets whether file is processed or not.
        /// </summary>
        public string processType;

        /// <summary>
        /// Gets or sets migration file extensions
        /// </summary>
        public string extensions;

        /// <summary>
        /// Migrate display for processing migration steps
        /// </summary>
        public ArrayList processes;

        /// <summary>
        /// migrate entries
        /// </summary>
        public string name;

        /// <summary>
        /// copy/merge option
        /// </summary>
        public string defaultCopyMergeOption = "IDS_OPTION_COPY";

        /// <summary>
        /// overwrite option
        /// </summary>
        public bool defaultOverwrite = true;

        /// <summary>
        /// Migration entry visibility
        /// </summary>
        public bool visible = true;

        /// <summary>
        /// Gets or sets a value indicating whether Defined In Environment variable or not
        /// </summary>
        public bool defineInWdEnv;

        /// <summary>
        /// Need to backup or not.
        /// </summary>
        public bool backup;

        /// <summary>
        /// Gets or sets the default source path
        /// </summary>
        public string defaultSource;

        /// <summary>
        /// Gets or sets the default destination path
        /// </summary>
        public string defaultDest;

        /// <summary>
        /// Gets or sets a value indicating whether the file exist in default path or not
        /// </summary>
        public bool firstFound;

        /// <summary>
        /// Gets or sets a value indicating whether destination folder is specified or not
        /// </summary>
        public bool createDestFolder;

        /// <summary>
        /// Gets or sets the source registry key name.
        /// </summary>
        public string sourceRegistryKey;

        /// <summary>
        /// Gets or sets the destination registry key name.
        /// </summary>
        public string destinationRegistryKey;
    }

    /// <summary>
    /// Defines Entry collection
    /// </summary>
    public class EntriesInfo
    {
        /// <summary>
        /// Entries of MigrationDialog for DataGridView
        /// </summary>
        public bool selected;

        /// <summary>
        /// Gets or sets the copytype.
        /// </summary>
        public CopyType copyType;

        /// <summary>
        /// entries information
        /// </summary>
        public Dictionary<string, EntryInfo> entryData;

        /// <summary>
        /// Entry name.
        /// </summary>
        public string name;
    }
}
