/*
 * Declares a Design-category rule for types that hold only static members, with its texts in
 * attributes and an IRule Validate that throws. In the sample, NoInstancesNeeded declares no
 * constructor, so the C# compiler supplies a public parameterless one. Uncommenting the private
 * constructor removes it, and code outside the class can no longer write new NoInstancesNeeded().
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Instances of types that define only static members do not need to be created. Many compilers will automatically add a public default constructor if no constructor is specified.  To prevent this, adding an empty private constructor may be required.")]

    [RuleCategory("Design")]
    [RuleName("StaticHolderTypesShouldNotHaveConstructors")]
    [FriendlyName("Static holder types should not have constructors")]
    [RuleResolution("To fix a violation of this rule, remove the default constructor or make it private.",
        @"using System;

namespace DesignLibrary
{
   public class NoInstancesNeeded
   {
      // Violates rule: StaticHolderTypesShouldNotHaveConstructors.
      // Uncomment the following line to correct the violation.
      // private NoInstancesNeeded() {}

      public static void Method1() {}
      public static void Method2() {}
   }
}")]

    public class StaticHolderTypesShouldNotHaveConstructors : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Throws System.Exception on every call.
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
