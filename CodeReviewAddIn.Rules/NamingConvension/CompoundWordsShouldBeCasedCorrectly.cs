/*
 * Declares the CompoundWordsShouldBeCasedCorrectly rule in the NamingConvension category; its
 * attributes hold the texts and Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary>
    /// RuleResolution takes no arguments here, so unlike its siblings this rule supplies no
    /// resolution text or sample.
    /// </summary>
    [RuleResolution]
    [RuleCategory("NamingConvension")]
    [RuleDescriptionAttribute(
    "Avoid creating compound words from terms which exist in the dictionary as discrete terms. Do not create a compound word such as 'StopWatch' or 'PopUp'. These terms are recognized in the dictionary and should be cased as 'Stopwatch' and 'Popup'.")]
    [RuleName("CompoundWordsShouldBeCasedCorrectly")]
    [FriendlyName("Compound words should be cased correctly")]
    public class CompoundWordsShouldBeCasedCorrectly : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
