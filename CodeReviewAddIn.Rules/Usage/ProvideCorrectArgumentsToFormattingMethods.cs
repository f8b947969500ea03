/*
 * Declares the usage rule that each format item have a matching argument and each argument a
 * matching format item.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// The sample makes three calls with the two arguments file and errors, at indexes 0 and 1.
    /// With '{0}', errors goes unused and Format ignores it without error. With '{0}: {1}', both
    /// arguments match. With '{0}: {1}, {2}', the string asks for index 2, which does not exist, so
    /// Format throws FormatException at run time. Only that third case fails at run time, which is
    /// why the sample's comments mark only it with an exception.
    /// </summary>
    [RuleDescriptionAttribute("The arguments to the Format method consist of a format string followed by several System.Object instances. The format string consists of text and embedded format items of the form, {index[,alignment][:formatString]}. 'index' is a zero-based integer that indicates which of the objects to format. If an object does not have a corresponding index in the format string, the object is ignored. If the object specified by 'index' does not exist, a System.FormatException is thrown at runtime.\r\n\r\n")]
    [FriendlyName("Provide correct arguments to formatting methods")]
    [RuleResolution("To fix a violation of this rule, provide a format item for each object argument and provide an object argument for each format item.\r\n\r\n", "using System;\r\n\r\nnamespace UsageLibrary\r\n{\r\n   class CallsStringFormat\r\n   {\r\n      void CallFormat()\r\n      {\r\n         string file = 'file name';\r\n         int errors = 13;\r\n\r\n         // Violates the rule.\r\n         Console.WriteLine(string.Format('{0}', file, errors));\r\n\r\n         Console.WriteLine(string.Format('{0}: {1}', file, errors));\r\n\r\n         // Violates the rule and generates a FormatException at runtime.\r\n         Console.WriteLine(string.Format('{0}: {1}, {2}', file, errors));\r\n      }\r\n   }\r\n}")]
    [RuleCategory("Usage")]
    [RuleName("ProvideCorrectArgumentsToFormattingMethods")]
    public class ProvideCorrectArgumentsToFormattingMethods : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }    
}
