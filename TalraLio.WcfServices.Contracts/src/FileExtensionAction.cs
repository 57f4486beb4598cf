/*
 * Message contract whose extensions-to-add array travels as a SOAP header, while the
 * extensions-to-remove array forms the message body.
 */
using System;
using System.ServiceModel;

namespace TalraLio.WcfServices
{
    [MessageContract]
    public class FileExtensionAction
    {
        [MessageHeader]
        public String[] _extensionsToAdd;

        [MessageBodyMember]
        public String[] _extensionsToRemove;
    }
}
