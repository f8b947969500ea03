/*
 * Declares the Usage rule that finalizers must call the base class finalizer; its text and a
 * sample are held in class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Usage
{
	/// <summary>
	/// The sample's Dispose(bool) override puts base.Dispose(disposing) in a finally block, so the
	/// base class cleanup still runs when the derived cleanup throws.
	/// </summary>
	[RuleCategory("Usage")]
	[RuleName("FinalizersShouldCallBaseClassFinalizer")]
	[FriendlyName("Finalizers should call base class finalizer")]
	[RuleResolution("To fix a violation of this rule, call the base type's Finalize method from your Finalize method.\r\n\r\n", code:
		@"using System;  

namespace UsageLibrary
{
   public class  TypeB : TypeA
   {
      protected override void Dispose(bool disposing) 
      {

        try

        {
           if (disposing) 
           {
              // Dispose managed resources

           }

           // free native resources

        }

        finally

        {
            // Satisfies rule: DisposeMethodsShouldCallBaseClassDispose.
            base.Dispose(disposing);
        }
      }

  }
}")]
	[RuleDescription("Finalization must be propagated through the inheritance hierarchy. To ensure this, types must call their base class Finalize method from within their own Finalize method. The C# compiler adds the call to the base class finalizer automatically.\r\n\r\n")]
	public class FinalizersShouldCallBaseClassFinalizer : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
