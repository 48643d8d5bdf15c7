namespace Alrinia.Client.Modules.Utils.Common.Logic.Directories
{
    /// <summary>
    /// Type of an object (directory or file) inside a directory.
    /// </summary>
    public enum DirectoryObjectInfoType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// File type
        /// </summary>
        File,

        /// <summary>
        /// Directory type.
        /// </summary>
        Directory,
    }
}
