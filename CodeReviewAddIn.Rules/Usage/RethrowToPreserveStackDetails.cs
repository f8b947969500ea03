/*
 * Gives RethrowToPreserveStackDetails the Usage category through class attributes, with a friendly
 * name, a resolution and a description. The description explains that the stack trace restarts
 * when a caught exception is thrown again by name. The two-argument RuleResolution makes
 * HasResolution true; its message ends in two CR LF pairs. Code holds a CR LF separated program,
 * TestsRethrow, that prints the stack trace seen after each style of re-throw.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, re-throw the exception without specifying 
    /// the exception explicitly.
    /// </summary>
    [RuleResolution("To fix a violation of this rule, re-throw the exception " + 
                            "without specifying the exception explicitly." + 
                            "\r\n\r\n", 
                            "using System;\r\n" + 
                            "\r\n" + 
                            "namespace UsageLibrary\r\n" + 
                            "{\r\n" + 
                            "   class TestsRethrow\r\n" + 
                            "   {\r\n" + 
                            "      static void Main()\r\n" + 
                            "      {\r\n" + 
                            "         TestsRethrow testRethrow = new TestsRethrow();" + 
                            "\r\n" + 
                            "         testRethrow.CatchException();\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      void CatchException()\r\n" + 
                            "      {\r\n" + 
                            "         try\r\n" + 
                            "         {\r\n" + 
                            "            CatchAndRethrowExplicitly();\r\n" + 
                            "         }\r\n" + 
                            "         catch(ArithmeticException e)\r\n" + 
                            "         {\r\n" + 
                            "            Console.WriteLine('Explicitly specified:{0}{1}', " + 
                            "\r\n" + 
                            "               Environment.NewLine, e.StackTrace);" + 
                            "\r\n" + 
                            "         }\r\n" + 
                            "\r\n" + 
                            "         try\r\n" + 
                            "         {\r\n" + 
                            "            CatchAndRethrowImplicitly();\r\n" + 
                            "         }\r\n" + 
                            "         catch(ArithmeticException e)\r\n" + 
                            "         {\r\n" + 
                            "            Console.WriteLine('{0}Implicitly specified:{0}{1}', " + 
                            "\r\n" + 
                            "               Environment.NewLine, e.StackTrace);\r\n" + 
                            "         }\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      void CatchAndRethrowExplicitly()\r\n" + 
                            "      {\r\n" + 
                            "         try\r\n" + 
                            "         {\r\n" + 
                            "            ThrowException();\r\n" + 
                            "         }\r\n" + 
                            "         catch(ArithmeticException e)\r\n" + 
                            "         {\r\n" + 
                            "            // Violates the rule.\r\n" + 
                            "            throw e;\r\n" + 
                            "         }\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      void CatchAndRethrowImplicitly()\r\n" + 
                            "      {\r\n" + 
                            "         try\r\n" + 
                            "         {\r\n" + 
                            "            ThrowException();\r\n" + 
                            "         }\r\n" + 
                            "         catch(ArithmeticException e)\r\n" + 
                            "         {\r\n" + 
                            "            // Satisfies the rule.\r\n" + 
                            "            throw;\r\n" + 
                            "         }\r\n" + 
                            "      }\r\n" + 
                            "      \r\n" + 
                            "      void ThrowException()\r\n" + 
                            "      {\r\n" + 
                            "         throw new ArithmeticException('illegal expression');" + 
                            "\r\n" + 
                            "      }\r\n" + 
                            "   }\r\n" + 
                            "}")]
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute("Once an exception is thrown, part of the information it carries is the stack trace. The stack trace is a list of the method call hierarchy that starts with the method that throws the exception and ends with the method that catches the exception. If an exception is re-thrown by specifying the exception in the throw statement, the stack trace is restarted at the current method and the list of method calls between the original method that threw the exception and the current method is lost. To keep the original stack trace information with the exception, use the throw statement without specifying the exception.\r\n\r\n")]
    [RuleName("RethrowToPreserveStackDetails")]
    [FriendlyName("Rethrow to preserve stack details")]
    public class RethrowToPreserveStackDetails:IRule
    {
        #region IRule Members

        // The resolution sample on this class, traced: Main calls CatchException, which runs two
        // try blocks. In the first, CatchAndRethrowExplicitly calls ThrowException, catches its
        // ArithmeticException and executes throw e. The trace printed after 'Explicitly
        // specified:' therefore starts at CatchAndRethrowExplicitly and no longer lists
        // ThrowException. In the second, CatchAndRethrowImplicitly catches the same exception type
        // and executes a bare throw, so the trace printed after 'Implicitly specified:' still
        // begins at ThrowException. The second format string starts with {0}, which is
        // Environment.NewLine, so a blank line separates the two reports.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
