using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Prefix interface names with the letter I to indicate that the type is an interface, as in IFormattable. Use Pascal casing for interfaces names. Use abbreviations sparingly. Do not use the underscore character. Do use similar names when defining a class/interface pair where the class is a standard implementation of the interface. The names should differ only by the letter I prefixed on the interface name, as with Component and IComponent.")]

    [RuleCategory("NamingConvension")]
    [RuleName("IdentifiersShouldHaveCorrectPrefix")]
    [FriendlyName("Identifiers should have correct prefix")]
    [RuleResolution("Rename the identifier so that it is correctly prefixed.")]

    public class IdentifiersShouldHaveCorrectPrefix : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Throws System.Exception on each call and never yields an IRuleValidationResult.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
