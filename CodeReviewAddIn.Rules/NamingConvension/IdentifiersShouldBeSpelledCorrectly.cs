/*
 * Declares the naming rule against abbreviated or misspelled words in identifiers, using
 * attributes alone. RuleResolution is applied here without arguments.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    [RuleCategory("NamingConvension")]
    [RuleDescription("The individual words that make up an identifier should not be abbreviated and should be spelled correctly.")]
    [RuleName("IdentifiersShouldBeSpelledCorrectly")]
    [FriendlyName("Identifiers should be spelled correctly")]
    [RuleResolution]
    public class IdentifiersShouldBeSpelledCorrectly : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
