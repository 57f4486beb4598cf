namespace TalraLio.SpeechRecognition
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Encapsulates the speech recognition engine, which executes transcription and adaptation 
    /// tasks.
    /// </summary>
    [Obsolete("Speech recognition code now in Transcription Processor instead")]
	public interface ISpeechEngine
    {
        /// <summary>
        /// Writes the resulting document path to the out parameter.
        /// </summary>
        void TranscribeDictation(Guid authorGuid, string wavFilePath, out string docFilePath);
    }
}
