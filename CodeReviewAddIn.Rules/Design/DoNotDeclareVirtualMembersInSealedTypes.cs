/*
 * Declares the design rule against virtual members on sealed types through attributes alone. Its
 * resolution passes an empty string as the sample code, where sibling rules pass a C# snippet.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    [RuleDescription("Sealed types cannot be extended, and virtual members are only useful if you can extend the declaring type.")]
    [RuleResolution("To fix a violation of this rule, make the method non-virtual or make the type inheritable.", 
        "")]
    [RuleName("DoNotDeclareVirtualMembersInSealedTypes")]
    [RuleCategory("Design")]
    [FriendlyName("Do not declare virtual members in sealed types")]
    public class DoNotDeclareVirtualMembersInSealedTypes : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
