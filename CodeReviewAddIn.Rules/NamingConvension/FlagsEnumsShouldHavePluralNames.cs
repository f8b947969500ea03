/*
 * Declares the naming rule that enumerations marked with FlagsAttribute take plural names; the
 * resolution attribute is applied with no arguments.
 */
using System;


namespace CodeReviewAddIn.Rules.NamingConvension
{
    [RuleResolution]
    [FriendlyName("Flags enums should have plural names")]
    [RuleCategory("NamingConvension")]
    [RuleDescriptionAttribute("An enumeration marked with FlagsAttribute should have a plural name.")]
    [RuleName("FlagsEnumsShouldHavePluralNames")]
    public class FlagsEnumsShouldHavePluralNames : IRule
    {
        public IRuleValidationResult Validate()
        {
 	        throw new Exception("The method or operation is not implemented.");
        }    
    }
}
