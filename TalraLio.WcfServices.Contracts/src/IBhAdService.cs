/*
 * Declares the WCF operations for directory synchronisation. They cover the sync schedule and
 * on-demand runs, reading users and submitting user or AD group actions as jobs, inspecting and
 * clearing jobs and their actions, confirming pending deletions, timestamps of past syncs, and AD
 * group mappings.
 */
using System;
using System.Collections.Generic;
using TalraLio.Core;
using System.ServiceModel;
using TalraLio.Core.ActiveDirectory;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// SessionMode.Required means the binding must support sessions; a binding without session
    /// support fails when the service is opened.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhAdService
    {
        [OperationContract]
        bool IsTimeToSynchronise();

        [OperationContract]
        void RunSynchronisationNow();

        [OperationContract]
        void SetSynchronisationSchedule(AdSchedule schedule);

        [OperationContract]
        AdSchedule GetSynchronisationSchedule();

        [OperationContract]
        IList<TalraLioUser> GetTalraLioUsers();

        /// <summary>
        /// The nullable jobId lets a caller omit a job guid altogether; the operation returns a
        /// Guid in either case.
        /// </summary>
        [OperationContract]
        Guid SubmitUserActions(IList<UserAction> userActions, Guid? jobId);

        [OperationContract]
        IList<AdJobData> GetJobs();

        [OperationContract]
        IList<AdActionData> GetActions(Guid jobGuid);

        [OperationContract]
        void ClearJobs(IList<Guid> jobs);

        [OperationContract]
        IList<PendingDeletion> GetDeletionsAwaitingConfirmation();

        [OperationContract]
        void ConfirmDeletion(IList<Guid> userGuids);

        [OperationContract]
        DateTime GetDateTimeOfLastSync();

        [OperationContract]
        DateTime GetDateTimeOfLastScheduledSync();

        [OperationContract]
        void ReportException(string errorMessage);

        [OperationContract]
        void AddSystemAdmin(string userName, int locale);

        /// <summary>
        /// Shares the same shape as SubmitUserActions, taking a list of actions and an optional job
        /// guid and returning a Guid.
        /// </summary>
        [OperationContract]
        Guid SubmitAdGroupActions(IList<ADGroupAction> adGroupActions, Guid? jobId);

        /// <summary>
        /// Declares FaultException as a possible fault, and with TransactionFlow Allowed, a client
        /// transaction flows into this call when the binding supports transaction flow; otherwise
        /// the call runs without it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateAdGroup(ADGroup group);

        [OperationContract]
        IList<ADGroup> GetAdGroups();

        [OperationContract]
        IList<ADGroup> GetAdGroupsByMappedId(Guid mappedId);

        [OperationContract]
        IList<ADGroup> GetUnmappedAdGroups();

        [OperationContract]
        void RemoveAdGroupMapping(Guid groupId);
    }
}
