using System;
using NAudio.Wave;

namespace TalraLio.Audio.FileConverter.Wrappers
{
    /// <summary>
    /// A Media Foundation reader seen as a wave provider, disposed by its user.
    /// </summary>
    public interface IMediaFoundationReaderWrapper : IWaveProvider, IDisposable
    {
    }
}
