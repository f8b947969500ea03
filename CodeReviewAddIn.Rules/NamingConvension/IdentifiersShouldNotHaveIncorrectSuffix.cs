/*
 * Describes the naming rule against reserved type-name suffixes on types that do not extend the
 * matching base types, using only class attributes. The description names neither the suffixes nor
 * the base types, and the resolution gives advice text without a sample.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// a direct copy from FxCop
   /// http://msdn.microsoft.com/en-us/library/ms182243(VS.80).aspx
   /// </summary>
   [RuleCategory("NamingConvension")]
   [RuleResolution("Remove the suffix from the type name.")]
   [RuleDescriptionAttribute("Types that do not extend certain base types should not use reserved name suffixes.")]
   [RuleName("IdentifiersShouldNotHaveIncorrectSuffix")]
   [FriendlyName("Identifiers should not have incorrect suffix")]
   public class IdentifiersShouldNotHaveIncorrectSuffix : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
