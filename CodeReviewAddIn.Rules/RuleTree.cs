/*
 * Keeps rules grouped by category in a Hashtable. BuildTree has a director drive the default
 * builder and adopts the table it returns, and GetRule scans one category's list, naming each rule
 * through a reader chosen by the factory.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CodeReviewAddIn.Rules
{
    public class RuleTree : IRuleTree
    {
        private Hashtable _theTree = null;

        public RuleTree()
        {
            // The table starts empty, so GetRule returns null for every category until BuildTree
            // swaps in the built table.
            _theTree = new Hashtable();
        }

        public Hashtable Tree
        {
            get { return _theTree; }
        }

        public void BuildTree()
        {
            AbstractRuleTreeBuilder builder = new DefaultRuleTreeBuilder();

            //---Build the tree -----
            RuleTreeDirector theDirector = new RuleTreeDirector();
            theDirector.Construct(builder);

            //--- Retrieve the tree ----
            _theTree = builder.GetRuleTree();
        }

        public IRule GetRule(string categoryName, string ruleName)
        {
            IRule returnRule = null;
            AbstractRuleReader theReader = null;
            // A missing key and a value that is not a List<IRule> both give null here, which leads
            // to the early return.
            List<IRule> rulesByCategory = _theTree[categoryName] as List<IRule>;

            if (rulesByCategory == null || rulesByCategory.Count == 0)
            {
                return null;
            }

            foreach(IRule rule in rulesByCategory)
            {
                // Each rule is read with the reader that suits it, so custom rules are read too.
                theReader = RuleReaderFactory.GetRuleReader(rule);
                theReader.SetRuleToRead(rule);

                // Case is ignored, so asking for avoidemptyinterfaces matches a reader reporting
                // AvoidEmptyInterfaces. The first match wins, and any later rule with the same
                // name is never reached.
                int compareResult = String.Compare(ruleName, theReader.GetRuleName(), true);

                if(compareResult == 0)
                {
                    returnRule = rule;
                    break;
                }
            }

            return returnRule;
        }  
    }
}
