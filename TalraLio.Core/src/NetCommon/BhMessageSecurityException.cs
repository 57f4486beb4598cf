/*
 * Wraps a WCF MessageSecurityException and reports the wrapped exception's message, falling back
 * to its own message when no inner exception exists.
 */
using System;
using System.ServiceModel.Security;

namespace TalraLio.NetCommon
{
    public class BhMessageSecurityException : Exception
    {
        public BhMessageSecurityException(MessageSecurityException ex): base(ex.Message, ex)
        { }

        public override string Message
        {
            get
            {
                if (InnerException != null)
                {
                    return InnerException.Message;
                }

                return base.Message;
            }
        }
    }
}
