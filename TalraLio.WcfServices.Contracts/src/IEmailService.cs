/*
 * Declares the WCF contract for an email queue: reading unsent emails and attachment bytes,
 * creating email and draft requests from a template with arguments, adding attachments, updating
 * an email's body, address, subject, status and attempt count, deleting emails, and queueing a
 * templated email for sending. Each operation allows a client transaction to flow in.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.NetCommon;
using TalraLio.Core;
using TalraLio.Core.DataContracts.Email;

namespace TalraLio.WcfServices
{
    [ServiceContract]
    public interface IEmailService
    {
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<EmailInfo> GetUnsentEmails();

        /// <summary>
        /// The attachment comes back as one byte array, so its whole size must fit in the reply
        /// message.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        Byte[] GetAttachmentData(Guid attachmentGuid);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        Guid GenerateEmailRequest(string emailAddress, Guid templateGuid, string[] arguments);

        // The subject argument is new, which requires a new signature (otherwise, WCF overloads the method name with a number)
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        Guid GenerateDraftEmailRequest(string emailAddress, Guid templateGuid, string[] arguments, string[] subjectArguments = null);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void AddAttachment(EmailAttachmentMessage attachmentMessage);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateEmail(Guid emailGuid, string body, string address, string subject, EmailStatus status, int attempts);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void DeleteEmail(Guid emailGuid);

        /// <summary>
        /// Takes its arguments as enumerables and its locale as a string, unlike the guid-returning
        /// request methods, and returns nothing.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void QueueEmailForSend(string emailAddress, Guid templateGuid, IEnumerable<string> arguments, IEnumerable<string> subjectArguments, string locale);
    }
}
