/*
 * Presents a work type contract from the host as the add-in's work type view. Every property reads
 * and writes straight through to the wrapped contract, so values the add-in sets go to the
 * contract object at once, and nothing is cached here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Task;
using TalraLio.Client.AddIns.Profiling.Contract.Task;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class WorkTypeContractToViewAdapter : IWorkType
    {
        /// <summary>
        /// Every setter below writes to this contract object directly.
        /// </summary>
        private readonly IWorkTypeContract _workType;

        public WorkTypeContractToViewAdapter(IWorkTypeContract workType)
        {
            _workType = workType;
        }

        public Guid Id
        {
            get { return _workType.Id; }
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

        /// <summary>
        /// Nullable like the contract property, so an unset priority passes through as null in both
        /// directions.
        /// </summary>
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
