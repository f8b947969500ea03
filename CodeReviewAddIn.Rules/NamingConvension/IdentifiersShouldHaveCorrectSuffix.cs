/*
 * Declares the IdentifiersShouldHaveCorrectSuffix rule in the NamingConvension category; the
 * attributes carry its texts and Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary>
    /// The resolution has null sample code. The description names Attribute, Exception, EventArgs,
    /// IMembershipPermission and Stream as base types whose subclasses need a matching suffix.
    /// </summary>
    [FriendlyName("Identifiers should have correct suffix")]
    [RuleName("IdentifiersShouldHaveCorrectSuffix")]
    [RuleCategory("NamingConvension")]
    [RuleResolution("Rename the type so that it is suffixed with the correct term.", null)]
    [RuleDescriptionAttribute(
    @"Types that extend certain base types have specified name suffixes. Types that extend Attribute, for example, should be suffixed in 'Attribute', as in ObsoleteAttribute. This rules checks types that extend several base types, including Attribute, Exception, EventArgs, IMembershipPermission, Stream, and others.")]
    public class IdentifiersShouldHaveCorrectSuffix : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }        
    }

}
