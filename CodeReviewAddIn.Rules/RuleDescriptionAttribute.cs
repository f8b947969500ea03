/*
 * Attribute holding a rule's description text, at most one per class, that refuses null or empty
 * text when it is constructed.
 */
using System;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// short description of the rule.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RuleDescriptionAttribute : Attribute
    {
        private string _desc;

        public RuleDescriptionAttribute(string description)
        {
            // Stored before validation because _validateDescription checks the field, not the
            // argument.
            _desc = description;
            _validateDescription();
        }

        public string Description
        {
            get { return _desc; }
        }

        private void _validateDescription()
        {
            if (string.IsNullOrEmpty(_desc))
                throw new ArgumentNullException("_desc");
        }
    }
}
