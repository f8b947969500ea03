using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// Provide accessors for both named and positional arguments.
   /// </summary>
   /// <remarks>
   /// Each positional argument on an attribute should declare a read-only 
   /// property with the same name (but different casing). Each named 
   /// argument should provide a read/write property with the same name 
   /// (but different casing).
   /// </remarks>
   [FriendlyName("Define accessors for attribute arguments")]
   [RuleDescription("Provide accessors for both named and positional arguments. "+
   "Each positional argument on an attribute should declare a read-only " +
   "property with the same name (but different casing). Each named argument " +
   "should provide a read/write property with the same name (but different " +
   "casing).")]
   [RuleResolution("To fix a violation of this rule, add a read-only property " +
   "for each constructor parameter that does not have one.", 
@"using System;

namespace DesignLibrary
{
// Violates rule: DefineAccessorsForAttributeArguments.

   [AttributeUsage(AttributeTargets.All)]
   public sealed class BadCustomAttribute :Attribute 
   {
      string data;

      // Missing the property that corresponds to 
      // the someStringData parameter.

      public BadCustomAttribute(string someStringData)
      {
         data = someStringData;
      }
   }

// Satisfies rule: Attributes should have accessors for all arguments.

   [AttributeUsage(AttributeTargets.All)]
   public sealed class GoodCustomAttribute :Attribute 
   {
      string data;

      public GoodCustomAttribute(string someStringData)
      {
         data = someStringData;
      }
      //The constructor parameter and property
      //name are the same except for case.

      public string SomeStringData
      {
         get 
         {
            return data;
         }
      }
   }
}")]
   [RuleName("DefineAccessorsForAttributeArguments")]
   [RuleCategory("Design")]
   public class DefineAccessorsForAttributeArguments : IRule
   {
      #region IRule Members

      // A positional argument is a constructor parameter. Its property reuses the parameter name
      // with different casing, so someStringData becomes SomeStringData, and it is read-only
      // because only the constructor sets it. Named arguments are assigned through property syntax
      // in the attribute usage, so they need a read/write property.
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
