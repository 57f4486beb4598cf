using System.ServiceModel;
using TalraLio.Core.WCF.DataTypes;

namespace TalraLio.WcfServices
{
	/// <summary>
	/// This interface encapsulates all of the functionality associated with retrieving licence information.
	/// </summary>
	[ServiceContract]
	public interface ILicenceInfoService
	{
		/// <summary>
		/// Takes no argument, so the reply comes from the server-side licence.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		ClientLicenceInfo GetClientLicenceInfo();
	}
}
