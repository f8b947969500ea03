/*
 * Marks a rule class with a category name, checked against the supported list as soon as the
 * attribute is constructed.
 */
using System;

namespace CodeReviewAddIn.Rules
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RuleCategoryAttribute : Attribute
    {
        private string _category;

        public RuleCategoryAttribute(string categoryName)
        {
            _category = categoryName;
            _validateCategory();
        }

        public string Category
        {
            get { return _category; }
        }
        private void _validateCategory()
        {
            // An empty name counts as missing too, and is rejected before the supported-list check
            // runs.
            if (string.IsNullOrEmpty(_category))
                throw new ArgumentNullException("_category");
            if (!RuleCategoryHelper.IsSupportedCategory(_category))
                throw new NotSupportedException("_category");
        }
    }
}
