/*
 * Gives InstantiateArgumentExceptionsCorrectly the Usage category through class attributes. Its
 * description lists the one- and two-string constructors of ArgumentException and three derived
 * types, whose argument order differs. ArgumentException takes the message first and then
 * paramName, while ArgumentNullException, ArgumentOutOfRangeException and
 * DuplicateWaitObjectException take the parameter name first. For example, new
 * ArgumentNullException("value") names the parameter, while new ArgumentException("value") treats
 * the same text as the message. RuleResolution gets null as the sample, so HasResolution is true
 * while Code is null.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, call a constructor that takes a message, a 
    /// parameter name, or both, and make sure the arguments are proper for the type 
    /// of ArgumentException being called.
    /// </summary>
    [RuleDescriptionAttribute("Instead of calling the default constructor, call one of the constructor overloads that allows a more meaningful exception message to be provided. The exception message should target the developer and clearly explain the error condition and how to correct or avoid the exception.\r\n\r\nThe signatures of the one and two string constructors of ArgumentException and its derived types are not consistent with respect to the message and paramName parameters. Make sure these constructors are called with the correct string arguments. The signatures are as follows:\r\n\r\nArgumentException(string message)\r\n\r\nArgumentException(string message, string paramName)\r\n\r\nArgumentNullException(string paramName)\r\n\r\nArgumentNullException(string paramName, string message)\r\n\r\nArgumentOutOfRangeException(string paramName)\r\n\r\nArgumentOutOfRangeException(string paramName, string message)\r\n\r\nDuplicateWaitObjectException(string parameterName)\r\n\r\nDuplicateWaitObjectException(string parameterName, string message)\r\n\r\n")]
    [RuleCategory("Usage")]
    [RuleResolution("To fix a violation of this rule, call a constructor that takes " + 
                            "a message, a parameter name, or both, and make sure the " + 
                            "arguments are proper for the type of ArgumentException " + 
                            "being called." + 
                            "\r\n\r\n", null)]
    [RuleName("InstantiateArgumentExceptionsCorrectly")]
    [FriendlyName("Instantiate argument exceptions correctly")]
    public class InstantiateArgumentExceptionsCorrectly:IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
