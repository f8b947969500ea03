/*
 * Declares the design rule against members exposing certain concrete types, with advice to switch
 * to the suggested interface; the resolution's sample argument is an empty string.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    [RuleName("MembersShouldNotExposeCertainConcreteTypes")]
    [RuleDescriptionAttribute("Members should not expose certain concrete types.")]
    [FriendlyName("Members should not expose certain concrete types")]
    [RuleResolution("To fix a violation of this rule, change the concrete type to the suggested interface.", "")]
    [RuleCategory("Design")]
    public class MembersShouldNotExposeCertainConcreteTypes : IRule
    {
        public IRuleValidationResult Validate()
        {
 	    throw new Exception("The method or operation is not implemented.");
        }    
    }    
}
