/*
 * Declares the WCF contract for licence queries: speech recognition licence information and
 * checks, yes-or-no checks for individual features and add-ins, per-user feature checks, licence
 * counts per feature and the services version. Every operation sits in the Speech Recognition
 * region, whatever it checks. None of them allows transaction flow.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
	/// <summary>
	/// This interface encapsulates all of the functionality associated with interacting with licensing.
	/// </summary>
	[ServiceContract]
	public interface ILicenceService
	{
		#region Speech Recognition
		/// <summary>
		/// This group takes the AdditionalFeature enum, while the per-user and count operations
		/// below take a feature as a plain int.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		SpeechRecognitionLicenceInfo GetSpeechRecognitonLicenceInfo(AdditionalFeature feature);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		SpeechRecognitionLicenceState VerifySpeechRecognitionLicence(AdditionalFeature feature);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		SpeechRecognitionLicenceState VerifySpeechRecognitionTask(Guid authorGuid, AdditionalFeature feature);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsOfficeIntegrationLicenced();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsEmailNotificationLicenced();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsDocCreationDemographicRetrievalLicensed();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsAudioFileExportLicensed();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsFileExportIntegrationLicensed();

		/// <summary>
		/// Takes a workflow step type guid, so this licence check is made per step type.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsAddinLicensed(Guid stepTypeGuid);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		Version GetServicesVersion();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsSessionViewerLicenced();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsUserLicensedForClientSideSR(Guid userGuid);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsUserLicensedForFeature(Guid userGuid, int feature);

		/// <summary>
		/// Paired with GetNumberOfLicencesUsedForFeature, it lets a caller compare the total and
		/// used counts for the same feature number.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		int GetNumberOfLicencesForFeature(int feature);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		int GetNumberOfLicencesUsedForFeature(int feature);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsCapacityManagerLicensed();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsTeamTrackerLicensed();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool IsEmailGatewayLicensed();

		#endregion

	}
}
