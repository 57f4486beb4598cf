/*
 * Disposable contract that ties BHF work together. It exposes the WAV-to-BHF converter, the BHF
 * file helper and the stream provider, extracts WAV audio from BHF files, and converts files to
 * BHF.
 */
namespace TalraLio.Audio.FileConverter
{
    using System;

    using TalraLio.Audio.FileConverter.Bhf;
    using TalraLio.Audio.FileConverter.Structures;
    using TalraLio.Audio.FileConverter.Wav;
    using TalraLio.Core;
    using TalraLio.NetCommon;

    public interface IConversionManager : IDisposable
    {
        IWavToBhfConverter WavToBhfConverter { get; }
        IBhfFileHelper BhfFileHelper { get; }
        IBhfStreamProvider BhfStreamProvider { get; }

        /// <summary>
        /// The first overload takes a site id and encryption mode, which default to null and 0. The
        /// second handles passwords, optionally checking one and optionally throwing when the file
        /// is password protected.
        /// </summary>
        void ExtractWavFromBhfFile(string bhfFileName, string destWavFile, TalraLioWaveFormat waveformatex, byte[] siteId = null, EncryptionMode encryptionMode = 0);
        void ExtractWavFromBhfFile(string bhfFileName, string destWavFile, bool throwExceptionIfPassworded, TalraLioWaveFormat targetWaveformatex, string password = null, bool checkPassword = true);

        /// <summary>
        /// Each overload returns a ConversionResult and passes back the BHF file name and dictation
        /// length as out values; the source file is kept unless deleteAfterConversion is true.
        /// </summary>
        ConversionResult ConvertFileToBhf(string fileName, out string bhfFileName, out int dictationLength, TalraLioWaveFormat targetWaveformatex, string password, bool deleteAfterConversion = false);
        ConversionResult ConvertFileToBhf(string fileName, out string bhfFileName, out int dictationLength, TalraLioWaveFormat targetWaveformatex, bool deleteAfterConversion = false);
    }
}
