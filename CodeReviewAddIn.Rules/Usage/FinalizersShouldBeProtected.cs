/*
 * Declares the usage rule that finalizers use family access, which C# spells protected and gives
 * every finalizer itself; the resolution has advice text but a null sample.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute("Finalizers must use the family access modifier. This rule is enforced by the C#, Visual Basic, and Visual C++ compilers.\r\n\r\n")]
    [RuleName("FinalizersShouldBeProtected")]
    [FriendlyName("Finalizers should be protected")]
    [RuleResolution("To fix a violation of this rule, change the finalizer to be family-accessible.\r\n\r\n", null)]
    public class FinalizersShouldBeProtected : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
