using TalraLio.Core;
using TalraLio.Core.Wrappers;
using TalraLio.Interop2;
using TalraLio.NetCommon;
using Microsoft.Win32;

namespace TalraLio.Audio.FileConverter.Helper
{
    public class WaveFormatRegistrationHelper : IWaveFormatRegistrationHelper
    {
        private readonly IMarshal _marshalHelper;
        private readonly IRegistryAccessor _registryAccessor;

        public WaveFormatRegistrationHelper(IMarshal marshalHelper, IRegistryAccessor registryAccessor)
        {
            _marshalHelper = marshalHelper;
            _registryAccessor = registryAccessor;
        }

        /// <summary>
        /// The registry value "TalraLio Opus High" is used as a marker: if it is missing or empty,
        /// the TalraLio wave formats are taken to be unregistered.
        /// </summary>
        public void RegisterWaveFormatsIfMissing()
        {
            // Check if format membmer exists
            var memberValue = _registryAccessor.ReadBinary(Registry.CurrentUser, "Software\\Microsoft\\Multimedia\\Audio\\Waveformats", "TalraLio Opus High");

            // If it doesn't re-register the BHRecorder
            if (memberValue == null || memberValue.Length == 0)
            {
                CalriNor.ForceWarning("TalraLio Audio formats not registered. Registering...");

                // Creating the recorder control and releasing it straight away is what triggers
                // the registration. The object itself is not used.
                var recorderControl = new BHRecorderCtrlClass();
                _marshalHelper.ReleaseComObject(recorderControl);
                recorderControl = null;
            }
        }
    }
}
