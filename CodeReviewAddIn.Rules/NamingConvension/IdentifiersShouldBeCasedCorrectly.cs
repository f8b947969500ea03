/*
 * Declares the IdentifiersShouldBeCasedCorrectly rule in the NamingConvension category as an IRule
 * class with attribute metadata and a Validate that always throws.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary>
    /// The resolution passes null for the sample code. The description's examples contrast pascal
    /// case BackColor with camel case backgroundColor.
    /// </summary>
    [RuleDescriptionAttribute(
   "Type, namespace, and member identifiers are pascal-cased. Parameter identifiers are camel-cased. The pascal-casing convention capitalizes the first letter of each word, as in BackColor. The camel-casing convention formats the first letter of the first word in lowercase and capitalizes the first letter of all subsequent words, as in backgroundColor.")]
    [RuleName("IdentifiersShouldBeCasedCorrectly")]
    [FriendlyName("Identifiers should be cased correctly")]
    [RuleResolution("Change the name so that it is cased correctly.", null)]
    [RuleCategory("NamingConvension")]
    public class IdentifiersShouldBeCasedCorrectly : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
