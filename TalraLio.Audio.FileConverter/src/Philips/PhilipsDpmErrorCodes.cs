namespace TalraLio.Audio.FileConverter.Philips
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Values are the signed 32-bit HRESULTs that the recorder control returns.
    /// </summary>
    [ComVisible(true)]
    public enum PhilipsDpmErrorCodes
    {
        /// <summary>
        /// The first five reuse standard Windows HRESULT values; the others are control-specific
        /// codes in one contiguous range.
        /// </summary>
        dpmCtrlPOINTER = -2147467261,                  // Memory manager could not create a memory handle for memory allocation.Try again after releasing used memory.
        dpmCtrlNOTIMPL = -2147467263,                  // Check whether the device and firmware support the requested operation. Start DSS Player 3 to verify the camera is properly connected and recognized.
        dpmCtrlINVALIDARG = -2147024809,               // Check whether the device and firmware support the requested operation.Start DSS Player 3 to verify the camera is properly connected and recognized.
        dpmCtrlFAIL = -2147467259,                     // An unhandled error occurred
        dpmCtrlOUTOFMEMORY = -2147024882,              // Out of memory. Wait until the playback has finished or close the wave in progress playback.
        dpmCtrlNotInitialized = -2147218945,           // The system or one of its commands has not been initialized.
        dpmCtrlNoDeviceConnected = -2147218943,       // No device is connected.
        dpmCtrlUsb = -2147218942,                      // An error occurred with the USB communication
        dpmCtrlPathNotFound = -2147218941,             // The specified device is not connected
        /// <summary>
        /// This value sits just below NotInitialized, so the list is not ordered by value.
        /// </summary>
        dpmCtrlNotSupported = -2147218946,             // The selected device does not support the requested operation
        dpmCtrlNoInstructionFile = -2147218940,        // No instruction file could be found at the device (StarterPack Manager)
        dpmCtrlFileNotFound = -2147218939,             // The requested file was not found.
        dpmCtrlFileExists = -2147218938,               // A file with the specified name already exists.
        dpmCtrlInvalidWaveFormat = -2147218937,        // The selected wave format is not supported for this operation.
        dpmCtrlInvalidFile = -2147218936,              // The file is not a valid STARterPack file.
        dpmCtrlFileReadOnly = -2147218935,             // Cannot change attributes of read-only files.
        dpmCtrlReadDeviceConfiguration = -2147218934,  // Cannot read the device configuration file.
        dpmCtrlWriteDeviceConfiguration = -2147218933, // Cannot write the device configuration file. This error occurs when a storage medium is full.
        dpmCtrlOutOfDiskSpace = -2147218932,           // No more space is available on the selected storage medium.
        dpmCtrlAudioFormatNotSupported = -2147218931,  // The recorder or audio format is not compatible with sound buffers. Only PCM is supported.
        dpmCtrlOperationCancelled = -2147218930,       // The requested operation was manually cancelled.
        dpmCtrlNoDrive = -2147218929,                  // No drive letter was provided.
        dpmCtrlDiskWriteProtected = -2147218928,       // The selected device or storage medium is write protected.
        dpmCtrlAccessDenied = -2147218927,             // Insufficient access to storage medium.
        dpmCtrlInvalidCharacter = -2147218926,         // The file or directory name contains an invalid character.
        dpmCtrlDeviceNotReady = -2147218925,           // The selected device/storage medium is not ready. Connect the device and inserted the inserts medium and retry.
    }
}
