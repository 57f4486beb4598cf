using System;

namespace TalraLio.Core
{
    /// <summary>
    /// Attribute Class to identify External Workflow WCF Services and 
    /// to expose the associated method names through reflection.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class, Inherited = true)]
    public sealed class ExternalWorkflowServiceClass : System.Attribute
    {
        /// <summary>
        /// The name of the external WCF service the marked class belongs to.
        /// </summary>
        private String _serviceName;

        /// <summary>
        /// Constructor taking a single parameter that
        /// represents the external method class.
        /// </summary>
        /// <param name="serviceName">The name of the external WCF Service</param>
        public ExternalWorkflowServiceClass(string serviceName)
        {
            _serviceName = serviceName;
        }

        //Name String Property
        public String ServiceName
        {
            get
            {
                return _serviceName;
            }
            set
            {
                _serviceName = value;
            }
        }

    }
}
