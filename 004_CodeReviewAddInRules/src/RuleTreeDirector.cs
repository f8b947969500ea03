namespace CodeReviewAddIn.Rules
{
    public class RuleTreeDirector
    {
        /// <summary>
        /// Categories are built first, then the rules of the self set, then custom rules.
        /// </summary>
        public void Construct(AbstractRuleTreeBuilder builder)
        {
            builder.BuildCategories();
            builder.BuildOfTheSelfRules();
            builder.BuildCustomRules();
        }
    }
}
