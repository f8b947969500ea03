/*
 * Describes the usage rule that the Flags attribute belongs only on enums whose values are powers
 * of two or combinations of defined values, held in class attributes. The verbatim sample shows
 * both sides. The days enum uses 1, 2, 4, 8 and 16, with All as their OR. The color enum fails
 * because Orange is 3, which is not a power of two, and with Red at 1 and no member at 2 it is not
 * a combination of defined values either.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleCategory("Usage")]
   [RuleResolution("To fix a violation of this rule, remove FlagsAttribute from the enumeration." + "\r\n\r\n" 
   , @"using System;

namespace UsageLibrary
{
   // The following enumeration correctly applies the attribute.
   [FlagsAttribute]
   public enum DaysEnumNeedsFlags
   {
      None        = 0,
      Monday      = 1,
      Tuesday     = 2,
      Wednesday   = 4,
      Thursday    = 8,
      Friday      = 16,
      All         = Monday| Tuesday | Wednesday | Thursday | Friday
   }
   // Violates rule: DoNotMarkEnumsWithFlags.
   [FlagsAttribute]
   public enum ColorEnumShouldNotHaveFlags
   {
      None        = 0,
      Red         = 1,
      Orange      = 3,
      Yellow      = 4
   }
}")]
   [RuleDescriptionAttribute("An enumeration should have FlagsAttribute present only if each value defined in the enumeration is " +
      "a power of two, or a combination of defined values. ")]
   [RuleName("DoNotMarkEnumsWithFlags")]
   [FriendlyName("Do not mark enums with FlagsAttribute")]
   public class DoNotMarkEnumsWithFlags : IRule
   {
      /// <summary>
      /// Fulfils IRule; the rule's text comes from the attributes above.
      /// </summary>
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
