namespace TalraLio.Audio.FileConverter.Structures
{
    /// <summary>
    /// A wave format as a BHF header holds it: a 50-byte block, the WAVEFORMATEX fields and up to
    /// 32 extra bytes. The product's own Opus format is tag 57357 with 10 extra bytes.
    /// </summary>
    public class TalraLioWaveFormat : WaveFormatEx
    {
        public TalraLioWaveFormat()
        {
        }
    }
}
