using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// To fix a violation of this rule, replace the method that uses default parameters 
    /// with method overloads that supply the default parameters.
    /// </summary>
    [RuleDescriptionAttribute("Some programming languages do not support default parameters. Replace default parameters with method overloads that supply the default argument.")]
    [RuleCategory("Design")]
    [RuleResolution("To fix a violation of this rule, replace the method that uses default parameters with method overloads that supply the default parameters.", "")]
    [RuleName("DefaultParametersShouldNotBeUsed")]
    [FriendlyName("Default parameters should not be used")]
    public class DefaultParametersShouldNotBeUsed:IRule
    {
        #region IRule Members

        /// <summary>
        /// Always throws, because automatic checking is not implemented. The resolution passes an
        /// empty code string, yet the two-argument constructor still marks HasResolution as true.
        /// </summary>
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
