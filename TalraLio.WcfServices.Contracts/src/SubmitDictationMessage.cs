/*
 * Submission message: DictationDetails travels as a header, and the audio bytes form the body.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    [MessageContract]
    public class SubmitDictationMessage
    {
        [MessageHeader]
        public DictationDetails _details;

        [MessageBodyMember]
        public Byte[] _fileData;
    }
}
