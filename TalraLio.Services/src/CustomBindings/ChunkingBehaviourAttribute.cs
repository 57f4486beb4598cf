/*
 * Records on an operation method the direction, upload or download, in which its stream is
 * chunked. Every IOperationBehavior method here is empty, so attaching the attribute changes
 * neither the operation, its binding parameters, the client nor the dispatcher; its only effect is
 * the stored direction.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace TalraLio.Services.CustomBindings
{
    /// <summary>
    /// Marks an operation whose stream is sent in chunks, recording the direction for the chunking
    /// binding.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ChunkingBehaviourAttribute : Attribute, IOperationBehavior
    {
        public ChunkingBehaviourAttribute(ChunkingDirection direction)
        {
            ChunkingDirection = direction;
        }

        /// <summary>
        /// Has a public setter, so the value can change after construction.
        /// </summary>
        public ChunkingDirection ChunkingDirection { get; set; }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
        }

        public void Validate(OperationDescription operationDescription)
        {
        }
    }
}
