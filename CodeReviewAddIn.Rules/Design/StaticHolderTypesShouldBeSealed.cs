/*
 * Declares the Design rule that types holding only static members be sealed, described by
 * attributes and reached through IRule Validate. The sample StaticMembers has a static field
 * behind a static property, a static method and a private parameterless constructor, so no outside
 * code can create it.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// Static holder types do not provide functionality that derived instances 
   /// can extend. Inheriting from such a type indicates a flawed design.
   /// </summary>
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, mark the type as sealed.", 
@"using System;

namespace DesignLibrary
{
    public class StaticMembers
    {
        static int someField;

        public static int SomeProperty
        {
            get
            {
                return someField;
            }
            set
            {
                someField = value;
            }
        }

        StaticMembers() {}

        public static void SomeMethod() {}
    }
}")]
   [RuleDescription("Static holder types do not provide functionality that " +
   "derived instances can extend. Inheriting from such a type indicates a " +
   "flawed design.")]
   [RuleName("StaticHolderTypesShouldBeSealed")]
   [FriendlyName("Static holder types should be sealed")]
    public class StaticHolderTypesShouldBeSealed : IRule
   {
      #region IRule Members

      /// <summary>
      /// Validate's result type is IRuleValidationResult, which RuleValidaionResult implements.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
