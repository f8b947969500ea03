/*
 * Declares the Portability rule about misaligned fields in explicit-layout structs; it gives prose
 * guidance only, with null code.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Portability
{
   /// <summary>
   /// As an example of the alignment rule, a 4-byte int may sit at offset 0, 4 or 8 but not at 2.
   /// An 8-byte long at offset 4 is misaligned, because 4 is not a multiple of 8.
   /// </summary>
   [RuleResolution("All fields that are smaller than 8 bytes must have offsets that are multiple of their size, and fields that are 8 bytes or greater must have offsets that are a multiple of 8. Another solution is to use LayoutKind.Sequential instead of LayoutKind.Explicit if reasonable.", code: null)]
   [FriendlyName("Value type fields should be portable")]
   [RuleCategory("Portability")]
	[RuleDescription("Structures with explicit layout containing misaligned fields cause crashes on 64 bit platforms.")]
	[RuleName("ValueTypeFieldsShouldBePortable")]
	public class ValueTypeFieldsShouldBePortable : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
