/*
 * Declares the Design rule that a type holding disposable fields implement IDisposable, given only
 * as attributes and an IRule Validate method.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// The sample contrasts NoDisposeMethod, which opens a FileStream in its constructor and keeps
   /// it, with HasDisposeMethod, whose public Dispose calls a protected virtual Dispose(bool) that
   /// closes the stream only when disposing is true.
   /// </summary>
   [RuleCategory("Design")]
   [RuleDescription("Types that declare disposable members should also " +
   "implement IDisposable. If the type does not own any unmanaged resources, " +
   "do not implement a finalizer on it.")]
   [RuleName("TypesThatOwnDisposableFieldsShouldBeDisposable")]
   [FriendlyName("Types that own disposable fields should be disposable")]
   [RuleResolution("To fix a violation of this rule, implement IDisposable " +
   "and from the System.IDisposable.Dispose method call the field's " +
   "Dispose method.",
@"using System;
using System.IO;
  
namespace DesignLibrary
{
   // This class violates the rule.
   public class NoDisposeMethod
   {
      FileStream newFile;

      public NoDisposeMethod()
      {
         newFile = new FileStream(@'c:\temp.txt', FileMode.Open);
      }
   }

   // This class satisfies the rule.
   public class HasDisposeMethod: IDisposable
   {
      FileStream newFile;

      public HasDisposeMethod()
      {
         newFile = new FileStream(@'c:\temp.txt', FileMode.Open);
      }

      protected virtual void Dispose(bool disposing)
      {
         if (disposing)
            {
               // dispose managed resources
               newFile.Close();
            }
          // free native resources
      }

      public void Dispose()
      {
         Dispose(true);
     GC.SuppressFinalize(true);
      }
   }
}")]
    public class TypesThatOwnDisposableFieldsShouldBeDisposable : IRule
   {
      #region IRule Members

      /// <summary>
      /// Validate takes no arguments and returns an IRuleValidationResult.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
