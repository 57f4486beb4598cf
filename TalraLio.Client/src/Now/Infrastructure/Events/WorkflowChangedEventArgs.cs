/*
 * Payload for WorkflowChangedEvent, carrying the id of the chosen workflow.
 */
using System;

namespace TalraLio.Now.Infrastructure.Events
{
    public class WorkflowChangedEventArgs
    {
        public Guid WorkflowId { get; set; }
    }
}
