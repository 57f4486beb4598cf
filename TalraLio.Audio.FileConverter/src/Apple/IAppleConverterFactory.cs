/*
 * Contract for choosing a converter from a file name; AppleConverterFactory returns null when no
 * converter applies.
 */
namespace TalraLio.Audio.FileConverter.Apple
{
    using TalraLio.Audio.Conversion.Apple;

    public interface IAppleConverterFactory
    {
        IFileConverter CreateConverter(string fileName);
    }
}
