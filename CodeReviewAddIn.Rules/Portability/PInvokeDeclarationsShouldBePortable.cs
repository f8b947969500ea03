/*
 * Declares the portability rule for P/Invoke signatures, flagging a parameter or return value
 * typed as a fixed-size integer where IntPtr belongs, or the reverse.
 */
using System;

namespace CodeReviewAddIn.Rules.Portability
{
    /// <summary>
    /// The sample declares ExtractIcon with IntPtr for the instance handle and the return value,
    /// since these follow pointer width in 32-bit and 64-bit processes. The icon index is a uint,
    /// which stays 32 bits either way.
    /// </summary>
    [RuleName("PInvokeDeclarationsShouldBePortable")]
    [RuleResolution("You can fix this violation by using IntPtr or UIntPtr to represent handles instead of Int32 or UInt32. ", "internal class NativeMethods{\r\n    [DllImport('shell32.dll', CharSet=CharSet.Auto)] \r\n    internal static extern IntPtr ExtractIcon(IntPtr hInst, \r\n        string lpszExeFileName, uint nIconIndex);\r\n}")]
    [RuleDescriptionAttribute("This rule fires on either of the following scenarios:\r\nThe return value or parameter is typed as a fixed-size integer when it should be typed as an IntPtr.\r\nThe return value or parameter is typed as an IntPtr when it should be typed as a fixed-size integer.\r\n")]
    [RuleCategory("Portability")]
    [FriendlyName("PInvoke declarations should be portable")]
    public class PInvokeDeclarationsShouldBePortable : IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }    
}
