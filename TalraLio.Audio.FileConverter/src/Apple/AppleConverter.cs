/*
 * Decides by file extension which converter handles an Apple audio file. CanConvertFile and
 * ConvertFile both ask the factory for a converter for the given name and delegate the call to it.
 * Both return false when the factory returns null. The only state is the factory, which is set
 * once at construction.
 */
namespace TalraLio.Audio.FileConverter.Apple
{
    using TalraLio.Audio.Conversion.Apple;

    public class AppleConverter : IAppleConverter
    {
        public virtual bool CanConvertFile(string filename)
        {
            IFileConverter converter = _converterFactory.CreateConverter(filename);

            if (converter != null)
                return converter.CanConvertFile(filename);

            return false;
        }

        public virtual bool ConvertFile(string inputFileName, string PCMFileName)
        {
            IFileConverter converter = _converterFactory.CreateConverter(inputFileName);

            if (converter != null)
                return converter.ConvertFile(inputFileName, PCMFileName);

            return false;
        }

        private readonly IAppleConverterFactory _converterFactory;

        /// <summary>
        /// With no arguments, AppleConverterFactory picks the converter, so the set of supported
        /// extensions comes from that class.
        /// </summary>
        public AppleConverter()
            : this(new AppleConverterFactory())
        {
        }

        public AppleConverter(IAppleConverterFactory converterFactory)
        {
            _converterFactory = converterFactory;
        }
    }
}
