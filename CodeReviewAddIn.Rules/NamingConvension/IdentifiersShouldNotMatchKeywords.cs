/*
 * Declares a NamingConvension rule against identifiers that clash fully or partly with reserved
 * keywords. It has a one-argument RuleResolution text and no sample.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Identifiers which conflict in whole or in part with reserved keywords should be avoided. See the .NET Design Guidelines, section 2.3 for more information regarding defining namespaces.")]

    [RuleCategory("NamingConvension")]
    [RuleName("IdentifiersShouldNotMatchKeywords")]
    [FriendlyName("Identifiers should not match keywords")]
    [RuleResolution("Select a name that does not appear in the list of keywords.")]

    public class IdentifiersShouldNotMatchKeywords : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Throws System.Exception on every call; the class holds no keyword list and consults
            // none.
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
