using System;
using System.ServiceModel;
using System.Collections.Generic;
using TalraLio.Core;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// This interface encapsulates all of the functionality associated with interacting with TalraLio common utility methods.
    /// </summary>
    [ServiceContract]
    public interface IUtilitiesService
    {
        #region GetNextNumber
        /// <summary>
        /// Returns the next number for the given key, so each key keeps its own sequence.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        int GetNextIdentifier(string key);
        
        #endregion

        #region GetAudioSettings
        /// <summary>
        /// Maps integer keys to setting text; the meaning of each key is defined by the service.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        Dictionary<int,string> GetEnvironmentAudioSettings();
        #endregion

        #region GetServiceAttribute

        /// <summary>
        /// Gets a service attribute from Service_Attributes table.
        /// </summary>
        /// <param name="serviceAttributeName">The service attribute name.</param>
        /// <returns>Service attribute value as a string.</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException<BhErrorCode>))]        
        String GetServiceAttribute(string serviceAttributeName);

        #endregion

        #region GetExtendedPropertyValues

        /// <summary>
        /// Returns the values stored for one extended property, given by its Guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        IEnumerable<ExtendedPropertyValue> GetExtendedPropertyValues(Guid propertyGuid);

        #endregion GetExtendedPropertyValues
    }
}
