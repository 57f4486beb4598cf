namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// The four parts follow the major.minor.build.private order of a file version.
    /// </summary>
    public interface IFileVersionInfoWrapper
    {
        #region Properties

        /// <summary>
        /// Gets the file's major version number.
        /// </summary>
        /// <value>A major version number of a file.</value>
        int FileMajorPart { get; }

        /// <summary>
        /// Gets the file's minor version number.
        /// </summary>
        /// <value>A minor version number of a file.</value>
        int FileMinorPart { get; }

        /// <summary>
        /// Gets the build number of a file.        
        /// </summary>
        /// <value>Build number of a file.</value>
        int FileBuildPart { get; }

        /// <summary>
        /// Gets the file's private part number.
        /// </summary>
        /// <value>The file's private part number.</value>
        int FilePrivatePart { get; }

        #endregion Properties
    }
}
