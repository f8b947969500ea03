/*
 * Describes the naming rule that only enums marked with the Flags attribute should have plural
 * names, held in class attributes. The resolution attribute is applied with no arguments, so
 * GetRuleResolution returns whatever its parameterless form stores. The description carries the
 * Day versus Days example.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{

   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleDescriptionAttribute("Plural names indicate that the values of the enumeration can be combined. For example, an enumeration named 'Day' indicates a single day, and an enumeration named 'Days' indicates multiple days. Enumeration values should be combined using the bit-wise OR operator only if the Flags attribute is present on the enumeration.")]
   [RuleCategory("NamingConvension")]
   [RuleResolution]
   [RuleName("OnlyFlagsEnumsShouldHavePluralNames")]
   [FriendlyName("Only FlagsAttribute enums should have plural names")]
   public class OnlyFlagsEnumsShouldHavePluralNames : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
