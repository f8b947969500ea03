/*
 * Declares the DoNotCallOverridableMethodsInConstructors rule in the Usage category as an IRule
 * class whose texts and sample are attributes; Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Usage
{
    // Running the sample's Main traces the problem the description names. new DerivedType first
    // runs the base constructor, which prints Calling base ctor. and calls the overridden
    // DoSomething, so it reports initialized as No. Only then does the derived constructor print
    // Calling derived ctor. and set initialized to Yes.
    [RuleDescriptionAttribute(
   "When a virtual method is called, the actual type that executes the method is not selected until run time. When a constructor calls a virtual method, it is possible that the constructor for the instance that invokes the method has not executed.")]
    [FriendlyName("Do not call overridable methods in constructors")]
    [RuleName("DoNotCallOverridableMethodsInConstructors")]
    [RuleResolution("To fix a violation of this rule, do not call a type's virtual methods from within the type's constructors. \r\n\r\n", @"using System;

namespace UsageLibrary
{
    public class BadlyConstructedType
    {
        protected  string initialized = 'No';
        
        public BadlyConstructedType()
        {
            Console.WriteLine('Calling base ctor.');
            // Violates rule: DoNotCallOverridableMethodsInConstructors.
            DoSomething();
        }
        // This will be overridden in the derived type.
        public virtual void DoSomething()
        {
            Console.WriteLine ('Base DoSomething');
        }
    }
    
    public class DerivedType : BadlyConstructedType
    {
        public DerivedType ()
        {
            Console.WriteLine('Calling derived ctor.');
            initialized = 'Yes';
        }
        public override void DoSomething()
        {
            Console.WriteLine('Derived DoSomething is called - initialized ? {0}', initialized);
        }
    }
 
    public class TestBadlyConstructedType
    {
        public static void Main()
        {
            DerivedType derivedInstance = new DerivedType();
        }
    }
}")]
    [RuleCategory("Usage")]
    public class DoNotCallOverridableMethodsInConstructors : IRule
    {

        // Throws System.Exception on every call and returns nothing to the caller.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
