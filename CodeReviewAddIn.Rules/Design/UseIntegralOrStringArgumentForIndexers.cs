using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// Indexers (indexed properties) should use either integer or string types 
   /// for indexing values.
   /// </summary>
   /// <remarks>
   /// These types are easy to use and commonly used for indexing 
   /// data structures; using other types can significantly reduce the 
   /// usability of the library. For example, public char this [int index] 
   /// is the C# signature for the String type's indexer.
   /// </remarks>
   [RuleCategory("Design")]
   [RuleDescription("Indexers (indexed properties) should use either integer " +
   "or string types for indexing values. These types are easy to use and " +
   "commonly used for indexing data structures; using other types can " +
   "significantly reduce the usability of the library. For example, public " +
   "char this [int index] is the C# signature for the String type's " +
   "indexer.")]
   [RuleResolution("To fix a violation of this rule, change the index to an " +
   "integer or string type, or use a method instead of the indexer.", 
@"using System;

namespace DesignLibrary
{
    public class Months
    {
        string[] month = new string[] {'Jan', 'Feb', '...'};

        public string this[int index]
        {
            get
            {
                return month[index];
            }
        }
    }
}")]
   [RuleName("UseIntegralOrStringArgumentForIndexers")]
   [FriendlyName("Use integral or string argument for indexers")]
    public class UseIntegralOrStringArgumentForIndexers : IRule
   {
      #region IRule Members

      /// <summary>
      /// The sample shows the conforming form, an int indexer. The array has three elements, so
      /// valid indexes are 0 to 2: index 1 returns "Feb", and index 3 throws
      /// IndexOutOfRangeException. A string-keyed indexer would also satisfy the rule.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
