/*
 * Declares the Usage rule that types overloading == must also override Equals, with the text held
 * in class attributes and null code. The file imports CodeReviewAddIn rather than
 * CodeReviewAddIn.Rules, yet names from CodeReviewAddIn.Rules still resolve, because that
 * namespace encloses this one.
 */
using System;
using CodeReviewAddIn;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// The description is a verbatim string, so its line breaks are literal newlines rather than the
   /// \r\n escapes used by the other rules.
   /// </summary>
   [RuleCategory("Usage")]
   [RuleDescription(
     @"The equality operator is intended to be a syntactically convenient way of accessing the functionality of the Equals method. If you implement the equality operator, its logic must be identical to that of Equals.

The C# compiler issues a warning if your code violates this rule.

")]
   [RuleName("OverrideEqualsOnOverloadingOperatorEquals")]
   [FriendlyName("Override Equals on overloading operator equals")]
    [RuleResolution("To fix a violation of this rule, you should either remove the implementation of the equality operator, or override Equals and have the two methods return the same values. If the equality operator does not introduce inconsistent behavior, you can fix the violation by providing an implementation of Equals that calls the Equals method in the base class.\r\n\r\n", code: null)]
   public class OverrideEqualsOnOverloadingOperatorEquals : IRule
   {
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }	
   }
}
