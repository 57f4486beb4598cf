/*
 * Checks a password against length limits, a banned-character list and complexity rules switched
 * on by flags. Every failure found is reported together by OR-ing ValidationResult flags into one
 * value, instead of stopping at the first. Validate runs the length and character checks
 * unconditionally. It then hands each rule to CheckComplexityRule, which adds that rule's failure
 * flag only when the rule is enabled in Rules and its predicate reports a miss.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace TalraLio.Core.Passwords
{
    public class PasswordComplexityValidator : IPasswordComplexityValidator
    {
        public ComplexityRules Rules
        {
            get;
            private set;
        }

        public int MinimumLength
        {
            get;
            private set;
        }

        public int MaximumLength
        {
            get;
            private set;
        }

        /// <summary>
        /// Only the plain space is rejected; tabs and other whitespace pass.
        /// </summary>
        private readonly char[] InvalidCharacters = new char[] { ' ' };

        public PasswordComplexityValidator(int minLength, int maxLength, ComplexityRules rules)
        {            
            this.Rules = rules;
            this.MinimumLength = minLength;
            this.MaximumLength = maxLength;

            // The minimum length cannot exceed the maximum length
            if (minLength > maxLength)
            {
                // Equal limits are allowed, for example 8 and 8 for an exact length.
                throw new ArgumentException("The value of minLength cannot be greater than the value of maxLength.");
            }
        }

        public virtual ValidationResult Validate(string password)
        {
            ValidationResult retVal = ValidationResult.OK;

            if (password == null)
            {
                // Null is refused with an exception rather than a result flag.
                throw new NullReferenceException("The password string cannot be null.");
            }

            if (password.Length < this.MinimumLength)
            {
                // With the constructor keeping min at or below max, TooShort and TooLong never
                // appear together.
                retVal |= ValidationResult.TooShort;
            }

            if (password.Length > this.MaximumLength)
            {
                retVal |= ValidationResult.TooLong;
            }

            if (password.IndexOfAny(this.InvalidCharacters) != -1)
            {
                retVal |= ValidationResult.InvalidCharacters;
            }

            CheckComplexityRule(ref retVal, ComplexityRules.RequireLowercase, ValidationResult.NoLowercase, p => !p.Any(c => Char.IsLower(c)), password);
            CheckComplexityRule(ref retVal, ComplexityRules.RequireUppercase, ValidationResult.NoUppercase, p => !p.Any(c => Char.IsUpper(c)), password);
            CheckComplexityRule(ref retVal, ComplexityRules.RequireNumeric, ValidationResult.NoNumeric, p => !p.Any(c => Char.IsNumber(c)), password);
            // Either category satisfies the rule: "abc!" passes through punctuation and "a+b"
            // through a math symbol.
            CheckComplexityRule(ref retVal, ComplexityRules.RequireSymbols, ValidationResult.NoSymbols, p => !p.Any(c => Char.IsSymbol(c)) && !p.Any(c => Char.IsPunctuation(c)), password);
            // Unlike the lambdas, this predicate returns true when the failure is present, which
            // matches the convention CheckComplexityRule expects.
            CheckComplexityRule(ref retVal, ComplexityRules.RequireNotRepeatingCharacters, ValidationResult.ThreeIdenticalCharacters, HasThreeIdenticalCharacters, password);
            CheckComplexityRule(ref retVal, ComplexityRules.RequireAlphanumeric, ValidationResult.NoAlphanumeric, p => !p.Any(c => Char.IsLetterOrDigit(c)), password);

            return retVal;
        }

        private void CheckComplexityRule(ref ValidationResult result, ComplexityRules rule, ValidationResult ruleFailureResult, Func<string, bool> predicate, string password)
        {
            // Every bit of rule must be set in Rules for the check to run.
            if ((this.Rules & rule) == rule && predicate(password))
            {
                result |= ruleFailureResult;
            }
        }

        private bool HasThreeIdenticalCharacters(string password)
        {
            bool retVal = false;
            int i;

            // Only interior positions are compared with both neighbours, so strings under 3
            // characters always return false. For example, "abbbc" matches at i=2, while "aAa"
            // does not, since the comparison is case-sensitive.
            for (i = 0; i < password.Length; i++)
            {
                //Test for length, and we need a minimum of 3 characters. 
                if (i != 0 && i != (password.Length - 1))
                {
                    retVal = (password[i - 1] == password[i]) && (password[i + 1] == password[i]);

                    if (retVal)
                    {
                        break;
                    }
                }
            }

            return retVal;
        }
    }
}
