/*
 * Declares the mobility rule against timers or polling that fire more than once per second,
 * because frequent wakeups keep the processor busy and block idle power saving. The resolution has
 * advice text but a null sample.
 */
using System;


namespace CodeReviewAddIn.Rules.Mobility
{
    [RuleResolution("Set timer intervals to occur less than once per second.", null)]
    [RuleDescriptionAttribute("Do not poll more often than or utilize timers that fire more frequently than once per second. Higher frequency periodic activity will keep the CPU busy and interfere with power-saving idle timers that turn off the display and hard disks.")]
    [RuleName("DoNotUseTimersThatPreventPowerStateChanges")]
    [FriendlyName("Do not use timers that prevent power state changes")]
    [RuleCategory("Mobility")]
    public class DoNotUseTimersThatPreventPowerStateChanges : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }    
    }    
}
