/*
 * Data contract for a workflow step option type: its Guid, name, colour as an int, instance limit,
 * minimum instances and client visibility flag.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.WCF.DataTypes.Workflow
{
    [DataContract]
    public class WorkflowStepOptionType
    {
        [DataMember]
        public Guid OptionType;
        [DataMember]
        public string Name;
        [DataMember]
        public int Colour;
        [DataMember]
        public int InstanceLimit;
        [DataMember]
        public int MinimumInstances;
        [DataMember]
        public bool HiddenInClient;
    }
}
