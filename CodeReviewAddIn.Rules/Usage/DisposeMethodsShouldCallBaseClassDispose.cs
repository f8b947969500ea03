/*
 * Declares the usage rule that a type deriving from a disposable type call the base Dispose from
 * its own Dispose.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// The sample shows the dispose pattern. Dispose(bool) frees managed resources only when
    /// disposing is true and frees native ones in both cases. The public Dispose passes true and
    /// then suppresses finalization. The finalizer passes false, because other managed objects may
    /// already have been finalized by then.
    /// </summary>
    [RuleCategory("Usage")]
    [RuleResolution("To fix a violation of this rule, call base.Dispose in your Dispose method.\r\n\r\n", "using System;  \r\n\r\nnamespace UsageLibrary\r\n{\r\n    public class  TypeA :IDisposable\r\n    {\r\n     \r\n        protected virtual void Dispose(bool disposing) \r\n        {\r\n            if (disposing) \r\n            {\r\n                // Dispose managed resources\r\n            }\r\n\r\n            // Free native resources\r\n        }\r\n\r\n        public void Dispose()\r\n        {\r\n\r\n                Dispose(true);\r\n\r\n                GC.SuppressFinalize(this);\r\n\r\n        }\r\n\r\n        // Disposable types implement a finalizer.\r\n        ~TypeA()\r\n        {\r\n            Dispose(false);\r\n        }\r\n    }\r\n}")]
    [RuleDescriptionAttribute("If a type inherits from a disposable type, it must call the Dispose method of the base type from within its own Dispose method.\r\n\r\n")]
    [RuleName("DisposeMethodsShouldCallBaseClassDispose")]
    [FriendlyName("Dispose methods should call base class dispose")]
    public class DisposeMethodsShouldCallBaseClassDispose : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
