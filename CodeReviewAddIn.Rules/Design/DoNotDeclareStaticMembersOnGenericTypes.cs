using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// The syntax for calling static members on generic types is complex 
   /// as the type parameter has to be specified for each call.
   /// </summary>
   [RuleDescription("The syntax for calling static members on generic types " +
   "is complex as the type parameter has to be specified for each call.")]
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, remove the static member " +
   "or change it to an instance member.", "")]
   [RuleName("DoNotDeclareStaticMembersOnGenericTypes")]
   [FriendlyName("Do not declare static members on generic types")]
    public class DoNotDeclareStaticMembersOnGenericTypes : IRule
   {
      #region IRule Members

      /// <summary>
      /// Each call to a static member must supply the type argument, for example
      /// Repository&lt;int&gt;.Count(). The sample is an empty string, not null.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
