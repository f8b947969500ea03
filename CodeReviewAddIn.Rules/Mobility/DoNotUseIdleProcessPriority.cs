/*
 * Declares the mobility rule against giving processes the Idle priority class and advises
 * BelowNormal instead; the resolution passes null for its sample code, so only advice text is
 * supplied.
 */
using System;
using System.Diagnostics;


namespace CodeReviewAddIn.Rules.Mobility
{
    [RuleDescriptionAttribute("Do not set process priority to Idle. Processes with System.Diagnostics.ProcessPriorityClass.Idle will occupy the CPU when it would otherwise be idle, and thereby block standby.")]
    [RuleCategory("Mobility")]
    [RuleResolution("Set processes to ProcessPriorityClass.BelowNormal.", null)]
    [RuleName("DoNotUseIdleProcessPriority")]
    [FriendlyName("Do not use idle process priority")]
    public class DoNotUseIdleProcessPriority : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
