using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// Do not use language-specific type names to name parameters; use a 
   /// generic name instead.
   /// </summary>
   /// <remarks>
   /// Language-specific type names might not be intuitive for developers 
   /// using other languages. Some examples of C#-specific type names are 
   /// 'float' (use 'Single' if a generic name is not sufficient), and 
   /// 'ulong' (use 'UInt64' if a generic name is not sufficient).
   /// </remarks>
   [RuleCategory("NamingConvension")]
   [RuleDescription("Do not use language-specific type names to name " +
   "parameters; use a generic name instead. Language-specific type names " +
   "might not be intuitive for developers using other languages. Some " +
   "examples of C#-specific type names are 'float' (use 'Single' if a generic " +
   "name is not sufficient), and 'ulong' (use 'UInt64' if a generic name is " +
   "not sufficient).")]
   [RuleName("AvoidLanguageSpecificTypeNamesInParameters")]
   [FriendlyName("Avoid language specific type names in parameters")]
   [RuleResolution("Select a parameter name that does not contain one of the previously listed type names.", null)]
    public class AvoidLanguageSpecificTypeNamesInParameters : IRule
   {
      #region IRule Members

      /// <summary>
      /// The resolution's "previously listed type names" refers to those in the description. A
      /// parameter named float would be renamed to something generic, or to Single; one named ulong
      /// would become UInt64. The sample is null.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
