namespace Autodesk.Ace.AceMigrationUtil.Dialog
{
    /// <summary>
    /// How an entry is migrated.
    /// </summary>
    public enum CopyType
    {
        /// <summary>
        /// Files are copied.
        /// </summary>
        FileCopy,

        /// <summary>
        /// Databases are merged by the merge program.
        /// </summary>
        DBMerge
    }
}
