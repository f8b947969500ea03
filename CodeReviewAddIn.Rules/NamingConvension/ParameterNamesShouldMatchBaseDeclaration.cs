/*
 * Declares the naming rule that parameters in overrides keep the base declaration's names. Its
 * description, category and names are class attributes, and it passes null for the resolution's
 * code, so no sample source accompanies the prose fix.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.NamingConvension
{
	[RuleCategory("NamingConvension")]
	[RuleDescriptionAttribute("For usability reasons, parameter names in overridden methods should match those of the base declaration.")]
	[RuleName("ParameterNamesShouldMatchBaseDeclaration")]
	[FriendlyName("Parameter names should match base declaration")]
	[RuleResolution("To fix a violation of this rule, rename the parameter to match the base declaration. The fix is a breaking change for COM visible methods.", code: null)]
	public class ParameterNamesShouldMatchBaseDeclaration : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}	
	}
}
