using System.IO;

namespace TalraLio.Core
{
    /// <summary>
    /// Reads an encoded licence file and decodes it with <see cref="Encryption.DecryptLicenseData"/>.
    /// </summary>
    public class LicenceAccessor : ILicenceAccessor
    {
        public string Read(string licenceFile, out long version)
        {
            // The file is the encoded licence and nothing else, so there is one format version.
            version = 0;
            string clearData;
            new Encryption().DecryptLicenseData(File.ReadAllBytes(licenceFile), out clearData);
            return clearData;
        }
    }
}
