/*
 * Checks PasswordComplexityValidator and MobilePasswordComplexityValidator. When several rules
 * fail, their result flags are combined.
 */
using System;
using TalraLio.Core.Passwords;
using Xunit;

namespace TalraLio.Tests.Core;

public class PasswordComplexityTests
{
    /// <summary>
    /// Lengths of 6 to 12 are allowed, so "Ab1!" is too short and the 13-character "Abcdefghijk1!"
    /// is too long. A space is invalid and "bbb" breaks the repeat rule. For "abc" four flags
    /// combine, and NoLowercase is absent because lower-case letters are present.
    /// </summary>
    [Theory]
    [InlineData("Abcdef1!", ValidationResult.OK)]
    [InlineData("Ab1!", ValidationResult.TooShort)]
    [InlineData("Abcdefghijk1!", ValidationResult.TooLong)]
    [InlineData("abcdef1!", ValidationResult.NoUppercase)]
    [InlineData("ABCDEF1!", ValidationResult.NoLowercase)]
    [InlineData("Abcdefg!", ValidationResult.NoNumeric)]
    [InlineData("Abcdef12", ValidationResult.NoSymbols)]
    [InlineData("Abc def1!", ValidationResult.InvalidCharacters)]
    [InlineData("Abbbcd1!", ValidationResult.ThreeIdenticalCharacters)]
    [InlineData("abc", ValidationResult.TooShort | ValidationResult.NoUppercase | ValidationResult.NoNumeric | ValidationResult.NoSymbols)]
    public void FullRulesReportEachFailure(string password, ValidationResult expected)
    {
        var validator = new PasswordComplexityValidator(6, 12, ComplexityRules.All);
        Assert.Equal(expected, validator.Validate(password));
    }

    /// <summary>
    /// The mobile rules have no case, symbol or repeat checks, so eight letters or "aaaa1111" pass.
    /// "abc" fails only on length, and eight symbols fail for lack of a letter or digit.
    /// </summary>
    [Theory]
    [InlineData("abcdefgh", ValidationResult.OK)]
    [InlineData("aaaa1111", ValidationResult.OK)]
    [InlineData("!!!!!!!!", ValidationResult.NoAlphanumeric)]
    [InlineData("abc", ValidationResult.TooShort)]
    public void MobileRulesNeedLengthAndALetterOrDigit(string password, ValidationResult expected)
    {
        Assert.Equal(expected, new MobilePasswordComplexityValidator().Validate(password));
    }

    [Fact]
    public void BadArgumentsThrow()
    {
        // A minimum of 5 above a maximum of 4 is rejected.
        Assert.Throws<ArgumentException>(() => new PasswordComplexityValidator(5, 4, ComplexityRules.None));
        // Null is not handled and fails with NullReferenceException.
        Assert.Throws<NullReferenceException>(() => new MobilePasswordComplexityValidator().Validate(null));
    }
}
