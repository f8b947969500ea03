/*
 * Describes the naming rule that resource strings be unabbreviated and spelled correctly, using
 * class attributes only. The resolution attribute takes no arguments, so all the guidance sits in
 * the description, including adding recognised terms to a custom dictionary.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [FriendlyName("Resource strings should be spelled correctly")]
   [RuleName("ResourceStringsShouldBeSpelledCorrectly")]
   [RuleCategory("NamingConvension")]
   [RuleResolution]
   [RuleDescriptionAttribute("The individual words that make up a resource string should not be abbreviated and should be spelled correctly. " +
      "If this rule generates a false positive on a term that should be recognized, add the word to the FxCop custom dictionary.")]
   public class ResourceStringsShouldBeSpelledCorrectly : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
