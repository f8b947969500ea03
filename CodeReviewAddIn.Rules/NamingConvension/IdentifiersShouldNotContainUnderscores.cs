using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// Do not use underscores when specifying identifiers.
   /// </summary>
   /// <remarks>
   /// Some generated Visual Studio identifiers for applications contain 
   /// underscore characters. Underscore characters should generally be 
   /// avoided in public identifiers.
   /// </remarks>
   [FriendlyName("Identifiers should not contain underscores")]
   [RuleResolution("Remove all underscore characters from the name.", null)]
   [RuleDescription("Do not use underscores when specifying identifiers. " +
   "Some generated Visual Studio identifiers for applications contain " +
   "underscore characters. Underscore characters should generally be avoided " +
   "in public identifiers.")]
   [RuleName("IdentifiersShouldNotContainUnderscores")]
   [RuleCategory("NamingConvension")]
    public class IdentifiersShouldNotContainUnderscores : IRule
   {
      #region IRule Members

      /// <summary>
      /// The sample is null here, not an empty string. The category name must match the supported
      /// list character for character, or constructing RuleCategoryAttribute throws
      /// NotSupportedException when the attributes are read.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
