/*
 * Declares the Design rule asking enumerators to expose a strongly typed Current property; the
 * rule's text and a worked sample are carried in class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	// In the sample, ExceptionEnumerator implements IEnumerator.Current explicitly, returning
	// object, and adds a public Current that casts the same element to Exception.
	// ExceptionCollection does the same for GetEnumerator and CopyTo: the public members take or
	// return typed values and route to the shared ArrayList. A foreach over the collection
	// therefore binds to the public GetEnumerator and yields Exception with no cast at the call
	// site. Code holding only an IEnumerator reference still sees the object-typed member. A
	// non-Exception element in data would make the typed Current throw InvalidCastException.
	[RuleName("EnumeratorsShouldBeStronglyTyped")]
    [RuleDescription("Types that implement IEnumerator should also provide a version of the Current property that returns a type other than Object.  Implement the interface member explicitly and make the strongly typed version public.")]
	[FriendlyName("Enumerators should be strongly typed")]
	[RuleResolution
	(
		resolution: "To fix a violation of this rule, implement the interface property explicitly (declare it as IEnumerator.Current). Add a public strongly typed version of the property, declared as Current, and have it return a strongly typed object.",
		code: 
@"using System;
using System.Collections;
namespace DesignLibrary
{
   // The ExceptionEnumerator class implements a strongly typed enumerator 
   // for the ExceptionCollection type.

   public class ExceptionEnumerator: IEnumerator
   {
      private IEnumerator myCollectionEnumerator;

      private ExceptionEnumerator () {}

      public ExceptionEnumerator(ExceptionCollection collection)
      {
         myCollectionEnumerator = collection.data.GetEnumerator();
      }

      // Implement the IEnumerator interface member explicitly.
      object IEnumerator.Current
      {
         get 
         {
            return myCollectionEnumerator.Current;
         }
      }

      // Implement the strongly typed member.
      public Exception Current
      {
         get 
         {
            return (Exception) myCollectionEnumerator.Current;
         }
      }

      // Implement the remaining IEnumerator members.
      public bool MoveNext ()
      {
         return myCollectionEnumerator.MoveNext();
      }

      public void Reset ()
      {
         myCollectionEnumerator.Reset();
      }
   }

   public class ExceptionCollection : ICollection
   {   
      internal ArrayList data;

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
      IEnumerator IEnumerable.GetEnumerator()
      {
         return new ExceptionEnumerator(this);
      }

      public ExceptionEnumerator GetEnumerator()
      {
         return new ExceptionEnumerator(this);
      }
   }
}")]
	[RuleCategory("Design")]
	public class EnumeratorsShouldBeStronglyTyped : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
