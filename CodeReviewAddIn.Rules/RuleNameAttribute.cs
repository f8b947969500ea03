/*
 * Stores a rule's display name and rejects a null or empty name when the attribute is constructed,
 * which happens when it is read through reflection.
 */
using System;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// Provides a human-readable name for a CodeReview Rule.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RuleNameAttribute : Attribute
    {
        private string _name;

        public RuleNameAttribute(string ruleName)
        {
            _name = ruleName;
            _validateName();
        }

        public string Name { get { return _name; } }

        private void _validateName()
        {
            // An empty string also throws ArgumentNullException.
            if (string.IsNullOrEmpty(_name)) throw new ArgumentNullException("_name");
        }
    }
}
