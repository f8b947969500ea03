/*
 * Declares the Usage rule asking literals to be spelled correctly; its resolution text is empty
 * and its code null, so it carries a description only.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Usage
{
	[FriendlyName("Literals should be spelled correctly")]
	[RuleCategory("Usage")]
   [RuleResolution("", code: null)]
	[RuleName("LiteralsShouldBeSpelledCorrectly")]
	[RuleDescription("Literals should consist of correctly spelled words.")]
	public class LiteralsShouldBeSpelledCorrectly : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
