/*
 * Declares the design rule that exception classes be public or have a public non-generic ancestor,
 * all carried as class attributes; the resolution attribute is applied with no arguments.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    [FriendlyName("Exceptions Should Be Public")]
    [RuleName("ExceptionsShouldBePublic")]
    [RuleCategory("Design")]
    [RuleResolution]
    [RuleDescriptionAttribute("Exception classes should either be public, or have a non-generic public ancestor.")]
    public class ExceptionsShouldBePublic : IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
 	        throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
