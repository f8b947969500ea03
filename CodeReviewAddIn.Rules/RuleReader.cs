/*
 * Reads a built-in rule's metadata from the attributes on its class. SetRuleToRead stores the rule
 * in _theRule and must come first, since every getter passes that field to
 * ReflectionHelper.GetAttribute along with the attribute type it wants. GetCategories accepts one
 * or more category attributes. Name, friendly name, description and resolution each demand exactly
 * one, and any other count, or a null result, raises ApplicationException.
 */
using System;
using System.Collections.Generic;


namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// Reader for the default rules.
    /// </summary>
    public class RuleReader : AbstractRuleReader
    {
        /// <summary>
        /// The rule whose class attributes the getters inspect; set only by SetRuleToRead.
        /// </summary>
        IRule _theRule;

        public override void SetRuleToRead(object ruleObj)
        {
            // 'as' turns an object that is not an IRule into null, so a wrong type is reported the
            // same way as a null argument.
            IRule testRule = ruleObj as IRule;
            if (testRule == null)
                throw new ArgumentNullException("ruleToRead");
                    
            _theRule = testRule;
        }

        public override List<string> GetCategories()
        {
            RuleCategoryAttribute[] catAttrs =
                ReflectionHelper.GetAttribute<IRule, RuleCategoryAttribute>(_theRule,
                     typeof(RuleCategoryAttribute));

            // A null array and an empty one both mean the rule declares no category.
            if (catAttrs == null || catAttrs.Length == 0)
                throw new ApplicationException("Cannot find gategories.");

            var result = new List<string>(); 
            foreach (RuleCategoryAttribute cat in catAttrs)
                result.Add(cat.Category);

            return result;
        }

        public override string GetRuleName()
        {
            RuleNameAttribute[] nameAttrs =
                ReflectionHelper.GetAttribute<IRule, RuleNameAttribute>(_theRule,
                 typeof(RuleNameAttribute));

            // Exactly one name is required: zero matches and two matches both fail.
            if (nameAttrs == null || nameAttrs.Length != 1)
                throw new ApplicationException("Cannot find rule name.");

            return nameAttrs[0].Name;
        }

        public override void GetRuleResolution(out string resolution,out string code)
        {
            // Both outs get empty strings before the lookup, so they hold a value before any
            // attribute is read.
            resolution = code = string.Empty;
            RuleResolutionAttribute[] resolAttrs =
                ReflectionHelper.GetAttribute<IRule, RuleResolutionAttribute>(_theRule,
                 typeof(RuleResolutionAttribute));

            if (resolAttrs == null || resolAttrs.Length != 1)
                throw new ApplicationException("Cannot find rule name.");

            // Advice text and code sample come from the same single attribute.
            resolution = resolAttrs[0].Resolution;
            code = resolAttrs[0].Code;
        }

        public override string GetRuleFriendlyName()
        {
            FriendlyNameAttribute[] friendlyAttrs =
                ReflectionHelper.GetAttribute<IRule, FriendlyNameAttribute>(_theRule,
                 typeof(FriendlyNameAttribute));

            if (friendlyAttrs == null || friendlyAttrs.Length != 1)
                throw new ApplicationException("Cannot find friendly rule name.");

            return friendlyAttrs[0].FriendlyName;
        }

        public override string GetRuleDescription()
        {
            RuleDescriptionAttribute[] descAttrs =
                ReflectionHelper.GetAttribute<IRule, RuleDescriptionAttribute>(_theRule,
                 typeof(RuleDescriptionAttribute));

            if (descAttrs == null || descAttrs.Length != 1)
                throw new ApplicationException("Cannot find rule description.");

            return descAttrs[0].Description;
        }
    }
}
