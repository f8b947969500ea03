/*
 * Declares the Design rule on the Dispose pattern as attribute metadata plus an IRule Validate
 * method, with no XML summary, so the attributes are its only description.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// The resolution text names the member at issue as {0} in several places, so each place expects
   /// one formatting argument; the sample code argument is an empty string.
   /// </summary>
   [RuleResolution(@"Examine your code and determine which of the following resolutions will fix this violation.

Remove IDisposable from the list of interfaces implemented by {0} and override the base class Dispose implementation instead. 

Remove the finalizer from type {0}, override Dispose(bool disposing), and put the finalization logic in the code path where 'disposing' is false. 

Remove {0}, override Dispose(bool disposing), and put the dispose logic in the code path where 'disposing' is true. 

Ensure that {0} is declared as public and sealed. 

Rename {0} to 'Dispose' and ensure that it is declared as public and sealed. 

Ensure that {0} is declared as protected, virtual, and unsealed. 

Modify {0} so that it calls Dispose(true), then calls GC.SuppressFinalize on the current object instance ('this' or 'Me' in Visual Basic), and then returns. 

Modify {0} so that it calls Dispose(false) and then returns. 

If writing an unsealed root IDisposable class, ensure that the implementation of IDisposable follows the pattern described above.

","")]
   [RuleCategory("Design")]
   [RuleDescription("All IDisposable types should implement the Dispose " +
   "pattern correctly.")]
   [RuleName("ImplementIDisposableCorrectly")]
   [FriendlyName("Implement IDisposable Correctly")]
    public class ImplementIDisposableCorrectly : IRule
   {
      #region IRule Members

      /// <summary>
      /// Returns an IRuleValidationResult, which RuleValidaionResult implements as a result plus a
      /// message.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
