/*
 * Declares the Design rule about assembly strong names; its name, friendly name, category,
 * description and resolution text are all supplied as class attributes rather than as code.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	/// <summary>
	/// The resolution string lists alternative signing procedures separated by \r\n line breaks,
	/// and its code argument is an empty string, so this rule carries prose guidance with no sample
	/// source.
	/// </summary>
	[FriendlyName("Assemblies should have valid strong names")]
	[RuleName("AssembliesShouldHaveValidStrongNames")]
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, use the Strong Name tool (sn.exe) to create a key file and sign the assembly with a strong name using one of the following procedures:\r\nUse the Assembly Linker tool (Al.exe) provided by the .NET Framework SDK.\r\nFor the .NET Framework v1.0 or v1.1, use either the System.Reflection.AssemblyKeyFileAttribute or System.Reflection.AssemblyKeyNameAttribute attribute.\r\nFor the .NET Framework 2.0, use either the /keyfile or /keycontainer compiler option /KEYFILE (Specify Key or Key Pair to Sign an Assembly) or /KEYCONTAINER (Specify a Key Container to Sign an Assembly) linker option in C++).\r\n", code: "")]
	[RuleDescription("Either the assembly has no strong name, an invalid one, or the strong name is valid only because of the computer configuration. The assembly should not be deployed in this state. The most common causes of this are: 1) The assembly's contents were modified after it was signed. 2) The signing process failed. 3) The assembly was delay-signed. 4) A registry key existed that allowed the check to pass (where it would not have otherwise).")]
	public class AssembliesShouldHaveValidStrongNames : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
