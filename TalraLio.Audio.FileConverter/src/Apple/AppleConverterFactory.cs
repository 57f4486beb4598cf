/*
 * Maps a file name's extension to a new converter on each call. The comparison ignores case and
 * uses the invariant culture. .aiff, .aif and .aifc give AIFFConverter, .caf gives CAFConverter,
 * and any other extension gives null.
 */
namespace TalraLio.Audio.FileConverter.Apple
{
    using TalraLio.Audio.Conversion.Apple;
    using System;
    using System.IO;

    public class AppleConverterFactory : IAppleConverterFactory
    {
        private static readonly string[] AiffExtensions = { ".aiff", ".aif", ".aifc" };
        private static readonly string[] CafExtensions = { ".caf" };

        #region IAppleConverterFactory Members

        public IFileConverter CreateConverter(string fileName)
        {
            // Example: "Memo.AIF" yields ".AIF", which matches ".aif", so an AIFFConverter is
            // returned; "Memo.wav" matches neither list and falls through to null.
            if (Array.Exists(AiffExtensions, x => string.Compare(x, Path.GetExtension(fileName), StringComparison.InvariantCultureIgnoreCase) == 0))
                return new TalraLio.Audio.Conversion.Apple.AIFF.AIFFConverter();
            else if (Array.Exists(CafExtensions, x => string.Compare(x, Path.GetExtension(fileName), StringComparison.InvariantCultureIgnoreCase) == 0))
                return new TalraLio.Audio.Conversion.Apple.CAF.CAFConverter();

            return null;
        }

        #endregion
    }
}
