using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// Types that implement ICollection should also provide a version of CopyTo
   /// with the first parameter set to a strong type, namely a type other than 
   /// an array of objects or System.Array.
   /// </summary>
   /// <remarks>
   /// Implement the interface member explicitly and make the strongly typed 
   /// version public. It is safe to ignore violations of this rule when 
   /// you are implementing a new object-based collection, such as a binary tree,
   /// where types based on your collection will determine what the strong type 
   /// is. These types should expose strongly typed members.
   /// </remarks>
   [RuleDescription("Types that implement ICollection should also provide a " +
   "version of CopyTo with the first parameter set to a strong type, namely " +
   "a type other than an array of objects or System.Array. Implement the " +
   "interface member explicitly and make the strongly typed version public. " +
   "It is safe to ignore violations of this rule when you are implementing a " +
   "new object-based collection, such as a binary tree, where types based on " +
   "your collection will determine what the strong type is. These types " +
   "should expose strongly typed members.")]
   [FriendlyName("ICollection implementations have strongly typed members")]
   [RuleResolution("To fix a violation of this rule, implement the interface " +
   "member explicitly (declare it as CopyTo). Add the public strongly typed " +
   "member, declared as CopyTo, and have it take a strongly typed array as " +
   "its first parameter.",
   @"using System;
using System.Collections;
namespace DesignLibrary
{
   
   public class ExceptionCollection : ICollection
   {   
      private ArrayList data;

      ExceptionCollection()
      {
         data = new ArrayList();
      }

      // Provide the explicit interface member for ICollection.
      void ICollection.CopyTo(Array array, int index)
      {
         data.CopyTo(array, index);
      }

      // Provide the strongly typed member for ICollection.
      public void CopyTo(Exception[] array, int index)
      {
         ((ICollection)this).CopyTo(array, index);
      }
   
      // Implement the rest of the ICollection members.
      public int Count
      {
        get 
        {
           return data.Count;
        }
      }

      public object SyncRoot
      {
         get 
        {
           return this; 
        }
      }

      public bool IsSynchronized
      {
         get 
         {
            return false; 
         }
      }

      // The IEnumerable interface is implemented by ICollection.
      // Because the type underlying this collection is a reference type,
      // you do not need a strongly typed version of GetEnumerator.

      public IEnumerator GetEnumerator()
      {
         return data.GetEnumerator();
      }
   }
}")]
   [RuleName("ICollectionImplementationsHaveStronglyTypedMembers")]
   [RuleCategory("Design")]
   public class ICollectionImplementationsHaveStronglyTypedMembers : IRule
   {
      #region IRule Members

      // In the sample, the public CopyTo casts this to ICollection before calling CopyTo. Without
      // the cast, passing an Exception[] would bind back to the strongly typed overload itself and
      // recurse without end. Because the Array overload is implemented explicitly, callers of the
      // class only see the strongly typed CopyTo. SyncRoot returns the instance, and
      // IsSynchronized is false.
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
