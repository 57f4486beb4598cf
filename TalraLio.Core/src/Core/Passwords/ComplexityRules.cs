/*
 * Password rule bit flags; All is 0x3f, which sets every bit from 1 to 32.
 */
using System;

namespace TalraLio.Core.Passwords
{
    [Flags]
    public enum ComplexityRules
    {
        None = 0,
        RequireUppercase = 1,
        RequireLowercase = 2,
        RequireNumeric = 4,
        RequireAlphanumeric = 8,
        RequireSymbols = 16,
        RequireNotRepeatingCharacters = 32,
        All = 0x3f
    }
}
