using System;
using System.Collections.Generic;
using System.ServiceModel;

using TalraLio.Core;
using TalraLio.Core.Profiling;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices
{
	/// <summary>
	/// Defines methods for managing TalraLio configuration
	/// </summary>
	[ServiceContract]
	public interface IBhSystemAdminService : ITokenSystemAdminService
	{
		#region Outgoing Email Settings

		/// <summary>
		/// Gets the name of the SMTP (email) server used by TalraLio to send email messages from TalraLio
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		string GetSmtpServer();
		/// <summary>
		/// Sets the name of the SMTP (email) server used by TalraLio to send email messages from TalraLio
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetSmtpServer(string serverName);
		/// <summary>
		/// Gets the interval used when processing returned text to see if emails should be sent to authors
		/// </summary>
		/// <returns>The configured time interval</returns>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		TimeSpan GetFailedReturnTextToAuthorEmailInterval();

		/// <summary>
		/// Sets the interval used when processing returned text to see if emails should be sent to authors
		/// </summary>
		/// <param name="interval">Time interval</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetFailedReturnTextToAuthorEmailInterval(TimeSpan interval);

		/// <summary>
		/// Gets the list of email addresses to which TalraLio will send an
		/// email when it needs to send a notification to administrators
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetRecipients();

		/// <summary>
		/// Adds the specified email address recipients to the TalraLio administrator notification email list
		/// </summary>
		/// <param name="recipientList">List of email addresses to be added</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void AddRecipients(List<string> recipientList);

		/// <summary>
		/// Removes the specified email addresses from the TalraLio administrator notification email list
		/// </summary>
		/// <param name="recipientList">List of email addresses to be removed</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeleteRecipients(List<string> recipientList);

		/// <summary>
		/// Gets the list of email addresses or AD groups to which TalraLio will send an
		/// email when it needs to send a notification to administrators (shedued taskes failed, etc)
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetAdRecipients();

		/// <summary>
		/// Adds the specified email address recipients or AD group names to the TalraLio administrator (shedued taskes failed, etc) email list
		/// </summary>
		/// <param name="recipientList">List of email addresses to be added</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void AddAdRecipients(List<string> recipientList);

		/// <summary>
		/// Removes the specified email addresses or AD group names from the TalraLio administrator (shedued taskes failed, etc) email list
		/// </summary>
		/// <param name="recipientList">List of email addresses to be removed</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeleteAdRecipients(List<string> recipientList);

		/// <summary>
		/// Gets the name that appears in the TalraLio sender's email
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		string GetAlertSender();

		/// <summary>
		/// Sets the name that appears in the TalraLio sender's email
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetAlertSender(string senderName);

		/// <summary>
		/// Gets if email should be sent when a scheduled task fails
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		bool ShouldSendOnFailure();

		/// <summary>
		/// Sets if email should be sent when a scheduled task fails
		/// </summary>
		/// <param name="send">true to send email, false to not send email</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SendOnFailure(bool send);
		#endregion

		#region Priorities
		/// <summary>
		/// Adds a new work priority
		/// </summary>
		/// <param name="setAsDefault">If the new priority is to be set as the default priority when a priority is not provided</param>
		/// <param name="setAsDefaultDueBy">If the new priority's escalation times are to be set as the default for due by</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void CreatePriority(string name, string description, bool setAsDefault, string iconGuid, int textColour, int alertBehaviour, TimeSpan alertIfNotCompletedWithin, DateTime alertIfNotCompletedBy, string escalateToGuid, bool includeWeekends, int escalateWarningMinutes, bool warnEscalationOccurred, bool setAsDefaultDueBy);

		/// <summary>
		/// Deletes a priority
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeletePriority(string priorityGuid);

		/// <summary>
		/// Gets a list of priorities filtered by the name and description (uses wildcards)
		/// </summary>
		/// <param name="matchingName">Wildcard filtering of priority name. Specify '*' to get all priorities. </param>
		/// <param name="matchingDescription">Wildcard filtering of priority description. Specify '*' to get all priorities.</param>
		/// <returns>A list of priorities which match the filtering text parameters</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<PriorityData> GetPriorities(string matchingName, string matchingDescription, int locale);

		/// <summary>
		/// Edits an existing work priority
		/// </summary>
		/// <param name="priorityGuid">Priority to edit</param>
		/// <param name="setAsDefault">If the priority is to be set as the default priority when a priority is not provided</param>
		/// <param name="setAsDefaultDueBy">If the priority's escalation times are to be set as the default for due by</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void EditPriority(string priorityGuid, string name, string description, bool setAsDefault, string iconGuid, int textColour, int alertBehaviour, TimeSpan alertIfNotCompletedWithin, DateTime alertIfNotCompletedBy, string escalateToGuid, bool includeWeekends, int escalateWarningMinutes, bool warnEscalationOccurred, int locale, bool setAsDefaultDueBy);

		/// <summary>
		/// Gets all information associated with the specified priority in the specified Locale
		/// </summary>
		/// <returns>PriorityData object, of null if no match for the specified priorityGuid</returns>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		PriorityData GetPriorityInformation(string priorityGuid, int locale);

		/// <summary>
		/// Updates the sort order and default priority
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateSortPriority(string priorityGuid, int order, bool setAsDefault, bool setAsDefaultDueBy);

		/// <summary>
		/// Adds a 3rd party priority mapping
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void AddPriorityMappings(int sourceType, string sourcePriority, string mappedPriorityGuid);

		/// <summary>
		/// Removes a 3rd party priority mapping
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void RemovePriorityMappings(int sourceType, string sourcePriority, string mappedPriorityGuid);

		/// <summary>
		/// Gets all 3rd party mappings
		/// </summary>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<PriorityMapping> GetPriorityMappings();

		/// <summary>
		/// Updates one assigned escalation warning
		/// Updates the warn setting if the escalation warning already exists, adds it if not
		/// </summary>
		/// <param name="escalateType">0 = Priority mapping</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateEscalateWarning(Guid escalateGuid, TalraLioEscalationType escalateType, int warningPeriodMinutes, bool notifyEscalationOccurred);

		/// <summary>
		/// Deletes one assigned escalation warning
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeleteEscalateWarning(Guid escalateGuid);
		#endregion

		#region Company Settings
		/// <summary>
		/// Gets a list of all companies in the database, including the parent Head Office Company
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<CompanyData> GetCompanies();

		/// <summary>
		/// Saves the provided font settings as the default authoring font settings for the specified company.
		/// For the head office company supply a null for the companyId parameter.
		/// Font size must be in the range 6 to 72 points.
		/// </summary>
		/// <param name="companyId">the companyId or null if updating the font settings for the head office node</param>
		/// <param name="fontFamily">a font family name</param>
		/// <param name="fontSize">the font size in points</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SaveFontSettingsForCompany(Guid? companyId, string fontFamily, decimal fontSize);

		/// <summary>
		/// Gets the default font settings for the specified company 
		/// For the head office company supply a null for the companyId parameter.
		/// </summary>
		/// <param name="companyId">the companyId or null if getting the font settings for the head office node</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CompanyEditorSettings GetCompanyEditorSettings(Guid? companyId);
		#endregion

		#region Licence Debug

		/// <summary>
		/// "Gets the company name the TalraLio Voice License is registered to"
		/// </summary>
		/// <param name="companyName">Company name</param>
		/// <param name="licenceExpires">Does the licence expire?</param>
		/// <param name="expiryDate">UTC expiry date</param>
		/// <param name="lifespanGrace">Gets the number of days until the licence expires where the server will continue to function</param>
		/// <param name="numberOfUsers">Gets the current number of users the licence will allow</param>
		/// <param name="numberOfGraceUsers">Gets the number of users that will be allowed within the Grace Period</param>
		/// <param name="numberOfMobileDeviceUsers">Number of users that can have their voice data uploaded from mobile device</param>
		/// <param name="emailGatewayLicensed">Email Gateway license present</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void GetLicenceDetails(out string companyName, out bool licenceExpires, out string expiryDate, out int lifespanGrace, out int numberOfUsers, out int numberOfGraceUsers, out bool emailGatewayLicensed, out int numberOfMobileDeviceUsers);

        /// <summary>
		/// Gets the numbers of users the licence will allow
		/// </summary>
		/// <param name="numberOfUsers">Gets the current number of users the licence will allow</param>
		/// <param name="numberOfMobileDeviceUsers">Number of users that can have their voice data uploaded from mobile device</param>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void GetNumberOfLicensedUsers(out int numberOfUsers, out int numberOfMobileDeviceUsers);
        #endregion


		#region Voice Profiling and Mobile Profiling
		
		/// <summary>
		/// Gets a list of user names for all users with theirenable for mobile field set to true
		/// </summary>
		/// <returns>A list of user names; or an empty list if there are no users for mobile</returns>
		[OperationContract]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetMobileDeviceUsers();

		/// <summary>
		/// Sets users to be mobile enabled (or not)
		/// All users must exist
		/// </summary>
		/// <param name="userName">Username of the user we are settings the EnableForMobile status for</param>
		/// <param name="mobileEnabled">If specified users are to be mobile enabled</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void ConfigureMobileUser(string userName, bool mobileEnabled);
		#endregion

		#region Speaker and topic profiles

		/// <summary>
		/// Gets a list of basic speaker models. If a speaker model is specified it will look for language variants of the model
		/// e.g. en-US, en-YA, en-AU, returns en
		/// </summary>
		/// <param name="speakerModel">Optional - A speaker model whose language variants will be looked up </param>
		/// <returns>A list of basic speaker models</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetBaseSpeakerModels(string speakerModel);

		/// <summary>
		/// Gets a list of basic topic models. If a topic model is specified it will look for language variants of the model
		/// e.g. en-US, en-YA, en-AU, returns en
		/// </summary>
		/// <param name="topicModel">Optional - A topic model whose language variants will be looked up </param>
		/// <returns>A list of basic topic models</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetBaseTopicModels(string topicModel);

		/// <summary>
		/// Gets speaker profile associated with the specified guid
		/// </summary>
		/// <param name="profileGuid">speaker profile guid</param>
		/// <returns>A speaker profile</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SpeakerProfileData GetSpeakerProfile(Guid profileGuid);

		/// <summary>
		/// Gets a list of speaker profiles filtered by the name and description
		/// </summary>
		/// <param name="matchingName">Wildcard filtering of profile name (uses wildcards). Specify '*' to get all profiles. </param>
		/// <param name="matchingDescription">Wild card filtering of profile description (uses wildcards). Specify '*' to get all profiles.</param>
		/// <returns>A list of speaker profiles which match the filtering text parameters</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<SpeakerProfileData> GetSpeakerProfiles(string matchingName, string matchingDescription);

		/// <summary>
		/// Gets the speaker profile assigned to the specified user
		/// </summary>
		/// <param name="userGuid">user guid</param>
		/// <returns>A speaker profile</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SpeakerProfileData GetUserSpeakerProfile(Guid userGuid);


		/// <summary>
		/// Edits an existing speaker profile
		/// </summary>
		/// <param name="profileGuid">speaker profile guid</param>
		/// <param name="profileName">profile name</param>
		/// <param name="profileDesc">profile description</param>
		/// <param name="speakerModel">speaker model</param>
		/// <param name="topicModel">topic model</param>
		/// <param name="userGuids">Users to assign to the profile. Specify empty array to assign to no users.</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void EditSpeakerProfile(Guid profileGuid, string profileName, string profileDesc, string speakerModel, string topicModel, Guid[] userGuids);

		/// <summary>
		/// Creates a new speaker profile
		/// </summary>
		/// <param name="profileName">profile name</param>
		/// <param name="profileDesc">profile description</param>
		/// <param name="speakerModel">speaker model</param>
		/// <param name="topicModel">topic model</param>
		/// <param name="userGuids">Users to assign to the profile.</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void AddSpeakerProfile(string profileName, string profileDesc, string speakerModel, string topicModel, Guid[] userGuids);

		/// <summary>
		/// Deletes the speaker profiles defines by the specified list of profileGuids
		/// </summary>
		/// <param name="profileGuids">array of profile guids to be deleted</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeleteSpeakerProfiles(Guid[] profileGuids);
		#endregion

		#region General Speech Recognition Settings
		/// <summary>
		/// Gets the general speech recognition settings
		/// </summary>
		/// <returns>A list of speaker speech recognition settings</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		TranscriptionSettings GetTranscriptionSettings();

		/// <summary>
		/// Gets the settings associated with the text command group
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<TextCommandGroupSetting> GetSpeechRecognitionTextCommandGroupSettings();

		/// <summary>
		/// Sets the settings associated with the text command groups
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetSpeechRecognitionTextCommandGroupSettings(List<TextCommandGroupSetting> textCommandGroupSettings);
	
		/// <summary>
		/// Sets the general speech recognition settings itself
		/// </summary>
		/// <param name="transcriptionSettings">transcribeion settings to update</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetTranscriptionSettings(TranscriptionSettings transcriptionSettings);
		#endregion

		#region MModal Integration
		/// <summary>
		/// Updates the list of MModal Languages. If the language already exists in the database
		/// it will be updated otherwise it will be added
		/// </summary>
		/// <param name="mModalLanguages">A list of MModal languages</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateMModalLanguages(List<MModalCodedValue> mModalLanguages);

		/// <summary>
		/// Updates the list of MModal Specialties. If the specialty already exists in the database
		/// it will be updated otherwise it will be added
		/// </summary>
		/// <param name="mModalSpecialties">A list of MModal specialties</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateMModalSpecialties(List<MModalCodedValue> mModalSpecialties);

		/// <summary>
		/// Updates the list of MModal Document Models. If the document model already exists in the database
		/// it will be updated otherwise it will be added
		/// </summary>
		/// <param name="mModalDocumentModels">A list of MModal Document Models</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateMModalDocumentModels(List<MModalCodedValue> mModalDocumentModels);

		/// <summary>
		/// Updates the MModal Document Types to MModal Document Model Document Model Mapping
		/// Each Document Type has to be unique
		/// Uniqueness is defined by the type.
		/// </summary>
		/// <param name="documentModelMapping">A list of MModal Document Type to MModal document model mappings</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateMModalDocumentModelMappings(List<MModalDocumentModelMapping> documentModelMapping);

		/// <summary>
		/// Gets a list of MModal languages e.g. British English.
		/// If you specify a speaker model you will get a list of models that are not already used
		/// e.g. If en-US and en-XX are set you can get a list of languages for the 'en-XX'. This can be used to change a speaker
		/// model than is already being used.
		/// </summary>
		/// <param name="speakerLanguage">A specific speaker language, which will still be in the list that gets returned</param>
		/// <returns>A list of mModal languages</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<MModalCodedValue> GetMModalLanguages(string speakerLanguage);

		/// <summary>
		/// Gets a list of MModal specialties e.g. Psychiatry 
		/// </summary>
		/// <param name="specialty">A specific specialty, which will still be in the list that gets returned</param>
		/// <returns>A list of MModal specialties</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<MModalCodedValue> GetMModalSpecialties(string specialty);

		/// <summary>
		/// Gets a list of MModal document models e.g. Adult Medicine Consultation Letter
		/// </summary>
		/// <param name="documentModel">A specific document model, which will still be in the list that gets returned</param>
		/// <returns>A list of MModal document models</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<MModalCodedValue> GetMModalDocumentModels(string documentModel);

		/// <summary>
		/// Gets a list of MModal Document Type to MModal Document model mappings
		/// </summary>
		/// <returns>A list of MModal Document Type to MModal document model mappings</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<MModalDocumentModelMapping> GetMModalDocumentModelMappings();

		/// <summary>
		/// Creates a new MModal profile - will treat a set username value as a real user account
		/// </summary>
		/// <param name="mModalSpeakerProfile">A MModal object containing the information required to create a MModal profile</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void CreateMModalProfile(MModalSpeakerProfile mModalSpeakerProfile);

		/// <summary>
		/// Gets the MModal Profile assigned to the specified user
		/// </summary>
		/// <param name="userGuid">Guid of the TalraLio user</param>
		/// <returns>MModal Speaker Profile object about a profile assigned a particular user; null returned if user is not configured</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MModalSpeakerProfile GetMModalUserProfile(Guid userGuid);

		/// <summary>
		/// Gets a list of MModal profiles filtered by the name and description
		/// </summary>
		/// <param name="matchingName">Wildcard filtering of profile name. Specify '*' to get all profiles.</param>
		/// <param name="matchingDescription">Wildcard filtering of profile description. Specify '*' to get all profiles.</param>
		/// <returns>A list of MModal profile objects which match the filtering text parameters</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<MModalSpeakerProfile> GetMModalProfiles(string matchingName, string matchingDescription);

		/// <summary>
		/// Gets a specific MModal profile
		/// </summary>
		/// <param name="profileGuid">Guid of an MModal profile</param>
		/// <returns>MModal Speaker Profile object</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MModalSpeakerProfile GetMModalProfile(Guid profileGuid);

		/// <summary>
		/// Edit an existing profile  - Edits the specified MModal profile.
		/// </summary>
		/// <param name="mModalSpeakerProfile">MModal speaker profile object </param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateMModalProfile(MModalSpeakerProfile mModalSpeakerProfile);

		/// <summary>
		/// Deletes the MModal profile(s) defined by the specified list of profileGuids
		/// </summary>
		/// <param name="profileGuids">array of profile guids to be deleted</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeleteMModalProfiles(Guid[] profileGuids);
		#endregion

		#region Dict8 and Outsourcing Profiles
		/// <summary>
		/// Gets a list of users via GetUsersForFeature() and then gets their SpeechRecognitionUserInfo
		/// </summary>
		/// <param name="additionalFeature">Feature option</param>
		/// <returns>List of SpeechRecognitionUserInfo or a blank list</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<SpeechRecognitionUserInfo> GetSpeechRecognitionUsersForFeature(AdditionalFeature additionalFeature);

		/// <summary>
		/// Adds a new Dict8 profile
		/// </summary>
		/// <param name="profileName">Profile name</param>
		/// <param name="profileDesc">Profile desc</param>
		/// <param name="departmentId">DepartmentId (Optional - Set to null if not required)</param>
		/// <param name="userGuids">Array of userGuids who will be assocaiated with this profile</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void AddDict8Profile(string profileName, string profileDesc, int? departmentId, Guid[] userGuids);

		/// <summary>
		/// Edits an existing Dict8 profile
		/// </summary>
		/// <param name="profileGuid">Guid of the profile to edit</param>
		/// <param name="profileName">Profile Name</param>
		/// <param name="profileDesc">Profile Desc</param>
		/// <param name="departmentId">DepartmentId (Optional - Set to null if not required)</param>
		/// <param name="userGuids">Array of userGuids who will be assocaiated with this profile</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void EditDict8Profile(Guid profileGuid, string profileName, string profileDesc, int? departmentId, Guid[] userGuids);

		/// <summary>
		/// Deletes a Dict8 profile(s) specified by the list of Guids
		/// </summary>
		/// <param name="profileGuids">List of profile Guids</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void DeleteDict8Profiles(List<Guid> profileGuids);

		/// <summary>
		/// Gets a list of Dict8 profiles (basic info) filtered by the name and description
		/// </summary>
		/// <param name="matchingName">Wildcard filtering of profile name. Specify '*' to get all profiles.</param>
		/// <param name="matchingDescription">Wildcard filtering of profile description. Specify '*' to get all profiles.</param>
		/// <returns>A list of Dict8Profile objects which match the filtering text parameters or a blank list</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		List<Dict8ProfileData> GetDict8Profiles(string matchingName, string matchingDescription);

		/// <summary>
		/// Gets the Dict8 profile info for the specified profile guid
		/// </summary>
		/// <param name="profileGuid">Guid of the profile to gather info for</param>
		/// <returns>Dict8ProfileData or null</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		Dict8ProfileData GetDict8Profile(Guid profileGuid);

		/// <summary>
		/// Gets the Dict8 user name and password via the specified userGuid
		/// </summary>
		/// <param name="userGuid">Guid of the user with an assigned profile</param>
		/// <returns>An identity token containing the user name and password; or null</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		IdentityToken GetDict8UserCredentials(Guid userGuid);

		/// <summary>
		/// Gets the Dict8 Profile Data for the specfied userGuid which has an assigned profile
		/// </summary>
		/// <param name="userGuid"> User Guid </param>
		/// <returns>A Dict8ProfileData if assigned to the user, otherwise null</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		Dict8ProfileData GetDict8ProfileDataForUser(Guid userGuid);


		/// <summary>
		/// Adds a new Outsourcing profile
		/// </summary>
		/// <param name="profileName">Profile name</param>
		/// <param name="profileDesc">Profile desc</param>
		/// <param name="departmentId">DepartmentId (Optional - Set to null if not required)</param>
		/// <param name="userGuids">Array of userGuids who will be assocaiated with this profile</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void AddOutsourcingProfile(string profileName, string profileDesc, int? departmentId, Guid[] userGuids);

		/// <summary>
		/// Edits an existing Outsourcing profile
		/// </summary>
		/// <param name="profileGuid">Guid of the profile to edit</param>
		/// <param name="profileName">Profile name</param>
		/// <param name="profileDesc">Profile desc</param>
		/// <param name="departmentId">DepartmentId (Optional - Set to null if not required)</param>
		/// <param name="userGuids">Array of userGuids who will be assocaiated with this profile</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void EditOutsourcingProfile(Guid profileGuid, string profileName, string profileDesc, int? departmentId, Guid[] userGuids);

		/// <summary>
		/// Deletes a Outsourcing profile specified by the list of Guids
		/// </summary>
		/// <param name="profileGuids">List of profile Guids</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void DeleteOutsourcingProfiles(List<Guid> profileGuids);

		/// <summary>
		/// Gets a list of Outsourcing profiles (basic info) filtered by the name and description
		/// </summary>
		/// <param name="matchingName">Wildcard filtering of profile name. Specify '*' to get all profiles.</param>
		/// <param name="matchingDescription">Wildcard filtering of profile description. Specify '*' to get all profiles.</param>
		/// <returns>A list of OutsourcingProfile objects which match the filtering text parameters or an empty list</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		List<OutsourcingProfileData> GetOutsourcingProfiles(string matchingName, string matchingDescription);

		/// <summary>
		/// Gets the Outsourcing profile info for the specified profile guid
		/// </summary>
		/// <param name="profileGuid">Guid of the profile to gather info for</param>
		/// <returns>OutsourcingProfileData or null</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		OutsourcingProfileData GetOutsourcingProfile(Guid profileGuid);

		/// <summary>
		/// Gets the Outsourcing user name and password via the specified userGuid
		/// </summary>
		/// <param name="userGuid">Guid of the user with an assigned profile</param>
		/// <returns>An identity token containing the user name and password; or null</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		IdentityToken GetOutsourcingUserCredentials(Guid userGuid);

		/// <summary>
		/// Gets the Outsourcing Profile Data for the specfied userGuid which has an assigned profile
		/// </summary>
		/// <param name="userGuid">Author user Guid</param>
		/// <returns>A OutsourcingProfileData object if assigned, otherwise null</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		OutsourcingProfileData GetOutsourcingProfileDataForUser(Guid userGuid);
		#endregion

		#region Profiling Document Type and Categories
		/// <summary>
		/// Sets the Profiling Document Types that are to be available to users
		/// </summary>
		/// <param name="documentTypes">A list of profiling document types</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetProfilingDocumentTypes(List<ProfilingDocumentType> documentTypes);

		/// <summary>
		/// Gets the Profiling Document Types
		/// </summary>
		/// <returns>A list containing the profiling document types</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<ProfilingDocumentType> GetProfilingDocumentTypes();

		/// <summary>
		/// Gets the profiling document types and profile field appearance for the specified author
		/// if their choice list id is specified.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		ProfilingInfo GetProfilingInformation(Guid authorGuid);

		#endregion

		#region Profiling Locations
		/// <summary>
		/// Sets the Profiling Locations that are to be available to users
		/// </summary>
		/// <param name="locations">A list of profiling location stings</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetProfilingLocations(List<string> locations);

		/// <summary>
		/// Gets the Profiling Locations
		/// </summary>
		/// <returns>A list containing the profiling locations</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetProfilingLocations();

		#endregion


		#region Profiling Field Appearance

		/// <summary>
		/// Sets the Profiling Field Appearance
		/// </summary>
		/// <param name="profileFieldAppearance">A list containing the profiling field appearance</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetProfilingFieldAppearance(List<ProfileFieldAppearance> profileFieldAppearance);

		/// <summary>
		/// Gets the Profiling Field Appearance
		/// </summary>
		/// <returns> A list containing the profiling field appearance </returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<ProfileFieldAppearance> GetProfilingFieldAppearance();

		#endregion

		#region Profiling Field Data for a user
		
		/// <summary>
		/// Sets the Profiling Field Data for a user
		/// </summary>
		/// <param name="userGuid">User Guid </param>
		/// <param name="parentAndChildData">A parent /child list containing the profiling field data of the user</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetProfilingFieldDataForUser(Guid userGuid, List<ParentName> parentAndChildData);

		/// <summary>
		/// Deletes the profiling field data attached to users
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void DeleteProfilingFieldData();
		#endregion

		#region Environment Wave Format Config
		/// <summary>
		/// Gets information on the talralio wave formats
		/// </summary>
		/// <returns>A list of talralio wave formats</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<BhWaveFormat> GetTalraLioWaveFormats();

		/// <summary>
		/// Gets all wave format settings
		/// </summary>
		/// <returns>Wave format item settings</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<EnvironmentWaveFormat> GetEnvironmentWaveFormatSettings();

		/// <summary>
		/// Updates wave format settings. Types and sample rate cannot be updated via this method, it's used to update CanAuthor, CanDictate and EndUser Selecatble
		/// Use GetTalraLioWaveFormats() to get the programatically specified fixed value data. This can be used in conjunction with the 'write' method.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void UpdateEnvironmentWaveFormatSettings(List<EnvironmentWaveFormat> waveFormatSettings);
		#endregion

		#region Attributes

		/// <summary>
		/// Set a server attribute
		/// </summary>
		/// <param name="attributeName">The name of the attribute</param>
		/// <param name="attributeValue">The value to set to the attribute</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetServiceAttribute(string attributeName, string attributeValue);

		/// <summary>
		/// Gets an attibute's value
		/// </summary>
		/// <param name="attributeName">the attribute name</param>
		/// <returns>All matching values of the attribute</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<string> GetServiceAttribute(string attributeName);

		#endregion

		#region User Management
		/// <summary>
		/// Sets account users for a particlar feature
		/// </summary>
		/// <param name="feature"> The feature name to apply user account to</param>
		/// <param name="users"> A list of users configured for the additional feature</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetAuthorsForFeature(AdditionalFeature feature, List<Guid> users);

		/// <summary>
		/// Sets account users for a particlar feature
		/// </summary>
		/// <param name="feature">The feature name to apply new users to</param>
		/// <param name="usersToAdd"> A list of users configured to be added to the additional feature</param>
		/// <param name="usersToRemove">A list of users configured to be removed from the additional feature</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetAuthorsForFeatureV2(AdditionalFeature feature, List<Guid> usersToAdd, List<Guid> usersToRemove);

		/// <summary>
		/// Gets a list of user data for the specified feature
		/// </summary>
		/// <param name="feature">The feature name to get list of assigned users to</param>
		/// <returns>A list of users or an empty list</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		List<UserData> GetUsersForFeature(int feature);


		/// <summary>
		/// Sets user to a particlar feature
		/// </summary>
		/// <param name="userGuid"> The user name to apply to</param>
		/// <param name="feature"> The feature name of the user account </param>

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetUserForFeature(Guid userGuid, int feature);

		/// <summary>
		/// Removes user from a particlar feature
		/// </summary>
		/// <param name="userGuid"> The user name to remove</param>
		/// <param name="feature"> The feature name of the user account </param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void RemoveUserFromFeature(Guid userGuid, int feature);
		#endregion

		#region Password expiry settings

		/// <summary>
		/// Gets the configured password expiry settings.
		/// </summary>
		/// <returns>Password expiry settings</returns>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		PasswordExpirySettingInfo GetPasswordExpirySettings();

		#endregion

		#region Protected service settings

		/// <summary>
		/// Gets the value of a protected service setting
		/// </summary>
		/// <param name="name">Name of the setting</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		string GetProtectedServiceSetting(string name);

		/// <summary>
		/// Sets the value of a protected service setting
		/// </summary>
		/// <param name="name">Name of the setting</param>
		/// <param name="value">Value</param>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SetProtectedServiceSetting(string name, string value);

		#endregion
	}
}
