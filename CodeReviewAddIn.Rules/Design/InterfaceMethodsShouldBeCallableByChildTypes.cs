/*
 * Declares the Design rule about explicit interface implementations that derived types cannot
 * reach; its guidance and sample are class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	// In the sample, ViolatingBase implements ITest.SomeMethod only explicitly, so a derived class
	// has no base member it can call. FixedBase forwards its explicit member to a protected
	// SomeMethod. Derived re-implements ITest, so casting this to ITest would dispatch back to
	// Derived.SomeMethod and recurse until the stack overflows. base.SomeMethod reaches
	// FixedBase's protected method instead.
	[RuleResolution
	(
		resolution: "To fix a violation of this rule, implement a new method that exposes the same functionality and is visible to derived types or change to a non-explicit implementation. If a breaking change is acceptable, an alternative is to make the type sealed.",
		code: 
@"using System;

namespace DesignLibrary
{
   public interface ITest
   {
      void SomeMethod();
   }

   public class ViolatingBase: ITest
   {
      void ITest.SomeMethod()
      {
         // ...
      }
   }

   public class FixedBase: ITest
   {
      void ITest.SomeMethod() 
      {
         SomeMethod();
      }

      protected void SomeMethod()
      {
         // ...
      }
   }

   sealed public class Derived: FixedBase, ITest
   {
      public void SomeMethod()
      {
         // The following would cause recursion and a stack overflow.
         // ((ITest)this).SomeMethod();

         // The following is unavailable if derived from ViolatingBase.
         base.SomeMethod();
      }
   }
}"
	)]
	[FriendlyName("Interface methods should be callable by child types")]
	[RuleDescription("Explicit method implementations are defined with private accessibility. Classes that derive from classes with explicit method implementations and choose to re-declare them on the class will not be able to call into the base class implementation unless the base class has provided an alternate method with appropriate accessibility. When overriding a base class method that has been hidden by explicit interface implementation, in order to call into the base class implementation, a derived class must cast the base pointer to the relevant interface. When calling through this reference, however, the derived class implementation will actually be invoked, resulting in recursion and an eventual stack overflow.")]
	[RuleName("InterfaceMethodsShouldBeCallableByChildTypes")]
	[RuleCategory("Design")]
	public class InterfaceMethodsShouldBeCallableByChildTypes : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
