/*
 * Picks a reader for a rule: CustomRuleReader for CustomRule instances, RuleReader for any other
 * non-null rule.
 */
using System;

namespace CodeReviewAddIn.Rules
{
   public static class RuleReaderFactory
   {
      public static AbstractRuleReader GetRuleReader(IRule rule)
      {
         if (rule == null)
            throw new ArgumentNullException("rule");

         if(rule is CustomRule)
            return new CustomRuleReader();
         else
            return new RuleReader();
      }
   }
}
