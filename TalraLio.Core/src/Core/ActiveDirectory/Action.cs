/*
 * Action kinds with fixed integer values, from Create at 0 through DeleteAdGroup at 6.
 */
using System;

namespace TalraLio.Core.ActiveDirectory
{
	public enum Action
	{
        Create  = 0,
        Update  = 1,
		DeletePending  = 2,    // when deleteing 
		Delete  = 3,
        CreateAdGroup = 4,
        UpdateAdGroup = 5,
        DeleteAdGroup = 6
	}
}
