/*
 * Password check result flags; OK is 0, and failures combine, e.g. TooShort | NoNumeric = 17.
 */
using System;

namespace TalraLio.Core.Passwords
{
    [Flags]
    public enum ValidationResult
    {
        OK = 0,
        TooShort = 1,
        TooLong = 2,
        NoUppercase = 4,
        NoLowercase = 8,
        NoNumeric = 16,
        InvalidCharacters = 32,
        NoAlphanumeric = 64,
        NoSymbols = 128,
        ThreeIdenticalCharacters = 256
    }
}
