using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// A type is responsible for disposing of all its unmanaged resources; this 
   /// is accomplished by implementing IDisposable. This rule checks to see 
   /// whether a disposable type T declares a field F that is an instance of 
   /// a disposable type FT. For each field F, the rule attempts to locate a 
   /// call to FT.Dispose. The rule searches the methods called by T.Dispose, 
   /// and one level lower (the methods called by the methods called 
   /// by FT.Dispose).
   /// </summary>
   [RuleCategory("Usage")]
   [RuleName("DisposableFieldsShouldBeDisposed")]
   [FriendlyName("Disposable fields should be disposed")]
   [RuleResolution("To fix a violation of this rule, call Dispose on fields " +
   "that are of types that implement IDisposable if you are responsible " +
   "for allocating and releasing the unmanaged resources held by the field.",
   @"using System;  

namespace UsageLibrary
{
    public class  TypeA :IDisposable
    {
     
        protected virtual void Dispose(bool disposing) 
        {
            if (disposing) 
            {
                // Dispose managed resources
            }

            // Free native resources
        }

        public void Dispose()
        {

                Dispose(true);

                GC.SuppressFinalize(this);

        }

        // Disposable types implement a finalizer.
        ~TypeA()
        {
            Dispose(false);
        }
    }
}")]
   [RuleDescription("A type is responsible for disposing of all its " +
   "unmanaged resources; this is accomplished by implementing IDisposable. " +
   "This rule checks to see whether a disposable type T declares a field F " +
   "that is an instance of a disposable type FT. For each field F, the rule " +
   "attempts to locate a call to FT.Dispose. The rule searches the methods " +
   "called by T.Dispose, and one level lower (the methods called by " +
   "the methods called by FT.Dispose).")]
    public class DisposableFieldsShouldBeDisposed : IRule
   {
      #region IRule Members

      /// <summary>
      /// In the sample, Dispose() calls Dispose(true) and then GC.SuppressFinalize(this), so the
      /// finalizer does not run afterwards. The finalizer calls Dispose(false), which skips the
      /// managed-resource branch, so other managed objects, which may already be finalized, are not
      /// touched.
      /// </summary>
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
