using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary>
    /// To fix a violation of this rule, replace the term with the preferred 
    /// alternative term. 
    /// </summary>
    [RuleCategory("NamingConvension")]
    [RuleName("UsePreferredTerms")]
    [FriendlyName("Use preferred terms")]
    [RuleResolution("To fix a violation of this rule, replace the term " + 
                            "with the preferred alternative term.",null)]
    [RuleDescriptionAttribute("Use preferred terms over deprecated alternates.")]
    public class UsePreferredTerms:IRule
    {
        #region IRule Members

        /// <summary>
        /// Always throws, because automatic checking is not implemented. The rule's metadata lives
        /// only in its attributes, and its resolution has a message but no code sample.
        /// </summary>
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
