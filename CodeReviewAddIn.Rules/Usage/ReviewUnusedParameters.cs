/*
 * Declares a Usage-category rule asking for review of parameters that non-virtual methods never
 * read, with its texts in attributes and no sample code. Its resolution separates the breaking
 * remedies, removing the parameter or making the method static, from the non-breaking one of using
 * the parameter.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary> CodeReview rule.
   /// </summary>
    [RuleDescription("Review parameters in non-virtual methods that are not used in the method body to insure no correctness exists around failure to access them. Unused parameters incur maintenance and performance costs. Sometimes a violation of this rule can point to an implementation bug in the method (i.e. the parameter should actually have been used in the method body). Exclude warnings of this rule if the parameter has to exist because of backward compatibility.\r\n\r\n")]

    [RuleName("ReviewUnusedParameters")]
    [FriendlyName("Review unused parameters")]
    [RuleResolution("To fix a violation of this rule, remove the unused parameter (a breaking change) or use the parameter in the method body (a non-breaking change). If the this parameter is reported, change the method declaration to include the static (Shared in Visual Basic) modifier (a breaking change).\r\n\r\n")]
    [RuleCategory("Usage")]
    public class ReviewUnusedParameters : IRule
   {
       public IRuleValidationResult Validate()
       {
           // Throws System.Exception on every call, so no unused parameter is ever reported.
           throw new Exception("The method or operation is not implemented.");
       }

    }
}
