namespace TalraLio.NetCommon
{
    /// <summary>
    /// This is a constant class for the names of user setting keys that are used in various parts of the system.
    /// </summary>
    public static class UserSettingKeys
    {
        /// <summary>
        /// Setting names serve as stored keys; renaming one loses every user's saved value for it.
        /// </summary>
        public static string IWRDoNotShowConfirmation = "IWRDoNotShowConfirmation";//If user checks don't show this message again
        public static string TrainProfileDoNotShowConfirmation = "TrainProfileDoNotShowConfirmation";//If user checks don't show this dialog again
        public static string EnableSpellCheck = "EnableSpellCheck";//If user chooses to enable spell checking in the train profile
        public static string SelectedSpellCheck = "SelectedSpellCheck";//If user chooses a different spell checking language in the train profile

        public static string NotificationPriority = "NotificationPriority";
        public static string NotificationType = "NotificationType";

        public static string AlertType = "AlertType";
        public static string AlertPriority = "AlertPriority";

        public static string KaraokeAudioHighlight = "KaraokeAudioHighlight";
        public static string KaraokeScrollToHighlight = "KaraokeScrollToHighlight";

        public static string AudioControlsExpander = "AudioControlsExpander";

        public static string UseWindowsDisplayLanguage = "UseWindowsDisplayLanguage";
        public static string SelectedDisplayLanguage = "SelectedDisplayLanguage";

        public static string RetainPersistedAuthor = "RetainPersistedAuthor";
        /// <summary>
        /// Retention windows for completed items in folder views, in days, or in hours for the
        /// secretaries variant.
        /// </summary>
        public static string FoldersWIPCompletedDays = "FoldersWIPCompletedDays";
        public static string FoldersCompletedCompletedDays = "FoldersCompletedCompletedDays";
        public static string FoldersSecretariesCompletedHours = "FoldersSecretariesCompletedHours";
        public static string FoldersSecretariesCompletedDays = "FoldersSecretariesCompletedDays";

        public static string ShowWizardFromDictations = "ShowWizardFromDictations";
        public static string ShowWizardFromHubRibbon = "ShowWizardFromHubRibbon";
        public static string PersistedAuthorForSecretary = "PersistedAuthorForSecretary";
        public static string ShowNotificationsOnTop = "ShowNotificationsOnTop";
        public static string StopAutomaticDeviceDetection = "StopAutomaticDeviceDetection";
        /// <summary>
        /// Enhanced now-mode switch and its notification suppression flag are read separately, so
        /// both keys must stay.
        /// </summary>
        public static string UseEnhancedNowMode = "UseEnhancedNowMode";
        public static string SuppressEnhancedNowNotification = "SuppressEnhancedNowNotification";
        public static string OpenRecorderOnTop = "OpenRecorderOnTop";
        public static string DefaultFileAttachmentAddIn = "DefaultFileAttachmentAddIn";
        public static string DefaultLinkAttachmentAddIn = "DefaultLinkAttachmentAddIn";
        public static string DisableTaskListAutoScroll = "DisableTaskListAutoScroll";
    }

    public static class FileSources
    {
        /// <summary>
        /// Identifier of the default file source used when none is chosen.
        /// </summary>
        public static System.Guid DefaultFileSourceId = new System.Guid("57f1b07e-b3ac-49cd-a4ff-ba85430e7097");
    }
}
