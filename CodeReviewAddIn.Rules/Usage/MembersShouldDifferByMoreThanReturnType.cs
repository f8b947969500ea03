/*
 * Declares a Usage-category rule against members that differ only by return type, which the
 * runtime accepts but the Common Language Specification does not. The texts sit in attributes with
 * \r\n endings and no sample code, and Validate implements IRule by throwing.
 */
using System;


namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription("Although the common language runtime permits the use of return types to differentiate between otherwise identical members, this feature is not in the Common Language Specification, nor is it a common of .NET programming languages. When members differ only by return type, developers and development tools might not correctly distinguish between them.\r\n\r\n")]

    [FriendlyName("Members should differ by more than return type")]
    [RuleResolution("To fix a violation of this rule, change the design of the members so that they are unique based solely on their names and parameter types, or do not expose the members.\r\n\r\n")]
    [RuleName("MembersShouldDifferByMoreThanReturnType")]
    [RuleCategory("Usage")]

    public class MembersShouldDifferByMoreThanReturnType : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {

            // Throws System.Exception on each call and returns nothing, without examining any
            // member.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
