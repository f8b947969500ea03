/*
 * Declares a Design-category rule requiring DllImport members to live in classes named
 * NativeMethods, SafeNativeMethods or UnsafeNativeMethods. Its sample shows an internal class
 * UnmanagedApi whose extern static method has no body and is bound to kernel32.dll.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"This type contains members with the DllImport attribute. Members with the DllImport attribute should be contained in classes named NativeMethods, SafeNativeMethods, or UnsafeNativeMethods.")]

    [RuleCategory("Design")]
    [RuleName("MovePInvokesToNativeMethodsClass")]
    [FriendlyName("Move pinvokes to native methods class")]
    [RuleResolution("To fix a violation of this rule, move the method to the appropriate NativeMethods class.",
        @"using System;
using System.Runtime.InteropServices;

namespace DesignLibrary
{
// Violates rule: MovePInvokesToNativeMethodsClass.
    internal class UnmanagedApi
    {
        [DllImport('kernel32.dll')]
        internal static extern bool RemoveDirectory(string name);
    }
}")]

    public class MovePInvokesToNativeMethodsClass : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Throws on every call, so no type is inspected.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
