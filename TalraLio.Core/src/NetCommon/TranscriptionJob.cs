/*
 * Task and file IDs, a correction flag and an optional server ID.
 */
using System;

namespace TalraLio.NetCommon
{
    public class TranscriptionJob
    {
        public Guid taskGuid;
        public Guid fileGuid;
        public bool isCorrection;
        public Guid? serverGuid;
    }
}
