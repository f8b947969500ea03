/*
 * Describes the naming rule against parameters named after types, through class attributes only.
 * Its resolution attribute is given just the advice text and no code sample argument. RuleReader's
 * GetRuleResolution still requires exactly one such attribute and returns whatever code value that
 * attribute holds.
 */
using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleResolution("Select a parameter name that does not contain one of the previously listed type names.")]
   [RuleCategory("NamingConvension")]
   [RuleDescriptionAttribute("Do not use type names to name parameters; use a generic name instead. " +
      "Types names might not be intuitive for all developers. It is recommended that you select a generic name. " +
      "If this is not sufficient, be sure to use the type name as it is defined in the .NET Framework Library. " +
      "For example, use 'Boolean' instead of 'Bool'."    )]
   [RuleName("AvoidTypeNamesInParameters")]
   [FriendlyName("Avoid type names in parameters")]
   public class AvoidTypeNamesInParameters : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
