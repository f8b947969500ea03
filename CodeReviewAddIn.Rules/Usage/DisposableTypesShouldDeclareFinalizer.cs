/*
 * Declares the usage rule that a disposable type holding IntPtr, UIntPtr or HandleRef fields
 * should declare a finalizer, since such fields can hold native resources that the garbage
 * collector does not release.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    // The sample class allocates a native resource in its constructor and frees it in
    // Dispose(bool). A disposed flag guards that method, so a second call frees nothing, and only
    // the disposing path calls GC.SuppressFinalize. The public Dispose passes true. Without a
    // finalizer, an instance that is never disposed keeps its unmanaged handle. The commented
    // finalizer that calls Dispose(false) is what would satisfy the rule.
    [FriendlyName("Disposable types should declare finalizer")]
    [RuleName("DisposableTypesShouldDeclareFinalizer")]
    [RuleCategory("Usage")]
    [RuleResolution("To fix a violation of this rule, implement a finalizer that calls your Dispose method.\r\n\r\n", "using System;  \r\nusing System.Runtime.InteropServices;\r\n\r\nnamespace UsageLibrary\r\n{\r\n    public class  DisposeMissingFinalize :IDisposable\r\n    {\r\n        private bool disposed = false;\r\n        private IntPtr unmanagedResource;\r\n        \r\n        [DllImport('native.dll')]\r\n        private static extern IntPtr AllocateUnmanagedResource();\r\n        \r\n        [DllImport('native.dll')]\r\n        private static extern void FreeUnmanagedResource(IntPtr p);\r\n        \r\n        DisposeMissingFinalize()\r\n        {\r\n            unmanagedResource = AllocateUnmanagedResource();\r\n        }\r\n        \r\n        protected virtual void Dispose(bool disposing) \r\n        {\r\n            if (!disposed) \r\n            {\r\n                // Dispose of resources held by this instance.\r\n                FreeUnmanagedResource(unmanagedResource);\r\n                disposed = true;\r\n   \r\n                // Suppress finalization of this disposed instance.\r\n                if (disposing)\r\n                {\r\n                    GC.SuppressFinalize(this);\r\n                }\r\n            }\r\n        }\r\n\r\n        public void Dispose()\r\n        {\r\n            Dispose(true);\r\n        }\r\n\r\n        // Disposable types with unmanaged resources implement a finalizer.\r\n        // Uncomment the following code to satisfy rule:\r\n        //  DisposableTypesShouldDeclareFinalizer\r\n        // ~TypeA()\r\n        // {\r\n        //     Dispose(false);\r\n        // }\r\n    }\r\n}")]
    [RuleDescriptionAttribute("A violation of this rule is reported if the disposable type contains fields of the following types:\r\n\r\nSystem.IntPtr \r\n\r\nSystem.UIntPtr \r\n\r\nSystem.Runtime.InteropServices.HandleRef \r\n\r\n")]
    public class DisposableTypesShouldDeclareFinalizer : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
