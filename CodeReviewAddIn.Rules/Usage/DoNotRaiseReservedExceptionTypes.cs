/*
 * Declares a Usage-category rule naming exception types that are too general to throw and those
 * reserved for the runtime. The description is a verbatim string spanning several source lines, so
 * its line breaks and blank lines are part of the text. The resolution instead uses \r\n escapes
 * in a regular string.
 */
using System;


namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"The following exception types are too general to provide sufficient information to the user:

System.Exception 

System.ApplicationException 

System.SystemException 

The following exception types are reserved and should be thrown only by the common language runtime:

System.ExecutionEngineException 

System.IndexOutOfRangeException 

System.NullReferenceException 

System.OutOfMemoryException 

")]
    [FriendlyName("Do not raise reserved exception types")]
    [RuleName("DoNotRaiseReservedExceptionTypes")]
    [RuleCategory("Usage")]
    [RuleResolution("To fix a violation of this rule, change the type of the thrown exception to a specific type that is not one of the reserved types.\r\n\r\n")]

    public class DoNotRaiseReservedExceptionTypes : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Throws on every call.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
