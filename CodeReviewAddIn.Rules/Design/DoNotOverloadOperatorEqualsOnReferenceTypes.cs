/*
 * Declares a Design-category rule on equality operators for reference types, with its texts in
 * attributes and a Validate that throws. The sample MyReferenceType declares no == operator, so ==
 * on two instances built from the same a and b compares references and yields false. Each instance
 * still formats through its ToString override.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Most reference types, including those that override System.Object.Equals, do not override the equality operator  (==). Most languages provide a default implementation of this operator.")]

    [FriendlyName("Do not overload operator equals on reference types")]
    [RuleCategory("Design")]
    [RuleName("DoNotOverloadOperatorEqualsOnReferenceTypes")]
    [RuleResolution("To fix a violation of this rule, remove the implementation of the equality operator.",
        @"using System;

namespace DesignLibrary
{
   public class MyReferenceType
   {
      private int a, b;
      public MyReferenceType (int a, int b)
      {
         this.a = a;
         this.b = b;
      }

      public override string ToString()
      {
         return String.Format('{0},{1})', a, b);
      }
   }
}")]
    public class DoNotOverloadOperatorEqualsOnReferenceTypes : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Always throws, so no result object is produced.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
