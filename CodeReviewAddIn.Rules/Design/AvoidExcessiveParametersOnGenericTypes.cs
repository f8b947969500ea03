using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// Avoid generic types with more than two type parameters as users have 
   /// difficulties understanding what type parameters represent in types 
   /// with long type parameter lists.
   /// </summary>
   /// <remarks>
   /// Types with many type parameters are complex to understand and use 
   /// correctly. Type parameter names are often a single letter and 
   /// generally do not carry any information about the meaning of the type 
   /// parameter. Users must navigate the documentation for long type parameter 
   /// lists and memorize what each parameter stands for.
   /// </remarks>
   [RuleCategory("Design")]
   [RuleDescription("Avoid generic types with more than two type parameters " + 
   "as users have difficulties understanding what type parameters represent " +
   "in types with long type parameter lists.")]
   [RuleName("AvoidExcessiveParametersOnGenericTypes")]
   [FriendlyName("Avoid excessive parameters on generic types")]
   [RuleResolution("To fix a violation of this rule, change the design to " +
   "use no more than two type parameters.", 
   @"[C#] using System; namespace Samples{   // Violates this rule   public class Tuple<T1, T2, T3>   {   }}")]
    public class AvoidExcessiveParametersOnGenericTypes : IRule
   {
      #region IRule Members

      /// <summary>
      /// The limit is two type parameters. Tuple&lt;T1, T2, T3&gt; in the sample has three, one
      /// over the limit, so it violates the rule, while Tuple&lt;T1, T2&gt; would not. The sample
      /// text is a single line with no line breaks.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
