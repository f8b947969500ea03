/*
 * Declares the Design rule against catching Exception or SystemException, with its identity and
 * guidance held in class attributes. The resolution attribute pairs a prose fix with a sample
 * program written as a verbatim string.
 */
using System;
using System.IO;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	// In the sample, GenericExceptionsCaught shows both violations, a catch of SystemException and
	// a bare catch. GenericExceptionsCaughtFixed narrows the first to FileNotFoundException and
	// ends the second with throw;, which rethrows the same exception with its original stack
	// trace. The sample writes its string literals with single quotes, so they sit inside the
	// verbatim string without doubled double quotes.
	[RuleDescription("You should not catch Exception or SystemException. Catching generic exception types can hide run-time problems from the library user, and can complicate debugging. You should catch only those exceptions that you can handle gracefully.")]
	[FriendlyName("Do not catch general exception types")]
	[RuleResolution
	(
		resolution: "To fix a violation of this rule, catch a more specific exception, or re-throw the general exception as the last statement in the catch block.",
		code: 
@"using System;
using System.IO;

namespace DesignLibrary
{
    // Creates two violations of the rule.
    public class GenericExceptionsCaught
    {
        FileStream inStream;
        FileStream outStream;

        public GenericExceptionsCaught(string inFile, string outFile)
        {
            try
            {
                inStream = File.Open(inFile, FileMode.Open);
            }
            catch(SystemException e)
            {
                Console.WriteLine('Unable to open {0}.', inFile);
            }

            try
            {
                outStream = File.Open(outFile, FileMode.Open);
            }
            catch
            {
                Console.WriteLine('Unable to open {0}.', outFile);
            }
        }
    }

    public class GenericExceptionsCaughtFixed
    {
        FileStream inStream;
        FileStream outStream;

        public GenericExceptionsCaughtFixed(string inFile, string outFile)
        {
            try
            {
                inStream = File.Open(inFile, FileMode.Open);
            }

            // Fix the first violation by catching a specific exception.
            catch(FileNotFoundException e)
            {
                Console.WriteLine('Unable to open {0}.', inFile);
            }

            try
            {
                outStream = File.Open(outFile, FileMode.Open);
            }

            // Fix the second violation by re-throwing the generic 
            // exception at the end of the catch block.
            catch
            {
                Console.WriteLine('Unable to open {0}.', outFile);
                throw;
            }
        }
    }
}"
				)]
	[RuleName("DoNotCatchGeneralExceptionTypes")]
	[RuleCategory("Design")]
	public class DoNotCatchGeneralExceptionTypes : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
