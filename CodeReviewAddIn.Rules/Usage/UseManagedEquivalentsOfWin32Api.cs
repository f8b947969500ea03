using System;
using System.Text;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// You should be careful if you call platform invoke methods directly. 
   /// Some of the issues include the following: runtime exceptions because 
   /// of faulty mapping the exception handler in your upper code, 
   /// misaligned datatypes causing many data type overflow issues. Another 
   /// problem is that an additional security check occurs when you call 
   /// unmanaged code, which if allowed, can lead to additional security issues. 
   /// In cases where managed equivalents are available call them, instead 
   /// of calling platform invoke methods.
   /// </summary>
   [RuleDescription("A platform invoke method is used to call an unmanaged " +
   "DLL function and is defined using the " +
   "System.Runtime.InteropServices.DllImportAttribute attribute, or the " +
   "Declare keyword in Visual Basic. An incorrectly defined platform " +
   "invoke method can lead to runtime exceptions because of issues such as " +
   "a misnamed function, faulty mapping of parameter and return value data " +
   "types, and incorrect field specifications, such as the calling " +
   "convention and character set. If available, it is generally simpler and " +
   "less error prone to call the equivalent managed method than to define and " +
   "call the unmanaged method directly. Calling a platform invoke method can " +
   "also lead to additional security issues that need to be " +
   "addressed. \r\n\r\n")]
   [RuleName("UseManagedEquivalentsOfWin32Api")]
   [FriendlyName("Use managed equivalents of win32 api")]
   [RuleCategory("Usage")]
   [RuleResolution("To fix a violation of this rule, replace the call to the " +
   "unmanaged function with a call to its managed equivalent.\r\n\r\n", 
@"using System;
using System.Runtime.InteropServices;
using System.Text;

namespace UsageLibrary
{
   internal class NativeMethods
   {
      private NativeMethods() {}

      // The following method definition violates the rule.
      [DllImport('kernel32.dll', CharSet = CharSet.Auto, 
          SetLastError = true)]
      internal static extern int ExpandEnvironmentStrings(
         string lpSrc, StringBuilder lpDst, int nSize);
   }

   public class UseNativeMethod
   {
      public void Test()
      {
         string environmentVariable = '%TEMP%';
         StringBuilder expandedVariable = new StringBuilder(100);

         // Call the unmanaged method.
         NativeMethods.ExpandEnvironmentStrings(
            environmentVariable, 
            expandedVariable, 
            expandedVariable.Capacity);

         // Call the equivalent managed method.
         Environment.ExpandEnvironmentVariables(environmentVariable);
      }
   }
}")]
    public class UseManagedEquivalentsOfWin32Api : IRule
   {
      #region IRule Members

      // In the sample, the unmanaged call needs a caller-sized buffer: a StringBuilder of capacity
      // 100, with that capacity passed as nSize. Environment.ExpandEnvironmentVariables returns
      // the expanded string directly, so no buffer size has to be chosen. Both the description and
      // the resolution end with \r\n\r\n, so a blank line follows them wherever they are shown.
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
