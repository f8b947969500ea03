/*
 * Declares the Design rule asking that enums of combinable bit values carry FlagsAttribute,
 * described by attributes and reached through IRule Validate. In the sample, DaysEnumNeedsFlags
 * uses powers of two, so All is 1|2|4|8|16 = 31, while ColorEnumShouldNotHaveFlag has Orange = 3,
 * not a single bit, and is tagged with the opposite rule.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// The enumeration appears to be made up of combinable flags. If 
   /// this true, apply the Flags attribute to the enumeration.
   /// </summary>
   [RuleCategory("Design")]
   [RuleDescription("The enumeration appears to be made up of combinable flags. "+
   "If this true, apply the Flags attribute to the enumeration.")]
   [RuleName("MarkEnumsWithFlags")]
   [FriendlyName("Mark enums with FlagsAttribute")]
   [RuleResolution("To fix a violation of this rule, add FlagsAttribute " +
   "to the enumeration.", 
   @"using System;

namespace DesignLibrary
{
// Violates rule: MarkEnumsWithFlags.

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
   public enum ColorEnumShouldNotHaveFlag 
   {
      None        = 0,
      Red         = 1,
      Orange      = 3,
      Yellow      = 4
   }
}")]
    public class MarkEnumsWithFlags : IRule
   {
      #region IRule Members

      /// <summary>
      /// Validate takes no parameters and returns an IRuleValidationResult.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
