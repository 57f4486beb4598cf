/*
 * Declares the figures of a licence: who holds it, edition, user counts and grace, expiry, and
 * which features are licensed. Speech recognition appears three times, as client, plain and MModal
 * groups, each with a licensed flag, an expiry flag, an expiry date, a grace period and a user
 * limit; only the plain group also limits servers. The holder, user counts, expiry and
 * LicenceVersion are read-only, while LifeSpanGrace and the feature and speech recognition values
 * have setters. ReadLicenceFile is the only method.
 */
using System;

namespace TalraLio.Core
{
    public interface ILicenseChecker
    {
        long LicenceVersion { get; }
        string CompanyName { get; }
        string EditionText { get; }
        string Location { get; }
        int TotalNumberOfUsers { get; }
        int NumberOfUsersGrace { get; }
        string Issuer { get; }
        bool LicenceExpires { get; }
        DateTime ExpiryDate { get; }
        int LifeSpanGrace { get; set; }
        /// <summary>
        /// The one feature flag without a setter.
        /// </summary>
        bool EmailGatewayLicensed { get; }
        int NumberOfMobileDeviceUsers { get; }
        int NumberOfTabletDeviceUsers { get; }
        bool ClientSpeechRecognitionLicensed { get; set; }
        bool ClientSpeechRecognitionDoesLicenseExpire { get; set; }
        DateTime ClientSpeechRecognitionExpiryDate { get; set; }
        int ClientSpeechRecognitionExpiryGracePeriod { get; set; }
        int ClientSpeechRecognitionMaximumUsers { get; set; }
        /// <summary>
        /// The mode type is nested inside the LicenseChecker class, so this interface depends on
        /// that class.
        /// </summary>
        LicenseChecker.SpeechRecognitionLicenceMode SpeechRecognitionMode { get; set; }
        bool SpeechRecognitionLicensed { get; set; }
        bool SpeechRecognitionDoesLicenseExpire { get; set; }
        DateTime SpeechRecognitionExpiryDate { get; set; }
        int SpeechRecognitionExpiryGracePeriod { get; set; }
        int MaxSpeechRecognitionUsers { get; set; }
        int MaxSpeechRecognitionServers { get; set; }
        bool MModalSpeechRecognitionLicensed { get; set; }
        int MModalMaxSpeechRecognitionUsers { get; set; }
        bool MModalSpeechRecognitionDoesLicenseExpire { get; set; }
        DateTime MModalSpeechRecognitionExpiryDate { get; set; }
        int MModalSpeechRecognitionExpiryGracePeriod { get; set; }
        bool DocExportLicensed { get; set; }
        bool FileExportIntegrationIsLicensed { get; set; }
        bool AudioExportIsLicensed { get; set; }
        bool DocCreationIsLicensed { get; set; }
        bool DocCreationMetadataRetrievalIsLicensed { get; set; }
        bool EmailNotificationLicenced { get; set; }
        bool OfficeIntegrationLicenced { get; set; }
        bool SessionViewerLicenced { get; set; }
        bool CapacityManagerLicenced { get; set; }
        bool TeamTrackerLicenced { get; set; }
        bool ServiceProviderGatewayReceiveLicensed { get; set; }
        bool ServiceProviderGatewaySendLicensed { get; set; }
        void ReadLicenceFile();
    }
}
