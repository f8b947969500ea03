/*
 * Declares the design rule that assemblies carry a version number, expressed entirely through
 * attributes on a class implementing IRule.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// The resolution attribute takes two strings: advice text, then a sample source file whose
    /// lines are joined with \r\n escapes and which applies an assembly-level version attribute.
    /// </summary>
    [FriendlyName("Mark assemblies with assembly version")]
    [RuleDescriptionAttribute("Assemblies should use version numbers. The version number is considered part of an assembly's identity. Versioning is applied by means of the AssemblyVersion attribute.")]
    [RuleResolution("To fix a violation of this rule, add a version number to the assembly using the System.Reflection.AssemblyKeyFileAttribute attribute. See the followihg example.", "using System;\r\nusing System.Reflection;\r\n\r\n[assembly: AssemblyVersionAttribute('4.3.2.1')]\r\nnamespace DesignLibrary {}")]
    [RuleName("MarkAssembliesWithAssemblyVersion")]
    [RuleCategory("Design")]
    public class MarkAssembliesWithAssemblyVersion : IRule
    {
        public IRuleValidationResult Validate()
        {
 	        throw new Exception("The method or operation is not implemented.");
        }
    }
}
