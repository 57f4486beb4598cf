/*
 * Status codes for an AD user: unknown, valid, changed, conflicting, empty department or invalid.
 */
namespace TalraLio.Core.ActiveDirectory
{
	public enum AdUserStatus
	{
		Unknown,
		Valid,
		TemplateChanged,
		DepartmentChanged,
		TemplateAndDepartmentChanged,
		MultipleTemplates,
		MultipleDepartments,
		EmptyDepartmentFromAd,
		EmptyDepartmentFromAdWithUpdate,
		Invalid
	}
}
