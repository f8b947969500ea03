/*
 * Describes the design rule that public methods should check reference arguments for null, with
 * all its text held in class attributes. The resolution's sample is a verbatim string, so its line
 * breaks are kept exactly as written. The sample contrasts a method that reads input.Length
 * directly with one that first throws ArgumentNullException when input is null.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleResolution("To fix a violation of this rule, validate each reference argument against null.", @"using System;
  
namespace DesignLibrary
{
   public class Test
   {
      // This method violates the rule.
      public void DoNotValidate(string input)
      {
         if( input.Length != 0 )
         {
            Console.WriteLine(input);
         }
      }

      // This method satisfies the rule.
      public void Validate(string input)
      {
         if( input == null )
         {
            throw new ArgumentNullException('input');
         }
         if( input.Length != 0 )
         {
            Console.WriteLine(input);
         }
      }
   }
}")]
   [RuleName("ValidateArgumentsOfPublicMethods")]
   [FriendlyName("Validate arguments of public methods")]
   [RuleCategory("Design")]
   [RuleDescriptionAttribute("All reference arguments passed to public methods should be tested against null (Nothing in VB), as they can be provided by arbitrary callers.")]
   public class ValidateArgumentsOfPublicMethods : IRule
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
