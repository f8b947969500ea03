/*
 * Declares the Design rule that flags method names suggesting events; it passes null for the
 * resolution's code, so the rule has no sample.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	[RuleCategory("Design")]
	[RuleResolution("If the method is called when the state of an object changes, you should consider changing the design to use the .NET Framework event model.", code: null)]
	[RuleDescription("A method name suggestive of event functionality was encountered.")]
	[RuleName("UseEventsWhereAppropriate")]
	[FriendlyName("Use events where appropriate")]
	public class UseEventsWhereAppropriate : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
