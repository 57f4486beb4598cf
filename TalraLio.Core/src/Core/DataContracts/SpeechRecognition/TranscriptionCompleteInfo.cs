/*
 * Carries a finished transcription for one task and author, with the transcription file and its
 * index file as byte arrays.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.DataContracts.SpeechRecognition
{
    [DataContract]
    public class TranscriptionCompleteInfo
    {
        [DataMember]
        public Guid taskGuid;
        [DataMember]
        public Guid authorGuid;
        [DataMember]
        public byte[] transcriptionFileData;
        [DataMember]
        public byte[] transcriptionIdxFileData;

        public TranscriptionCompleteInfo(Guid taskGuid, Guid authorGuid)
        {
            this.taskGuid = taskGuid;
            this.authorGuid = authorGuid;
        }

        /// <summary>
        /// Leaves every field at its default, while the other constructor sets only the two ids, so
        /// in both cases the byte arrays stay null until they are assigned.
        /// </summary>
        public TranscriptionCompleteInfo()
        {
        }
    }
}
