/*
 * Places IdentifiersShouldNotHaveIncorrectPrefix in the NamingConvension category through class
 * attributes. Its RuleResolution passes null as the sample, so HasResolution is still true while
 * Code is null. A consumer must therefore check Code, not HasResolution, before showing a sample.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary>
    /// To fix a violation of this rule, remove the prefix from the identifier. 
    /// </summary>
    [FriendlyName("Identifiers should not have incorrect prefix")]
    [RuleResolution("Remove the prefix from the identifier.", null)]
    [RuleDescriptionAttribute("Do not use 'C' as a prefix for type names. Do not use any prefix for naming types. Consider using the name of the base class as the suffix when naming derived types. For example: ApplicationException is a kind of Exception. SerializableAttribute is a kind of Attribute.")]
    [RuleName("IdentifiersShouldNotHaveIncorrectPrefix")]
    [RuleCategory("NamingConvension")]
    public class IdentifiersShouldNotHaveIncorrectPrefix:IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
