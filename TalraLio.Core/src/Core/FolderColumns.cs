using System;
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Core
{
    /// <summary>
    /// Stores column names of folders
    /// </summary>
    public class FolderColumns
    {
        /// <summary>
        /// Column name of guid of a folder
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string FolderGuid = "BH_FolderGuid";
        
        /// <summary>
        /// Column name of name of a folder
        /// </summary>
        public static readonly string FolderName = "BH_Foldername";
        
        /// <summary>
        /// Column name of a flag denoting whether a folder is of type user
        /// </summary>
        public static readonly string FolderIsUser = "BH_FolderIsUser";

        /// <summary>
        /// Column name of count of number of tasks in a folder
        /// </summary>
        public static readonly string Count = "BH_Count";
    }
}
