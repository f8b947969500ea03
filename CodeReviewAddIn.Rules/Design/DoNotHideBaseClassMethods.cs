/*
 * Declares the DoNotHideBaseClassMethods rule for the Design category as an IRule whose name,
 * display name, description and resolution live in attributes on the class. Validate produces no
 * result: every call throws, so the attribute text is the only data the class carries.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Design
{
    // The second RuleResolution argument is a verbatim string holding a whole sample program. In
    // it, MethodTwo taking object hides the base MethodTwo, so both calls on derived reach the
    // derived version.
    [RuleCategory("Design")]
    [RuleResolution("To fix a violation of this rule, remove or rename the method, or change the parameter signature so that the method does not hide the base method.", @"using System;
  
namespace DesignLibrary
{
   class BaseType
   {
      internal void MethodOne(string inputOne, object inputTwo)
      {
         Console.WriteLine('Base: {0}, {1}', inputOne, inputTwo);
      }

      internal void MethodTwo(string inputOne, string inputTwo)
      {
         Console.WriteLine('Base: {0}, {1}', inputOne, inputTwo);
      }
   }

   class DerivedType : BaseType
   {
      internal void MethodOne(string inputOne, string inputTwo)
      {
         Console.WriteLine('Derived: {0}, {1}', inputOne, inputTwo);
      }

      // This method violates the rule.
      internal void MethodTwo(string inputOne, object inputTwo)
      {
         Console.WriteLine('Derived: {0}, {1}', inputOne, inputTwo);
      }
   }

   class Test
   {
      static void Main()
      {
         DerivedType derived = new DerivedType();

         // Calls DerivedType.MethodOne.
         derived.MethodOne('string1', 'string2');

         // Calls BaseType.MethodOne.
         derived.MethodOne('string1', (object)'string2');

         // Both of these call DerivedType.MethodTwo.
         derived.MethodTwo('string1', 'string2');
         derived.MethodTwo('string1', (object)'string2');
      }
   }
}")]
    [RuleDescriptionAttribute(
      "Defining a method in a derived class with the same name and parameters that are more weakly typed as one that is defined in the base class will obstruct access to the method defined in the base class.")]
    [RuleName("DoNotHideBaseClassMethods")]
    [FriendlyName("Do not hide base class methods")]
    public class DoNotHideBaseClassMethods : IRule
    {
        // Throws System.Exception on every call, so code that runs a set of rules must catch it to
        // carry on with the rest.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
