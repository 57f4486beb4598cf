/*
 * Checks a password against its rules and length limits, reporting failures as flags.
 */
namespace TalraLio.Core.Passwords
{
    public interface IPasswordComplexityValidator
    {
        ComplexityRules Rules { get; }
        int MinimumLength { get; }
        int MaximumLength { get; }

        ValidationResult Validate(string password);
    }
}
