/*
 * Declares a Design-category rule for non-generic collections, with its texts in attributes and an
 * IRule Validate that only throws. The resolution text lists three generic interfaces separated by
 * CRLF pairs. Its sample shows why they matter: GenericIntegerCollection adds IEnumerable<int> to
 * CollectionBase and hides the base GetEnumerator with a new yield-based one, which lets it feed
 * the Stack<int> constructor.
 */
using System;
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Non-generic strongly typed collections should implement one of the generic collection interfaces. This will allow better integration of the collection with generic API.")]

    [FriendlyName("Collections should implement generic interface")]
    [RuleResolution("To fix a violation of this rule, implement one of the following generic collection interfaces:\r\n\r\nSystem.Collections.Generic.IEnumerable \r\n\r\nSystem.Collections.Generic.ICollection \r\n\r\nSystem.Collections.Generic.IList \r\n\r\n",
        @"using System;
using System.Collections;
using System.Collections.Generic;

namespace DesignLibrary
{
   // This class violates the rule.
   public class IntegerCollection: CollectionBase
   {
      // Methods overrides using Int32.
   }

   // This class satisfies the rule.
   public class GenericIntegerCollection: 
      CollectionBase, IEnumerable<int>
   {
      public int Add(int value)
      {
         return InnerList.Add(value);
      }

      // Other method overrides using Int32.

      public new IEnumerator<int> GetEnumerator()
      {
         foreach (int data in InnerList)
         {
            yield return data;
         }
      }
   }

   class Test
   {
      static void Main()
      {
         IntegerCollection intCollection = new IntegerCollection();

         // The following line would generate a compiler error.
         //Stack<int> integerStack = new Stack<int>(intCollection);

         GenericIntegerCollection genericIntCollection =
            new GenericIntegerCollection();
         genericIntCollection.Add(2);
         genericIntCollection.Add(4);

         Stack<int> integerStack = new Stack<int>(genericIntCollection);
         Console.WriteLine(integerStack.Pop());
         Console.WriteLine(integerStack.Pop());
      }
   }
}")]
    [RuleName("CollectionsShouldImplementGenericInterface")]
    [RuleCategory("Design")]

    public class CollectionsShouldImplementGenericInterface : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Traced through the sample, adding 2 and then 4 and building a Stack<int> pushes them
            // in that order, so the two Pop calls print 4 and then 2. This method itself throws
            // System.Exception on every call.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
