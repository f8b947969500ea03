/*
 * Declares a NamingConvension rule that parameter names stay distinct from member names. It
 * carries only texts and a resolution with no sample.
 */
using System;


namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Parameter names should be distinct from member names.")]

    [RuleCategory("NamingConvension")]
    [RuleName("ParameterNamesShouldNotMatchMemberNames")]
    [FriendlyName("Parameter names should not match member names")]
    [RuleResolution("Select a parameter name that does not match the member name.")]


    public class ParameterNamesShouldNotMatchMemberNames : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Throws on every call instead of returning a result.
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
