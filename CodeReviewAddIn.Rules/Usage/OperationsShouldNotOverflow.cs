/*
 * Declares the usage rule that arithmetic operands be checked first, because an out-of-range
 * result either throws OverflowException in a checked context or silently drops its high bits. For
 * example, adding 1 to int.MaxValue wraps to int.MinValue. The resolution has a null sample.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    [RuleDescriptionAttribute("Arithmetic operations should not be performed without first validating the operands to make sure the result of the operation is not outside the range of possible values for the data types involved. Depending on the execution context and the data types involved, arithmetic overflow can result in either a System.OverflowException or the most significant bits of the result discarded.\r\n\r\n")]
    [RuleName("OperationsShouldNotOverflow")]
    [FriendlyName("Operations should not overflow")]
    [RuleCategory("Usage")]
    [RuleResolution("To fix a violation of this rule, validate the operands before you perform the operation.\r\n\r\n", null)]
    public class OperationsShouldNotOverflow : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
