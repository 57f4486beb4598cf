/*
 * Names of custom document properties that carry task, file, playback, profile, author, creator
 * and creation details with a document. Every value starts with BH. The stored names are the
 * string values, not the constant names, so changing a value stops documents written under the old
 * value from matching.
 */
namespace TalraLio.Core
{
    public static class CustomDocProperties
    {
        public const string TaskGuidPropertyName = "BHTaskGuid";
        public const string FileGuidPropertyName = "BHFileGuid";
        public const string BookmarkPropertyName = "BHBookmark";
        public const string UsernamePropertyName = "BHUsername";
        /// <summary>
        /// TaskTitle, SentDate and SentTime, like several later members, omit the PropertyName
        /// suffix but are property names all the same.
        /// </summary>
        public const string TaskTitle = "BHTaskTitle";
        /// <summary>
        /// Date and time are split into two properties here, and again for document creation below.
        /// </summary>
        public const string SentDate = "BHSentDate";
        public const string SentTime = "BHSentTime";
        public const string WavFilePathPropertyName = "BHWavFilePath";
        public const string IdxFilePathPropertyName = "BHIdxFilePath";
        public const string PlaybackDocumentIdentifier = "BHPlaybackDocumentIdentifier";
        public const string DocTypePropertyName = "BHDocumentType";
        public const string DocNamePropertyName = "BHDocumentName";
        public const string DocReferenceNumberPropertyName = "BHDocumentReferenceNumber";
        public const string DocNotesPropertyName = "BHDocumentNotes";
        public const string DocLocationPropertyName = "BHDocumentLocation";
        public const string DocDatePropertyName = "BHDocumentDate";
        /// <summary>
        /// DocProfilingCheckbox is the only Doc-prefixed member that does not end in PropertyName.
        /// </summary>
        public const string DocProfilingCheckbox = "BHDocumentProfilingCheckbox";
        public const string DocAuthorPropertyName = "BHDocumentAuthor";
        public const string DocAuthorFirstNamePropertyName = "BHDocumentAuthorFirstName";
        public const string DocAuthorLastNamePropertyName = "BHDocumentAuthorLastName";
        public const string DocAuthorInitialsPropertyName = "BHDocumentAuthorInitials";
        public const string DocAuthorDescriptionPropertyName = "BHDocumentAuthorDescription";
        /// <summary>
        /// Author has seven fields: name, first, last, initials, description, GUID and department.
        /// Creator below has only name, first, last and initials.
        /// </summary>
        public const string DocAuthorGuidPropertyName = "BHDocumentAuthorGuid";
        public const string DocAuthorDepartmentPropertyName = "BHDocumentAuthorDepartment";
        public const string DocCreatorPropertyName = "BHDocumentCreator";
        public const string DocCreatorFirstNamePropertyName = "BHDocumentCreatorFirstName";
        public const string DocCreatorLastNamePropertyName = "BHDocumentCreatorLastName";
        public const string DocCreatorInitialsPropertyName = "BHDocumentCreatorInitials";
        public const string DocFileNamePropertyName = "BHDocumentFileName";
        public const string DocSaveLocationPropertyName = "BHDocumentSaveLocation";
        public const string IsProfiledDocumentPropertyName = "BHIsProfiledDocument";
        public const string DocumentCreationDatePropertyName = "BHDocumentCreationDate";
        public const string DocumentCreationTimePropertyName = "BHDocumentCreationTime";
        /// <summary>
        /// The constant says AppointmentNumber, but the stored name is BHProfilingAppointmentid,
        /// with a lower-case id; search for the string when tracing where it is read.
        /// </summary>
        public const string AppointmentNumberPropertyName = "BHProfilingAppointmentid";
        /// <summary>
        /// AutomaticallyCreatedDocument and AutomaticallyCreatedDocumentDate, the last member, are
        /// separate names, so the flag and its date are stored apart.
        /// </summary>
        public const string AutomaticallyCreatedDocument = "BHAutomaticallyCreatedDocument";
        public const string ProfilingTalralioSessionName = "BHProfilingTalralioSessionName";
        public const string ProfilingTalralioSessionDate = "BHProfilingTalralioSessionDate";
        public const string ProfilingAppointmentTime = "BHProfilingAppointmentTime";
        public const string ProfilingCdsOpaId = "BHProfilingCdsOpaId";
        public const string AutomaticallyCreatedDocumentDate = "BHAutomaticallyCreatedDocumentDate";
    }
}
