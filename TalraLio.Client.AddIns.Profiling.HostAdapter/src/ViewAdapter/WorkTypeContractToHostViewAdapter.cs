/*
 * Turns a work type contract received from the add-in side back into the host's work type view.
 * Every property both reads and writes through the contract, so nothing is held locally. A value
 * set on this adapter goes straight to the contract object, and nullable ids stay nullable end to
 * end.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Task;
using TalraLio.Client.AddIns.Profiling.HostView.Task;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class WorkTypeContractToHostViewAdapter : IWorkType
    {
        private readonly IWorkTypeContract _workType;

        /// <summary>
        /// The contract is not checked; a null one fails on the first property access.
        /// </summary>
        public WorkTypeContractToHostViewAdapter(IWorkTypeContract workType)
        {
            _workType = workType;
        }

        public Guid Id
        {
            get { return _workType.Id; }
            // Setters forward immediately. Each assignment is a separate call on the contract, so
            // setting several properties means several calls through the pipeline.
            set { _workType.Id = value; }
        }

        public string Name
        {
            get { return _workType.Name; }
            set { _workType.Name = value; }
        }

        public bool Disabled
        {
            get { return _workType.Disabled; }
            set { _workType.Disabled = value; }
        }

        public Guid? PriorityId
        {
            get { return _workType.PriorityId; }
            set { _workType.PriorityId = value; }
        }

        public Guid? WorkflowId
        {
            get { return _workType.WorkflowId; }
            set { _workType.WorkflowId = value; }
        }

        public int Usage
        {
            get { return _workType.Usage; }
            set { _workType.Usage = value; }
        }

        public Guid? FormId
        {
            get { return _workType.FormId; }
            set { _workType.FormId = value; }
        }

        public bool DeadlineManagement
        {
            get { return _workType.DeadlineManagement; }
            set { _workType.DeadlineManagement = value; }
        }

        public string Filename
        {
            get { return _workType.Filename; }
            set { _workType.Filename = value; }
        }
    }
}
