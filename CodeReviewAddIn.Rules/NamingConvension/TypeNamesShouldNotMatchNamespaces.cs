using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// Identifiers which conflict in whole or in part with namespace names 
   /// should be avoided. Names that describe the purpose or contents of a type 
   /// are preferred.
   /// </summary>
   [FriendlyName("ype names should not match namespaces")]
   [RuleName("TypeNamesShouldNotMatchNamespaces")]
   [RuleCategory("NamingConvension")]
   [RuleResolution("Select a type name that does not match the name of a .NET Framework class library namespace.", null)]
   [RuleDescription("Identifiers which conflict in whole or in part with " +
   "namespace names should be avoided. Names that describe the purpose or " +
   "contents of a type are preferred.")]
    public class TypeNamesShouldNotMatchNamespaces : IRule
   {
      #region IRule Members


      /// <summary>
      /// The sample argument is null, so code that displays samples must handle null. The category
      /// must match an entry in the supported list exactly as written, or the RuleCategory
      /// constructor throws NotSupportedException.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
