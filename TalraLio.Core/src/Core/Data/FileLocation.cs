/*
 * Pairs a URL with a relative path for one file.
 */
namespace TalraLio.Core.Data
{
    public class FileLocation
    {
        public string Url { get; set; }

        public string RelativePath { get; set; }
    }
}
