/*
 * Declares a serializable attribute, allowed once per class, whose only state is a category string
 * given to the constructor and replaceable through Category.
 */
using System;

namespace CodeReviewAddIn.Rules
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RuleAttribute : Attribute
    {
        string _category;
        public string Category
        {
            set { _category = value; }
            get { return _category; }
        }        
        public RuleAttribute(string category)
        {
            _category = category;            
        }
    }
}
