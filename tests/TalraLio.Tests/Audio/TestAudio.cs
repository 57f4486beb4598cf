using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;
using TalraLio.Core.Wrappers;

namespace TalraLio.Tests.Audio
{
    internal static class TestAudio
    {
        /// <summary>
        /// Writes one second of 16-bit mono audio at the given rate and returns its sample bytes.
        /// </summary>
        public static byte[] WriteWav(string path, int sampleRate)
        {
            var audio = new byte[sampleRate * 2];
            for (var i = 0; i < sampleRate; i++)
            {
                BitConverter.GetBytes((short)(Math.Sin(i * 2 * Math.PI * 440 / sampleRate) * 8000)).CopyTo(audio, i * 2);
            }

            using (var writer = new WaveFileWriter(path, new WaveFormat(sampleRate, 16, 1)))
            {
                writer.Write(audio, 0, audio.Length);
            }

            return audio;
        }

        public static string NewDirectory()
        {
            var dir = Path.Combine(Path.GetTempPath(), "audio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>
    /// Records the objects released: Mono's Marshal releases only its own COM wrappers.
    /// </summary>
    internal class ReleaseRecorder : IMarshal
    {
        public readonly List<object> Released = new List<object>();

        public int ReleaseComObject(object o)
        {
            Released.Add(o);
            return 0;
        }

        public int FinalReleaseComObject(object o) => ReleaseComObject(o);

        public object GetObjectForIUnknown(IntPtr pUnk) => throw new NotSupportedException();
    }
}
