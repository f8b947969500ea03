/*
 * An IRule that stores the RuleDescription passed to its constructor and returns it from the
 * RuleDescription property. Its attributes set only the Custom category, empty names and a bare
 * RuleResolution, which leaves HasResolution false.
 */
using System;

namespace CodeReviewAddIn.Rules
{
    [RuleCategory("Custom")]
    [RuleName("")]
    [RuleDescription("")]
    [RuleResolution]
    [FriendlyName("")]
    public class CustomRule:IRule
    {
        RuleDescription _desc;
        public RuleDescription RuleDescription
        {
            get { return _desc; }
        }

        /// <summary>
        /// With this constructor _desc stays null, so RuleDescription returns null.
        /// </summary>
        public CustomRule()
        {           
        }
        
        
        public CustomRule(RuleDescription desc)
        {
            _desc = desc;
        }
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
