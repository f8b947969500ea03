/*
 * Declares the Usage rule against comparing with NaN directly. For example, double.NaN ==
 * double.NaN is false, while double.IsNaN(double.NaN) is true. The resolution text is empty and
 * the code is null.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Usage
{
	[RuleDescription("Direct comparisons against floating point NaN (not a number) values always return false; use Double.IsNaN to check if a floating point value is NaN.")]
	[RuleName("TestForNaNCorrectly")]
	[FriendlyName("Test for NaN correctly")]
	[RuleCategory("Usage")]
   [RuleResolution("", code: null)]
	public class TestForNaNCorrectly : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
