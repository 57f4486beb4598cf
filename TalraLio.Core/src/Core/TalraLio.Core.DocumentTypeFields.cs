/*
 * Field name strings for document types. Each value equals its constant's identifier, including
 * its mixed casing, such as displayName next to Description.
 */
namespace TalraLio.Core
{
    public static class DocumentTypeFields
    {
        public const string documentTypeGuid = "documentTypeGuid";
        public const string displayName = "displayName";
        public const string Description = "Description";
        public const string filename = "filename";
        public const string saveLocation = "saveLocation";
        /// <summary>
        /// Departments are named by two fields, one for additions and one for removals, rather than
        /// one for the full set.
        /// </summary>
        public const string departmentsUsedByAdd = "departmentsUsedByAdd";
        public const string departmentsUsedByRemove = "departmentsUsedByRemove";
        public const string defaultWorkflow = "defaultWorkflow";
        public const string defaultPriority = "defaultPriority";
        public const string EffortEstimateType = "EffortEstimateType";
        public const string EffortEstimateCostMultiplier = "EffortEstimateCostMultiplier";
        public const string EffortEstimate = "EffortEstimate";
        public const string Disabled = "Disabled";
        public const string FormId = "FormId";
        public const string IsGlobal = "IsGlobal";
        public const string Usage = "Usage";
        public const string DeadlineManagement = "DeadlineManagement";
        public const string Version = "Version";
    }
}
