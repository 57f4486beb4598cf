using System.Security.AccessControl;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// One access rule on a file: who it applies to, which rights, and whether they are allowed or
    /// denied.
    /// </summary>
    public class FileAccessRule
    {
        public string IdentityName { get; set; }

        public FileSystemRights Rights { get; set; }

        public AccessControlType AccessControlType { get; set; }
    }
}
