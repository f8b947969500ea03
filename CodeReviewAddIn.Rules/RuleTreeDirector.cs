namespace CodeReviewAddIn.Rules
{
    public class RuleTreeDirector
    {
        /// <summary>
        /// Categories are built first, then the built-in rules, then custom rules.
        /// </summary>
        public void Construct(AbstractRuleTreeBuilder builder)
        {
            builder.BuildCategories();
            builder.BuildBuiltInRules();
            builder.BuildCustomRules();
        }
    }
}
