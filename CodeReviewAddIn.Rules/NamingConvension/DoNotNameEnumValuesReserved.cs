/*
 * Describes the naming rule that an enum member should not be called Reserved, carried by class
 * attributes that RuleReader reads one by one. The description gives the reason: removing such a
 * member later breaks callers. The resolution supplies advice text only.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// a direct copy from FxCop
   /// http://msdn.microsoft.com/en-us/library/ms182234(VS.80).aspx
   /// </summary>
   [RuleName("DoNotNameEnumValuesReserved")]
   [RuleResolution("To fix a violation of this rule, remove or rename the member.")]
   [RuleDescriptionAttribute("Avoid naming an enum value 'Reserved'. Adding 'Reserved' values will lead to a breaking " +
      "change on removal when the value is actually used in a later version of the product.")]
   [RuleCategory("NamingConvension")]
   [FriendlyName("Do not name enum values 'Reserved'")]
   public class DoNotNameEnumValuesReserved : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
