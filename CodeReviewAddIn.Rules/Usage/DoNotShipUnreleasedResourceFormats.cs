/*
 * Declares the DoNotShipUnreleasedResourceFormats rule in the Usage category; the attributes hold
 * its texts and Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;
using System.Resources;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// The description ends with a \r\n\r\n pair, and the resolution has text but a null sample.
    /// </summary>
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute(
    "Resource files that were built by using pre-release versions of the .NET Framework might not be usable by supported versions of the .NET Framework.\r\n\r\n")]
    [RuleName("DoNotShipUnreleasedResourceFormats")]
    [FriendlyName("Do not ship unreleased resource formats")]
    [RuleResolution("To fix a violation of this rule, build the resource using a supported version of the .NET Framework.", null)]
    public class DoNotShipUnreleasedResourceFormats : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
