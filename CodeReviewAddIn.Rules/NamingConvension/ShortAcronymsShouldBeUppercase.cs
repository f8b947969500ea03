/*
 * Describes the naming rule that two-letter acronyms be fully upper-case, held entirely in class
 * attributes for RuleReader. The description gives the worked cases: System.IO rather than
 * System.Io, and DBConnection rather than DbConnection. It allows exceptions only for
 * compatibility with non-managed symbol schemes kept inside the assembly. The resolution's advice
 * is to upper-case the acronym's second letter, with no code sample.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{

   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleCategory("NamingConvension")]
   [RuleName("ShortAcronymsShouldBeUppercase")]
   [FriendlyName("Short acronyms should be uppercase")]
   [RuleResolution("To fix a violation of this rule, change the second letter of the acronym to uppercase.")]
   [RuleDescriptionAttribute("Two letter acronyms should be upper-cased. For example, use " +
      "System.IO instead of System.Io. Although it may be common practice for some two " +
      "letter acronyms to not be fully capitalized, violations of this rule should not be " +
      "excluded for this reason. For example, 'DbConnection', is common but incorrect; use DBConnection. " +
      "A violation of this rule might be required for compatibility with existing, non-managed symbol schemes. " +
      "In general, however, these symbols should not be visible outside the assembly that uses them.")]
   public class ShortAcronymsShouldBeUppercase : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
