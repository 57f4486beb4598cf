/*
 * Shared service definitions: static lists that sort BhErrorCode values into categories, and
 * exception types that carry an error code or an authentication result. A message contract for
 * sending a file is also defined here.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TalraLio.Core
{
    /// <summary>
    /// Groups of error codes by category.
    /// </summary>
    public static class BHErrorCodeCategories
    {
        /// <summary>
        /// The lists do not exclude one another: InternalServerError sits in both Unknown and
        /// License. A code can therefore match more than one category.
        /// </summary>
        public static readonly System.Collections.Generic.List<BhErrorCode> Unknown = new System.Collections.Generic.List<BhErrorCode>
                  { BhErrorCode.InternalClientError, 
                    BhErrorCode.InternalFacadeError, 
                    BhErrorCode.InternalServerError
                   };

        public static readonly System.Collections.Generic.List<BhErrorCode> Authentication = new System.Collections.Generic.List<BhErrorCode>
            {
                    BhErrorCode.AuthenticationAccountLocked, 
                    BhErrorCode.AuthenticationInvalidGroupMembership, 
                    BhErrorCode.AuthenticationRejected, 
                    BhErrorCode.AuthenticationAccountSuspended, 
                    BhErrorCode.AuthenticationAccountCancelled
            };

        public static readonly System.Collections.Generic.List<BhErrorCode> Communication = new System.Collections.Generic.List<BhErrorCode>
                  { BhErrorCode.CommunicationError
                   };

        public static readonly System.Collections.Generic.List<BhErrorCode> License = new System.Collections.Generic.List<BhErrorCode>
                  { BhErrorCode.LicenseNotFound, 
                    BhErrorCode.LicenseExpired, 
                    BhErrorCode.ServerNotLicensed,
                    BhErrorCode.MaxLicensedServersExceeded, 
                    BhErrorCode.InternalServerError,
                    BhErrorCode.InsufficientLicenses
                   };

        public static readonly System.Collections.Generic.List<BhErrorCode> Database = new System.Collections.Generic.List<BhErrorCode>
                  { BhErrorCode.UserDoesNotExist, 
                    BhErrorCode.DepartmentDoesNotExist, 
                    BhErrorCode.UserLogonNameNotUnique, 
                    BhErrorCode.UserDisplayNameNotUnique, 
                    BhErrorCode.DepartmentNameNotUnique,
                    BhErrorCode.NoWorkAdminsRemaining
                   };

        public static readonly System.Collections.Generic.List<BhErrorCode> Provisioning = new System.Collections.Generic.List<BhErrorCode>
                  { BhErrorCode.InvalidPasswordChangeRequest,
                    BhErrorCode.ExpiredPasswordChangeRequest
                  };
    }

    /// <summary>
    /// Class that indicates whether there was a service failure.
    /// </summary>
    public class ErrorCodeException : Exception
    {
        /// <summary>
        /// The error code that caused the exception
        /// </summary>
        public BhErrorCode ErrorCode { get; private set; }

        /// <summary>
        /// the event id of the exception.. 
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Leaves the message at the Exception default and EventId at 0. Only the three-argument
        /// constructor sets EventId, though it can also be assigned later.
        /// </summary>
        public ErrorCodeException(BhErrorCode errorCode)
        {
            ErrorCode = errorCode;
        }

        public ErrorCodeException(BhErrorCode errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public ErrorCodeException(BhErrorCode errorCode, string message, int eventId)
            : base(message)
        {
            ErrorCode = errorCode;
            EventId = eventId;
        }
    }


    /// <summary>
    /// Class that indicates whether there was a failure in a call to Authenticate.
    /// </summary>
    /// 
    [Serializable, KnownType(typeof(AuthenticateResult))]
    public class AuthenticateException : Exception
    {
        public AuthenticateResult Result { get; private set; }

        /// <summary>
        /// Uses the base Exception message, so the reason for the failure travels only in Result.
        /// </summary>
        public AuthenticateException(AuthenticateResult result)
        {
            Result = result;
        }

        /// <summary>
        /// Deserialization constructor that restores Result from the "Result" entry written by
        /// GetObjectData. The entry is read as Int32 and cast back to the enum, so the entry name
        /// must match in both methods.
        /// </summary>
        protected AuthenticateException(System.Runtime.Serialization.SerializationInfo info,
                                        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            Result = (AuthenticateResult) info.GetInt32("Result");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
                                           System.Runtime.Serialization.StreamingContext context)
        {
            // The base call is still needed so that the message and stack trace travel with the
            // exception.
            info.AddValue("Result", Result);
            base.GetObjectData(info, context);
        }
    }

    /// <summary>
    /// As a WCF message contract, Filename travels as a message header and FileData as the message
    /// body.
    /// </summary>
    [MessageContract]
    public class FileMessage
    {
        [MessageHeader]
        public string Filename;

        [MessageBodyMember]
        public byte[] FileData;
    }
}
