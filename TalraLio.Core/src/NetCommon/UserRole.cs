namespace TalraLio.NetCommon
{
	using System;

	///<summary>
	/// Specifies the available administrative user types. These should
	/// probably be superceded by the new user security flags.
	///</summary>
	[Flags()]
	public enum UserRole
    {
		/// <summary>
		/// Bit flags that may be combined, for example FeeEarner | WorkAdmin = 5; Undefined means
		/// no role.
		/// </summary>
		Undefined = 0x00000000,
		FeeEarner = 0x00000001,
		Secretary = 0x00000002,
		WorkAdmin = 0x00000004,
		CompanyAdmin = 0x00000008,
		SystemAdmin = 0x00000010,
		Author = 0x00000020,
		FullRecordUser = 0x00000040,
		SuperSecretary = 0x00000080
	}
}
