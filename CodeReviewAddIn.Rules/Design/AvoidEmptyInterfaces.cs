/*
 * Declares the design rule against interfaces that have no members. All of its content sits in
 * attributes: category, key name, display name, description, and a resolution whose second
 * argument holds sample C# source showing the violation.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    [RuleCategory("Design")]
    [RuleDescription("Interfaces are meant to contain members that specify a set of behaviors. To mark or label a class, use an attribute instead of an empty interface.")]
    [RuleName("AvoidEmptyInterfaces")]
    [FriendlyName("Avoid empty interfaces")]
    [RuleResolution("Remove the interface or add members to it. If the empty interface is being used to label a set of types, replace the interface with a custom attribute.", 
        "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   public interface BadInterface\r\n   {\r\n      // Violates rule: AvoidEmptyInterfaces.\r\n      \r\n   }\r\n}")]
    public class AvoidEmptyInterfaces : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
