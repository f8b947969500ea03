/*
 * Declares a Design-category rule about protected members in sealed types. Its sample is a sealed
 * class with one protected method, and its resolution offers private access or an inheritable type
 * as the two remedies.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Sealed types cannot be extended, and protected members are only useful if you can extend the declaring type. Types should not declare protected members.")]

    [RuleCategory("Design")]
    [RuleName("DoNotDeclareProtectedMembersInSealedTypes")]
    [FriendlyName("Do not declare protected members in sealed types")]
    [RuleResolution("To fix a violation of this rule, change the access level of the member to private, or make the type inheritable. ",
        @"using System;

namespace DesignLibrary
{
   public sealed class SealedClass
   {
      protected void ProtectedMethod(){}
   }
}")]

    public class DoNotDeclareProtectedMembersInSealedTypes : IRule
    {
        /// <summary>rule check method
        /// </summary>
        public IRuleValidationResult Validate()
        {
            // Throws System.Exception on every call instead of returning a result.
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
