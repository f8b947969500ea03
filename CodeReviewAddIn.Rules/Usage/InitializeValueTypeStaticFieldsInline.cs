/*
 * Describes the usage rule that value types initialise static data inline rather than in an
 * explicit static constructor, using class attributes only. The description gives the reasoning.
 * Such a constructor is only sure to run before an instance constructor or a static member is
 * called, so a value created without an instance constructor may skip it. Inline initialisation
 * instead lets the compiler mark the type beforefieldinit. The resolution has advice text with no
 * sample.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleCategory("Usage")]
   [RuleResolution("To fix a violation of this rule initialize all static data when it is declared and remove the static constructor." + "\r\n\r\n"
   )]
   [RuleDescriptionAttribute("When a value-type is declared, it undergoes a default initialization where all value-type fields are set to zero and all reference-type fields are set to null (Nothing in Visual Basic). " +
      "An explicit static constructor is only guaranteed to run before an instance constructor or static member of the type is called. Therefore, if the type is created without calling an instance constructor, the static constructor is not guaranteed to run." + "\r\n\r\n" +
      "If all static data is initialized inline and no explicit static constructor is declared, the C# and Visual Basic compilers add the beforefieldinit flag to the MSIL class definition. " +
      "The compilers also add a private static constructor that contains the static initialization code. " +
      "This private static constructor is guaranteed to run before any static fields of the type are accessed." + "\r\n\r\n")]
   [RuleName("InitializeValueTypeStaticFieldsInline")]
   [FriendlyName("Initialize value type static fields inline")]
   public class InitializeValueTypeStaticFieldsInline : IRule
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
