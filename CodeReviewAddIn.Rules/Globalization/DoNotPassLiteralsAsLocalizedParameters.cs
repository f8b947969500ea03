/*
 * Declares the DoNotPassLiteralsAsLocalizedParameters rule in the Globalization category as an
 * IRule class whose description, resolution and sample are attributes; Validate throws on every
 * call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;
using System.Resources;

namespace CodeReviewAddIn.Rules.Globalization
{
    // The sample's TimeMethod shows both sides of the rule. An hour of 24 fails the 0 to 23 check
    // and throws ArgumentOutOfRangeException with a literal message, which the rule reports. A
    // minute of 60 fails the 0 to 59 check and takes its message from ResourceManager.GetString
    // for the current UI culture, which the resolution text recommends.
    [RuleResolution("To fix a violation of this rule, replace the string literal with a string retrieved through an instance of the System.Resources.ResourceManager class.", @"using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

[assembly: NeutralResourcesLanguageAttribute('en-US')]
namespace GlobalizationLibrary
{
    public class DoNotPassLiterals
    {
        ResourceManager stringManager;

        public DoNotPassLiterals()
        {
            stringManager = 
                new ResourceManager('en-US', Assembly.GetExecutingAssembly());
        }

        public void TimeMethod(int hour, int minute)
        {
            if(hour < 0 || hour > 23)
            {
                throw new ArgumentOutOfRangeException(
                    'hour', hour, 
                    'The valid range is 0 - 23.');
            }

            if(minute < 0 || minute > 59)
            {
                throw new ArgumentOutOfRangeException(
                    'minute', minute,
                    stringManager.GetString(
                        'minuteOutOfRangeMessage', CultureInfo.CurrentUICulture));
            }
        }
    }
}")]
    [RuleCategory("Globalization")]
    [RuleDescriptionAttribute(
    "String literals that are embedded in source code are difficult to localize. Avoid passing string literals as arguments in circumstances where a localized string is generally expected. Most localized applications, for example, should localize string arguments that are passed to exception constructors. When creating an Exception instance, therefore, a string argument retrieved from a string table is more appropriate than a string literal.")]
    [RuleName("DoNotPassLiteralsAsLocalizedParameters")]
    [FriendlyName("Do not pass literals as localized parameters")]
    public class DoNotPassLiteralsAsLocalizedParameters : IRule
    {
        // Every call throws System.Exception, so no validation result is ever returned to the
        // caller.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
