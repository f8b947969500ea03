/*
 * Declares a Design-category rule that favours generic methods over ref object parameters, with
 * its texts in attributes and an IRule Validate that throws. Because a ref argument must match the
 * parameter type exactly, the sample's Main first copies both strings into object locals, then
 * calls Swap, then casts the results back to string.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"References passed to ref parameters must be the exact type of the parameter. Using generics enable the method for general use.")]

    [FriendlyName("Use generics where appropriate")]
    [RuleName("UseGenericsWhereAppropriate")]
    [RuleCategory("Design")]
    [RuleResolution("To fix a violation of this rule, make the method generic and replace the Object parameter with a type parameter.",
        @"using System;

namespace DesignLibrary
{
   public sealed class ReferenceParameters
   {
      private ReferenceParameters(){}

      // This method violates the rule.
      public static void Swap(ref object object1, ref object object2)
      {
         object temp = object1;
         object1 = object2;
         object2 = temp;
      }

      // This method satifies the rule.
      public static void GenericSwap<T>(ref T reference1, ref T reference2)
      {
         T temp = reference1;
         reference1 = reference2;
         reference2 = temp;
      }
   }

   class Test
   {
      static void Main()
      {
         string string1 = 'Swap';
         string string2 = 'It';

         object object1 = (object)string1;
         object object2 = (object)string2;
         ReferenceParameters.Swap(ref object1, ref object2);
         string1 = (string)object1;
         string2 = (string)object2;
         Console.WriteLine('{0} {1}', string1, string2);

         ReferenceParameters.GenericSwap(ref string1, ref string2);
         Console.WriteLine('{0} {1}', string1, string2);
      }
   }
}")]

    public class UseGenericsWhereAppropriate : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {

            // Traced through the sample, Swap leaves string1 = 'It' and string2 = 'Swap' and
            // prints It Swap. GenericSwap, with T inferred as string, swaps them back and prints
            // Swap It. The private constructor stops code outside the sealed sample class from
            // creating instances.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
