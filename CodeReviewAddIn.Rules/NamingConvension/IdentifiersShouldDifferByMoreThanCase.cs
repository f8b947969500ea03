/*
 * Declares a NamingConvension rule against identifiers that are unique only by case, since
 * case-insensitive languages cannot tell such names apart. Its attributes hold all the texts,
 * RuleResolution takes only its text with no sample, and Validate implements IRule by throwing.
 */
using System;


namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Do not use names that require case sensitivity for uniqueness. Components must be fully usable from both case-sensitive and case-insensitive languages. Since case-insensitive languages cannot distinguish between two names within the same context that differ only by case, components must avoid this situation.")]
    [RuleResolution("Select a name that is unique when compared to other identifiers in a case-insensitive fashion.")]
    [RuleCategory("NamingConvension")]
    [RuleName("IdentifiersShouldDifferByMoreThanCase")]
    [FriendlyName("Identifiers should differ by more than case")]

    public class IdentifiersShouldDifferByMoreThanCase : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {

            // Throws on every call, so no names are compared.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
