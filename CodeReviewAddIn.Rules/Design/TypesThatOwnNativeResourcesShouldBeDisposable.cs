/*
 * Gives TypesThatOwnNativeResourcesShouldBeDisposable the Design category, a description, names
 * and a resolution, all as class attributes. The two-argument RuleResolution makes HasResolution
 * true. It stores in Code a CR LF separated sample class, UnmanagedResources, that holds an IntPtr
 * and implements IDisposable.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// To fix a violation of this rule, implement IDisposable.
    /// </summary>
    [RuleDescriptionAttribute("Types that allocate unmanaged resources should implement IDisposable to allow callers to release those resources on demand. Failure to implement IDisposable can result in unmanaged resources being unavailable or underutilized.")]
    [RuleName("TypesThatOwnNativeResourcesShouldBeDisposable")]
    [FriendlyName("Types that own native resources should be disposable")]
    [RuleCategory("Design")]
    [RuleResolution("To fix a violation of this rule, implement IDisposable.",
                    "using System;\r\n" +
                    "\r\n" +
                    "namespace DesignLibrary\r\n" +
                    "{\r\n" +
                    "    public class UnmanagedResources : IDisposable\r\n" +
                    "    {\r\n" +
                    "        IntPtr unmanagedResource;\r\n" +
                    "        bool disposed = false;\r\n" +
                    "\r\n" +
                    "        public UnmanagedResources() \r\n" +
                    "        {\r\n" +
                    "            // Allocate the unmanaged resource ...\r\n" +
                    "        }\r\n" +
                    "\r\n" +
                    "        public void Dispose() \r\n" +
                    "        {\r\n" +
                    "            Dispose(true);\r\n" +
                    "            GC.SuppressFinalize(this); \r\n" +
                    "        }\r\n" +
                    "\r\n" +
                    "        protected virtual void Dispose(bool disposing)\r\n" +
                    "        {\r\n" +
                    "            if(!disposed)\r\n" +
                    "            {\r\n" +
                    "                if(disposing)\r\n" +
                    "                {\r\n" +
                    "                    // Release managed resources.\r\n" +
                    "                }\r\n" +
                    "\r\n" +
                    "                // Free the unmanaged resource ...\r\n" +
                    "\r\n" +
                    "                unmanagedResource = IntPtr.Zero;\r\n" +
                    "\r\n" +
                    "                disposed = true;\r\n" +
                    "            }\r\n" +
                    "        }\r\n" +
                    "\r\n" +
                    "        ~UnmanagedResources()\r\n" +
                    "        {\r\n" +
                    "            Dispose(false);\r\n" +
                    "        }\r\n" +
                    "    }\r\n" +
                    "}")]
    public class TypesThatOwnNativeResourcesShouldBeDisposable : IRule
    {
        #region IRule Members

        // The resolution sample on this class follows the dispose pattern. Dispose() calls
        // Dispose(true) and then GC.SuppressFinalize(this), so the finalizer does not run
        // afterwards; the finalizer itself calls Dispose(false). Inside Dispose(bool), the
        // disposed flag makes every call after the first do nothing. Managed resources are
        // released only when disposing is true, since during finalization other managed objects
        // may already be finalized. The IntPtr is reset to IntPtr.Zero in both cases. Example:
        // calling Dispose() twice frees the resource once, and the second call returns at the flag
        // check.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
