using System;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// Saves and read the rules
    /// </summary>
    public class RuleWriter
    {
        /// <summary>
        /// Holds the rule passed to SetRuleToWrite; it is null until that call succeeds.
        /// </summary>
        private RuleDescription _rule;

        public void SetRuleToWrite(RuleDescription rule)
        {
            // A null rule is rejected here, so _rule is never replaced with null.
            if (rule == null)
                throw new ArgumentNullException("rule");

            _rule = rule;
        }
    }
}
