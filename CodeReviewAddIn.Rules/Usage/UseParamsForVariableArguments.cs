/*
 * Declares the usage rule that methods taking a variable number of arguments use params instead of
 * the __arglist calling convention, which is not CLS-compliant.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    // The sample pairs two VariableArguments overloads. The first takes __arglist and is marked
    // CLSCompliant(false), so the assembly-wide CLSCompliant(true) setting tolerates it. It walks
    // its arguments with an ArgIterator, reading each one as a string through __refvalue. The
    // second takes params string[], which callers see as an ordinary array parameter, and its loop
    // reads each word by index up to Length.
    [RuleCategory("Usage")]
    [RuleName("UseParamsForVariableArguments")]
    [FriendlyName("Use params for variable arguments")]
    [RuleResolution("To fix a violation of this rule in C#, use the params (C# Reference) keyword instead of __arglist.\r\n\r\n", "using System;\r\n\r\n[assembly: CLSCompliant(true)]\r\nnamespace UsageLibrary\r\n{\r\n    public class UseParams \r\n    {\r\n        // This method violates the rule.\r\n        [CLSCompliant(false)]\r\n        public void VariableArguments(__arglist) \r\n        { \r\n            ArgIterator argumentIterator = new ArgIterator(__arglist);\r\n            for(int i = 0; i < argumentIterator.GetRemainingCount(); i++) \r\n            { \r\n                Console.WriteLine(\r\n                    __refvalue(argumentIterator.GetNextArg(), string));\r\n            } \r\n        }\r\n\r\n        // This method satisfies the rule.\r\n        public void VariableArguments(params string[] wordList)\r\n        { \r\n            for(int i = 0; i < wordList.Length; i++) \r\n            { \r\n                Console.WriteLine(wordList[i]);\r\n            } \r\n        }\r\n    }\r\n}")]
    [RuleDescriptionAttribute("The VarArgs calling convention is used with certain method definitions that take a variable number of parameters. A method using the VarArgs calling convention is not Common Language Specification (CLS) compliant and might not be accessible across programming languages.\r\n\r\nIn C#, the VarArgs calling convention is used when a method's parameter list ends with the __arglist keyword. Visual Basic does not support the VarArgs calling convention, and Visual C++ allows its use only in unmanaged code that uses the ellipse ... notation.\r\n\r\n")]
    public class UseParamsForVariableArguments : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }    
    }
}
