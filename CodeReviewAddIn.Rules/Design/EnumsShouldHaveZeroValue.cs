/*
 * Declares the Design rule requiring enums to define a zero value, with its description,
 * resolution and sample held in class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	// In the sample, TraceLevel gives Off the value 0, and TraceOptions names its zero member None
	// and gives each flag a distinct power of two. BadTraceOptions gives CallStack the value 0, so
	// the check in Main always passes. LogicalStack | Timestamp is 0x01 | 0x04 = 0x05, and 0x05 &
	// 0 = 0, which equals CallStack even though CallStack was never set.
	[RuleName("EnumsShouldHaveZeroValue")]
	[RuleDescriptionAttribute("An enum should generally have a zero value. If the enum is not decorated with the Flags attribute, it should have a member with a value of zero that represents the empty state. Optionally, this value is named 'None'. For a Flags-attributed enum, a zero-valued member is optional and, if it exists, should always be named 'None'. This value should indicate that no values have been set in the enum. Using a zero-valued member for other purposes is contrary to the use of the Flags attribute in that the bitwise AND and OR operators are useless with the member.")]
	[RuleResolution
	(
		"To fix a violation of this rule for non-flags attributed enumerations define a member with the value of zero; this is a non-breaking change. For flags-attributed enumerations that define a zero-valued member, name this member 'None' and delete any other members with a value of zero; this is a breaking change.",
		code:
			@"using System;

namespace DesignLibrary
{
   public enum TraceLevel
   {
      Off     = 0,
      Error   = 1,
      Warning = 2,
      Info    = 3,
      Verbose = 4
   }

   [Flags]
   public enum TraceOptions
   {
      None         =    0,
      CallStack    = 0x01,
      LogicalStack = 0x02,
      DateTime     = 0x04,
      Timestamp    = 0x08,
   }

   [Flags]
   public enum BadTraceOptions
   {
      CallStack    =    0,
      LogicalStack = 0x01,
      DateTime     = 0x02,
      Timestamp    = 0x04,
   }

   class UseBadTraceOptions
   {
      static void Main()
      {
         // Set the flags.
         BadTraceOptions badOptions = 
            BadTraceOptions.LogicalStack | BadTraceOptions.Timestamp;

         // Check whether CallStack is set.
         if((badOptions & BadTraceOptions.CallStack) == 
             BadTraceOptions.CallStack)
         {
            // This 'if' statement is always true.
         }
      }
   }
}"
				)]
	[RuleCategory("Design")]
	[FriendlyName("Enums should have zero value")]
	public class EnumsShouldHaveZeroValue : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}

}
