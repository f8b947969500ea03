/*
 * Describes the usage rule against externally visible writable collection properties, held in
 * class attributes of the kinds RuleReader reads. The description excludes arrays, indexers named
 * Item and permission sets, and it recommends clearing and re-populating a collection instead of
 * replacing it. The verbatim sample shows the difference: assigning SomeStrings swaps the whole
 * ArrayList for newCollection. Calling Clear followed by AddRange instead keeps the original
 * object and copies the three new strings into it. A read-only property still lets members change,
 * so the fix closes only the replacement route.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [FriendlyName("Collection properties should be read only")]
   [RuleResolution("To fix a violation of this rule, make the property read-only and, if the design requires " +
      "it, add methods to clear and re-populate the collection.", @"using System;
using System.Collections;

namespace UsageLibrary
{
   public class WritableCollection
   {
      ArrayList strings;

      public ArrayList SomeStrings
      {
         get { return strings; }

         // Violates the rule.
         set { strings = value; }
      }

      public WritableCollection()
      {
         strings = new ArrayList(
            new string[] {'IEnumerable', 'ICollection', 'IList'} );
      }
   }

   class ReplaceWritableCollection
   {
      static void Main()
      {
         ArrayList newCollection = new ArrayList(
            new string[] {'a', 'new', 'collection'} );

         // strings is directly replaced with newCollection.
         WritableCollection collection = new WritableCollection();
         collection.SomeStrings = newCollection;

         // newCollection is added to the cleared strings collection.
         collection.SomeStrings.Clear();
         collection.SomeStrings.AddRange(newCollection);
      }
   }
}")]
   [RuleDescriptionAttribute("An externally visible writable property is a type that implements " +
      "System.Collections.ICollection. Arrays, indexers (properties with the name 'Item'), " +
      "and permission sets are ignored by the rule. A writable collection property allows a user to replace " +
      "the collection with a completely different collection. A read-only property stops " +
      "the collection from being replaced but still allows the individual members to be set. " +
      "If replacing the collection is a goal, the preferred design pattern is to include a " +
      "method to remove all the elements from the collection and a method to re-populate the collection. " +
      "See the Clear and AddRange methods of the System.Collections.ArrayList class for an example of this pattern.")]
   [RuleName("CollectionPropertiesShouldBeReadOnly")]
   [RuleCategory("Usage")]
   public class CollectionPropertiesShouldBeReadOnly : IRule
   {
      // Fulfils IRule; the rule text is read from the attributes, so changing the wording means
      // editing them, not this method.
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
