/*
 * Fixes the password policy at 8 to 100 characters, requiring a letter or digit.
 */
namespace TalraLio.Core.Passwords
{
    public class MobilePasswordComplexityValidator : PasswordComplexityValidator
    {
        public MobilePasswordComplexityValidator() : base(8, 100, ComplexityRules.RequireAlphanumeric)
        {
            
        }
    }
}
