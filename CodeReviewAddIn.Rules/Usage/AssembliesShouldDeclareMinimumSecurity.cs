/*
 * Declares the usage rule that assemblies make assembly-level permission requests; any one of
 * RequestMinimum, RequestOptional or RequestRefuse satisfies it.
 */
using System;


namespace CodeReviewAddIn.Rules.Usage
{
    // The sample requests the Execution security permission as a minimum and names the Nothing
    // permission set as optional. As the description puts it, an ungranted RequestMinimum stops
    // the assembly from loading, RequestOptional lists permissions used only if granted, and
    // RequestRefuse withholds permissions whatever policy would otherwise grant. The long
    // description holds its paragraph breaks as \r\n escapes inside one attribute string, so any
    // edit must keep those escapes to keep its layout.
    [FriendlyName("Assemblies should declare minimum security")]
    [RuleResolution("To fix a violation of this rule, specify at least one of the assembly-level permission requests.", "using System;\r\nusing System.Security.Permissions;\r\n\r\n[assembly: SecurityPermission(\r\n   SecurityAction.RequestMinimum, Execution = true)]\r\n[assembly: PermissionSet(\r\n   SecurityAction.RequestOptional, Name = 'Nothing')]\r\nnamespace UsageLibrary\r\n{\r\n   public class Test{}")]
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute("Assemblies specify security permission requests to communicate to administrators the minimum permissions that are required to execute the assembly, and to limit security vulnerabilities caused by mistakenly omitting demands at the type and member level. Assemblies should be marked with security permissions requirements by using the following members of the System.Security.Permissions.SecurityAction enumeration:\r\n\r\nRequestMinimum \r\n\r\nRequestOptional \r\n\r\nRequestRefuse \r\n\r\nThis rule is satisfied if any of the actions is specified. Specify RequestMinimum to prevent the assembly from loading if the specified permissions have not been granted to the caller. Use this action when the caller always needs the permission to have access to anything defined in the assembly. Use the RequestOptional security action to specify permissions that are used if granted. When there are permissions that should not be granted to the assembly, specify these using RequestRefuse. If the assembly refuses permissions, it is not granted these permissions, regardless of the permissions it would be granted by the current security policy.\r\n\r\n")]
    [RuleName("AssembliesShouldDeclareMinimumSecurity")]
    public class AssembliesShouldDeclareMinimumSecurity : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
