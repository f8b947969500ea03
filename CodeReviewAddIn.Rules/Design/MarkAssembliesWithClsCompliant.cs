/*
 * Declares a Design-category rule on stating CLS compliance, with an IRule Validate that throws on
 * every call. Its description and resolution attributes carry the same text word for word. That
 * text covers two conditions for a CLSCompliant element with noncompliant members: those members
 * are marked CLSCompliant(false), and each one gets a compliant alternative.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Assemblies should explicitly state their Cls compliance using the CLSCompliant attribute. An assembly without this attribute is not CLS-compliant. Assemblies, modules, and types can be CLS-compliant even if some parts of the assembly, module, or type are not CLS-compliant. The following rules apply: 1) If the element is marked CLSCompliant, any noncompliant members must have the CLSCompliant attribute present with its argument set to false. 2) A comparable CLS-compliant alternative member must be supplied for each member that is not CLS-compliant.")]

    [RuleCategory("Design")]
    [RuleName("MarkAssembliesWithClsCompliant")]
    [RuleResolution("Assemblies should explicitly state their Cls compliance using the CLSCompliant attribute. An assembly without this attribute is not CLS-compliant. Assemblies, modules, and types can be CLS-compliant even if some parts of the assembly, module, or type are not CLS-compliant. The following rules apply: 1) If the element is marked CLSCompliant, any noncompliant members must have the CLSCompliant attribute present with its argument set to false. 2) A comparable CLS-compliant alternative member must be supplied for each member that is not CLS-compliant.",
        @"using System;

[assembly:CLSCompliant(true)]
namespace DesignLibrary {}")]
    [FriendlyName("Mark assemblies with CLSCompliant")]

    public class MarkAssembliesWithClsCompliant : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // The sample places [assembly: CLSCompliant(true)] after the using directive and
            // before the namespace, which is where C# requires an assembly-level attribute to go.
            // This method throws instead of checking for the attribute.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
