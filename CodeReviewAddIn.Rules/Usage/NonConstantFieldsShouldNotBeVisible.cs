/*
 * Describes the usage rule against visible static fields that are neither const nor readonly, held
 * in class attributes for RuleReader. The description ties the rule to thread safety and restricts
 * it to libraries. The verbatim sample contrasts a public mutable static DateTime, which violates
 * the rule, with a public static readonly field and a private static field, which both pass. The
 * resolution suggests const or readonly first and, failing that, a thread-safe property around the
 * field.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleResolution("To fix a violation of this rule, make the static field constant or read-only. If " +
      "this is not possible, redesign the type to use an alternative mechanism such as a " +
      "thread-safe property that manages thread-safe access to the underlying field. Realize " +
      "that issues such as lock contention and deadlocks might affect the performance and " +
      "behavior of the library." + "\r\n\r\n" 
      , @"using System;

namespace UsageLibrary
{
   public class SomeStaticFields
   {
      // Violates rule: AvoidNonConstantStatic;
      // the field is public and not a literal.
      static public DateTime publicField = DateTime.Now;

      // Satisfies rule: AvoidNonConstantStatic.
      public static readonly DateTime literalField = DateTime.Now;

      // Satisfies rule: NonConstantFieldsShouldNotBeVisible;
      // the field is private.
      static DateTime privateField = DateTime.Now;
   }
}")]
   [FriendlyName("Non-constant fields should not be visible")]
   [RuleCategory("Usage")]
   [RuleDescriptionAttribute("Static fields that are neither constants nor read-only are not thread-safe. Access to such a field must be carefully controlled and requires advanced programming techniques for synchronizing access to the class object. " +
      "Because these are difficult skills to learn and master, and testing such an object poses its own challenges, static fields are best used to store data that does not change. " +
      "This rule applies to libraries; applications should not expose any fields.")]
   [RuleName("NonConstantFieldsShouldNotBeVisible")]
   public class NonConstantFieldsShouldNotBeVisible : IRule
   {
      // Fulfils IRule; changing the rule's wording means editing the attributes, not this method.
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
