/*
 * Declares the TypesShouldNotExtendCertainBaseTypes rule in the Design category; its attributes
 * carry the texts and Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// The sample argument is an empty string, not null, so the resolution has text but no code.
    /// </summary>
    [RuleDescriptionAttribute(
   "Types do not extend inheritance vulnerable types.")]
    [RuleResolution("To fix a violation of this rule, derive the type from a different base type.", "")]
    [RuleCategory("Design")]
    [RuleName("TypesShouldNotExtendCertainBaseTypes")]
    [FriendlyName("Types should not extend certain base types")]
    public class TypesShouldNotExtendCertainBaseTypes : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
