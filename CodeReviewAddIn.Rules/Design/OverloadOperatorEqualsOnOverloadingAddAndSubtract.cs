/*
 * Declares the design rule tying an overloaded == to overloaded + and - operators. Its
 * RuleResolution attribute is applied with no arguments, unlike sibling rules that pass resolution
 * text and sample code.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    [RuleName("OverloadOperatorEqualsOnOverloadingAddAndSubtract")]
    [RuleDescription("When overloading the addition and subtraction operators, make sure that the equality operator (==) is defined in a consistent manner.")]
    [RuleCategory("Design")]
    [RuleResolution]
    [FriendlyName("Overload operator equals on overloading add and subtract")]
    public class OverloadOperatorEqualsOnOverloadingAddAndSubtract : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
