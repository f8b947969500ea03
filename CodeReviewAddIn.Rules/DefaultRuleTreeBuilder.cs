using System;
using System.Collections.Generic;
using System.IO;
using AddInCore.Services;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// This class is the default builder to the rule tree.
    /// </summary>
    public class DefaultRuleTreeBuilder : AbstractRuleTreeBuilder
    {
        /// <summary>
        /// Creates one empty list per supported category. This must run before BuildBuiltInRules,
        /// which indexes Tree by category and relies on every category already having a list.
        /// </summary>
        public override void BuildCategories()
        {
            lock (Tree.SyncRoot)
            {
                List<string> categories = RuleCategoryHelper.GetSupportedCategories();

                foreach (string category in categories)
                {
                    // A category already in the tree, for example from a second call, stops the
                    // build with an exception instead of adding it again.
                    if (Tree.ContainsKey(category))
                        throw new ApplicationException(
                            string.Format("Cannot insert category {0} because it is already exist", category)
                            );
                    Tree.Add(category, new List<IRule>());
                }
            }
        }

        public override void BuildBuiltInRules()
        {
            RuleReader reader = new RuleReader();
            IRule[] rules = ReflectionHelper.FindInCurrent<IRule>(typeof(IRule));
            if (rules != null && rules.Length > 0)
            {
                lock (Tree.SyncRoot)
                {
                    foreach (IRule rule in rules)
                    {
                        // The reflection finds CustomRule too; custom rules come from
                        // BuildCustomRules alone.
                        if (rule is CustomRule)
                            continue;
                        // One reader is reused by pointing it at each rule in turn. A rule with
                        // several categories is added to every matching list.
                        reader.SetRuleToRead(rule);
                        List<string> categories = reader.GetCategories();
                        foreach (string category in categories)
                        {
                            ((List<IRule>)Tree[category]).Add(rule);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds each rule file of the Custom Rules folder to the Custom category.
        /// </summary>
        public override void BuildCustomRules()
        {
            IConfigService config = ServiceManager.Instance.GetService<ConfigService>(typeof(ConfigService));
            if (!Directory.Exists(config.CustomRulesDirectoryPath))
                return;

            CustomRuleReader reader = new CustomRuleReader();
            lock (Tree.SyncRoot)
            {
                foreach (string file in Directory.GetFiles(config.CustomRulesDirectoryPath, "*.xml"))
                {
                    reader.SetRuleToRead(file);
                    ((List<IRule>)Tree["Custom"]).Add(new CustomRule(reader.Rule));
                }
            }
        }
    }
}
