using System.Collections;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// Template for filling a rule tree; subclasses decide how categories, built-in rules and
    /// custom rules are added.
    /// </summary>
    public abstract class AbstractRuleTreeBuilder
    {
        /// <summary>
        /// Created in the constructor, so it is non-null unless a subclass sets Tree to null.
        /// </summary>
        private Hashtable _theTree;

        public abstract void BuildCategories();

        /// <summary>
        /// This method is the template method for adding the 
        /// built-in rules.
        /// </summary>
        public abstract void BuildBuiltInRules();

        /// <summary>
        /// This method is the template method for adding the 
        /// custom rules.
        /// </summary>
        public abstract void BuildCustomRules();

        /// <summary>
        /// Subclasses may swap the whole table; GetRuleTree returns whatever was set last.
        /// </summary>
        protected Hashtable Tree
        {
            get { return _theTree; }
            set
            {
                _theTree = value;
            }
        }

        protected AbstractRuleTreeBuilder()
        {
            _theTree = new Hashtable();
        }

        /// <summary>
        /// Returns the live table, not a copy, so callers' changes show in the builder.
        /// </summary>
        public virtual Hashtable GetRuleTree()
        {
            return _theTree;
        }
    }
}
