using System;
using System.IO;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Mirrors System.IO.FileSystemWatcher, so watching can be faked; events only arrive after
    /// EnableRaisingEvents is set to true.
    /// </summary>
    public interface IFileSystemWatcher
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether subdirectories within the specified path should be monitored.
        /// </summary> 
        bool IncludeSubdirectories { get; set; }

        /// <summary>Gets or sets a value indicating whether the component is enabled.</summary>
        /// <returns>true if the component is enabled; otherwise, false. The default is false.If you are using the component on a designer in Visual Studio 2005, the default is true.</returns>
        bool EnableRaisingEvents { get; set; }

        /// <summary>
        /// Gets or sets the filter string used to determine what files are monitored in a directory.
        /// </summary> 
        String Filter { get; set; }

        /// <summary>Gets or sets the type of changes to watch for.</summary>
        /// <returns>
        /// <see langword="NotifyFilters" /> values, which can be combined with a bitwise OR operation, that determines which events should cause the callback function to return. The default is the bit-wise OR combination of <see langword="LastWrite" />, <see langword="FileName" />, and <see langword="DirectoryName" />.
        /// </returns>
        System.IO.NotifyFilters NotifyFilter { get; set; }

        /// <summary>
        /// Gets or sets the path of the directory to watch.
        /// </summary>
        String Path { get; set; }

        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs when a file or directory in the specified <see cref="P:System.IO.FileSystemWatcher.Path" /> is created.
        /// </summary>
        event FileSystemEventHandler Created;

        /// <summary>
        /// Occurs when a file or directory in the specified <see cref="P:System.IO.FileSystemWatcher.Path" /> is changed.
        /// </summary>
        event FileSystemEventHandler Changed;

        /// <summary>
        /// Occurs when the instance of <see cref="T:System.IO.FileSystemWatcher" /> is unable to continue monitoring changes or when the internal buffer overflows.
        /// </summary>
        event ErrorEventHandler Error;

        #endregion Events

        #region Methods

        /// <summary>
        /// Releases all resources used by this <see cref="T:System.IO.FileSystemWatcher" />.
        /// </summary>
        void Dispose();

        #endregion Methods

    }
}
