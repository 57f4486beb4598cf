/*
 * Kinds of auxiliary file; Serializable lets binary serialization carry these values.
 */
using System;

namespace TalraLio.Core
{
    [Serializable]
    public enum AuxiliaryFileType
    {
        Attachment,
        Reference,
        Transcription
    }
}
