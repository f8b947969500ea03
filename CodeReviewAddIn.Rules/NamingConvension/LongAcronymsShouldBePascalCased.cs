/*
 * Declares the naming rule that acronyms of three or more letters take Pascal case, entirely
 * through attributes.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    [RuleCategory("NamingConvension")]
    [RuleResolution("Change any three-letter acronyms in the name to Pascal case, and change any two-letter acronyms to uppercase.", null)]
    [RuleDescription("Acronyms of three or more letters should be Pascal-cased. For example, use XmlSpace rather than XMLSpace. A violation of this rule might be required for compatibility with existing, non-managed symbol schemes. In general, however, these symbols should not be visible outside the assembly that uses them.")]
    [RuleName("LongAcronymsShouldBePascalCased")]
    [FriendlyName("Long acronyms should be pascal-cased")]
    public class LongAcronymsShouldBePascalCased : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
