/*
 * Declares the usage rule that attribute string literals meant as URLs, version numbers or GUIDs
 * be well formed; its resolution carries an empty advice string and a null sample.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    [FriendlyName("Attribute string literals should parse correctly")]
    [RuleCategory("Usage")]
    [RuleResolution("", null)]
    [RuleDescriptionAttribute("Literal strings used as attribute parameters that represent URLs, version numbers, or GUIDs, should have the appropriate format.")]
    [RuleName("AttributeStringLiteralsShouldParseCorrectly")]
    public class AttributeStringLiteralsShouldParseCorrectly : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
