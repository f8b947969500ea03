/*
 * Declares a rule in the NamingConvension category, spelled as the namespace spells it, about
 * Before and After prefixes on events. RuleResolution gets only its text argument and no sample
 * code, and Validate throws System.Exception on every call.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Use present and past tense for pre-events and post-events, instead of using 'Before' and 'After'. For example, use Closing and Closed rather than BeforeClose and AfterClose.")]
    
    [RuleCategory("NamingConvension")]
    [RuleName("EventsShouldNotHaveBeforeOrAfterPrefix")]
    [FriendlyName("Events should not have before or after prefix")]
    [RuleResolution("Remove the prefix from the event name, and consider changing the name to use the present or past tense of a verb.")]

    public class EventsShouldNotHaveBeforeOrAfterPrefix : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // No event names are read.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
