/*
 * Checks that WaveFormatRegistrationHelper creates a BHRecorderCtrlClass, seen as the one object
 * released to the ReleaseRecorder, only when the named wave format value is missing from the
 * current user's registry. Each case first sets or deletes that value.
 */
using System;
using Microsoft.Win32;
using TalraLio.Audio.FileConverter.Helper;
using TalraLio.Core;
using TalraLio.Interop2;
using Xunit;

namespace TalraLio.Tests.Audio
{
    // The helper reads a fixed key of the current user's registry, so the test puts back the value
    // it found.
    public class WaveFormatRegistrationTests : IDisposable
    {
        private const string Key = @"Software\Microsoft\Multimedia\Audio\Waveformats";
        private const string Name = "TalraLio Opus High";
        /// <summary>
        /// Read before any test changes it, so Dispose can restore it, or delete it if it was
        /// absent.
        /// </summary>
        private readonly object _saved = Registry.CurrentUser.OpenSubKey(Key)?.GetValue(Name);

        public void Dispose() => SetValue(_saved);

        private static void SetValue(object value)
        {
            using (var key = Registry.CurrentUser.CreateSubKey(Key))
            {
                // DeleteValue with false does not throw when the value is already gone.
                if (value == null) key.DeleteValue(Name, false);
                else key.SetValue(Name, value, RegistryValueKind.Binary);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RecorderControlIsCreatedOnlyWhenFormatsAreMissing(bool registered)
        {
            SetValue(registered ? new byte[] { 0x0D, 0xE0, 1, 0 } : null);
            var marshal = new ReleaseRecorder();

            new WaveFormatRegistrationHelper(marshal, new RegistryAccessor()).RegisterWaveFormatsIfMissing();

            if (registered) Assert.Empty(marshal.Released);
            else Assert.IsType<BHRecorderCtrlClass>(Assert.Single(marshal.Released));
        }
    }
}
