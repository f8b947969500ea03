/*
 * Abstract contract for reading a rule's metadata. The getters take no arguments, so the rule they
 * describe is the object handed to SetRuleToRead. GetRuleResolution returns advice text and code
 * through two out strings.
 */
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules
{
    public abstract class AbstractRuleReader
    {
        public abstract List<string> GetCategories();
        public abstract string GetRuleName();
        public abstract void GetRuleResolution(out string resolution, out string code);
        public abstract string GetRuleFriendlyName();
        public abstract string GetRuleDescription();
        public abstract void SetRuleToRead(object rule);
    }
}
