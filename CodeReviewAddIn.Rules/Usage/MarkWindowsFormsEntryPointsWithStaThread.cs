/*
 * Gives MarkWindowsFormsEntryPointsWithStaThread the Usage category, a description, names and a
 * resolution, all as class attributes. The two-argument RuleResolution makes HasResolution true;
 * its message ends in two CR LF pairs. Code holds a CR LF separated sample program built on
 * System.Windows.Forms.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, add the STAThreadAttribute attribute to the 
    /// entry point. If the System.MTAThreadAttribute attribute is present, remove it.
    /// </summary>
    [RuleResolution("To fix a violation of this rule, add the STAThreadAttribute attribute " + 
                            "to the entry point. If the System.MTAThreadAttribute attribute " + 
                            "is present, remove it." + 
                            "\r\n\r\n", "using System; \r\nusing  System.Windows.Forms;" + 
                            "\r\n" + 
                            "\r\n" + 
                            "namespace UsageLibrary\r\n" + 
                            "{\r\n" + 
                            "    public class MyForm: Form\r\n" + 
                            "    {\r\n" + 
                            "        public MyForm()\r\n" + 
                            "        {\r\n" + 
                            "            this.Text = 'Hello World!';\r\n" + 
                            "        }\r\n" + 
                            "        \r\n" + 
                            "        // Satisfies rule: " + 
                            "MarkWindowsFormsEntryPointsWithStaThread.\r\n" + 
                            "        [STAThread]\r\n" + 
                            "        public static void Main()\r\n" + 
                            "        {\r\n" + 
                            "            MyForm aform = new MyForm();\r\n" + 
                            "            Application.Run(aform);\r\n" + 
                            "        }\r\n" + 
                            "    }\r\n}")]
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute("STAThreadAttribute indicates that the COM threading model for the application is single-threaded apartment. This attribute must be present on the entry point of any application that uses Windows Forms; if it is omitted, the Windows components might not work correctly. If the attribute is not present, the application uses the multithreaded apartment model, which is not supported for Windows Forms.\r\n\r\n")]
    [RuleName("MarkWindowsFormsEntryPointsWithStaThread")]
    [FriendlyName("Mark Windows Forms entry points with STAThread")]
    public class MarkWindowsFormsEntryPointsWithStaThread:IRule
    {
        #region IRule Members

        // The resolution sample on this class, traced: MyForm derives from Form and sets its Text
        // in the constructor. Main, marked [STAThread], creates one MyForm and hands it to
        // Application.Run, which runs the message loop until that form closes. Per the
        // description, without STAThread the entry thread uses the multithreaded apartment, which
        // Windows Forms does not support. The attribute goes on Main because the apartment is set
        // for the thread that starts at the entry point.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
