/*
 * Task kinds with explicit values from zero to four; Unspecified, zero, is what an uninitialised
 * field holds.
 */
namespace TalraLio.NetCommon
{

	#region Enumerations

	/// <summary>
	/// Description of SapphireTaskType.
	/// </summary>
	public enum TaskType
	{
		Unspecified     = 0,
		Dictation       = 1,
        Now             = 2,
        Task            = 3,
        Encore          = 4
	}

	#endregion Enumerations
}
