namespace TalraLio.Core
{
    public interface ILicenceAccessor
    {
        /// <summary>
        /// Reads the licence file and returns the licence XML it holds.
        /// </summary>
        string Read(string licenceFile, out long version);
    }
}
