/*
 * Declares the Usage rule requiring == and != to be overloaded together; its text lives in class
 * attributes, and its code is null.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Usage
{
	/// <summary>
	/// For example, a type that defines operator == as a.X == b.X would define != as !(a == b).
	/// </summary>
	[FriendlyName("Operators should have symmetrical overloads")]
	[RuleName("OperatorsShouldHaveSymmetricalOverloads")]
	[RuleCategory("Usage")]
   [RuleResolution("To fix a violation of this rule, implement both the equality and inequality operators, or remove the one that is present.\r\n\r\n", code: null)]
	[RuleDescriptionAttribute("There are no circumstances where either equality or inequality is applicable to instances of a type, and the opposite operator is undefined. Types typically implement the inequality operator by returning the negated value of the equality operator.\r\n\r\nThe C# compiler issues an error for violations of this rule.\r\n\r\n")]
	public class OperatorsShouldHaveSymmetricalOverloads : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
