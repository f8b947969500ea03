/*
 * Declares a Design-category rule whose attributes hold its name, friendly title, description and
 * resolution text. The resolution text comes with a sample that contrasts a public constructor on
 * an abstract class with a protected one. The class implements IRule, and its whole behaviour is
 * the single Validate method.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Public constructors for abstract types do not make sense because you cannot create instances of abstract types.")]

    [RuleName("AbstractTypesShouldNotHaveConstructors")]
    [RuleResolution("To fix a violation of this rule, either make the constructor protected, or do not declare the type as abstract.",
        @"using System;

        namespace DesignLibrary
        {
           public abstract class BadAbstractClassWithConstructor
           {
              // Violates rule: AbstractTypesShouldNotHaveConstructors.
              public BadAbstractClassWithConstructor()
              {
              // Add constructor logic here.
              }
           }

           public abstract class GoodAbstractClassWithConstructor
           {
              protected GoodAbstractClassWithConstructor()
              {
                 // Add constructor logic here.
              }
           }
        }")]
    [RuleCategory("Design")]
    [FriendlyName("Abstract types should not have constructors")]

    public class AbstractTypesShouldNotHaveConstructors : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Every call throws System.Exception with this fixed message. No IRuleValidationResult
            // is ever returned, so the caller must handle the exception.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
