/*
 * Declares the design rule asking IList implementations to add strongly typed members. All of its
 * content lives in attributes, and its body holds only the Validate method that the rule interface
 * requires.
 */
using System;
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules.Design
{
    // The description lets violations stand for new object-based collections such as linked lists,
    // where the types built on the collection decide the strong type. Those types should still
    // expose typed members.
    [RuleDescription("IList implementations should also provide versions of the IList members that are strongly typed, namely they should specify types other than Object for method and property parameter and return types. Implement the interface members explicitly and make the strongly typed versions public. It is safe to ignore violations of this rule when you are implementing a new object-based collection, such as a linked list, where types based on your collection will determine what the strong type is. These types should expose strongly typed members.")]
    [FriendlyName("Lists are strongly typed")]
    [RuleResolution("To fix a violation of this rule, explicitly implement IList members and provide strongly typed alternatives for the members noted previously. For code that correctly implements the IList interface and provides the required strongly typed members, see the following example.", 
        "using System;\r\nusing System.Collections;\r\nnamespace DesignLibrary\r\n{\r\n   public class YourType\r\n   {\r\n      // Implementation for your strong type goes here.\r\n      \r\n      public YourType() {}\r\n   }\r\n\r\n   public class YourTypeCollection : CollectionBase\r\n   {\r\n      // Provide the strongly typed members for IList.\r\n      public YourType this[int index]\r\n      {\r\n         get \r\n         {\r\n            return (YourType) ((IList)this)[index];\r\n         }\r\n         set \r\n         {\r\n            ((IList)this)[index] =  value;\r\n         }\r\n      }\r\n\r\n      public int Add(YourType value)\r\n      {\r\n         return ((IList)this).Add ((object) value);\r\n      }\r\n\r\n      public bool Contains(YourType value) \r\n      {\r\n         return ((IList)this).Contains((object) value);\r\n      }\r\n\r\n      public void Insert(int index, YourType value) \r\n      {\r\n         ((IList)this).Insert(index, (object) value);\r\n      }\r\n\r\n      public void Remove(YourType value) \r\n      {\r\n         ((IList)this).Remove((object) value);\r\n      }\r\n\r\n      public int IndexOf(YourType value) \r\n      {\r\n         return ((IList)this).IndexOf((object) value);\r\n      }\r\n\r\n      // Provide the strongly typed member for ICollection.\r\n\r\n      public void CopyTo(YourType[] array, int index)\r\n      {\r\n         ((ICollection)this).CopyTo(array, index);\r\n      }\r\n   }\r\n}")]
    [RuleName("ListsAreStronglyTyped")]
    [RuleCategory("Design")]
    public class ListsAreStronglyTyped : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
