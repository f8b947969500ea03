/*
 * Holds the five texts that describe one rule, its internal name, display name, description,
 * resolution and sample code, in a serializable object. The five-argument constructor rejects a
 * null or empty name, display name or description. The parameterless constructor and the public
 * setters accept any value, including null.
 */
using System;

namespace CodeReviewAddIn.Rules
{
    [Serializable]
    public class RuleDescription : IRuleDescription
    {
        /// <summary>
        /// The internal name of the rule.
        /// </summary>
        private string _ruleName;

        /// <summary>
        /// Friendly name of the rule.
        /// </summary>
        private string _friendlyName;

        /// <summary>
        /// The description of the rule.
        /// </summary>
        private string _desc;

        /// <summary>
        /// Sample source code for the rule.
        /// </summary>
        private string _code;

        /// <summary>
        /// the resolution of the rule.
        /// </summary>
        private string _resolution;

        /// <summary>
        /// Leaves all five fields null until the setters fill them.
        /// </summary>
        public RuleDescription()
        {

        }

        public RuleDescription(string ruleName, string friendlyName, string desc, string resolution, string code)
        {
            // Null and empty strings both raise ArgumentNullException here. Resolution and code
            // are not checked, so a rule with no sample can pass null for code.
            if (string.IsNullOrEmpty(ruleName)) throw new ArgumentNullException("ruleName");
            if (string.IsNullOrEmpty(friendlyName)) throw new ArgumentNullException("friendlyName");
            if (string.IsNullOrEmpty(desc)) throw new ArgumentNullException("desc");

            this._ruleName = ruleName;
            this._friendlyName = friendlyName;
            this._desc = desc;
            this._resolution = resolution;
            this._code = code;            
        }


        #region IRuleDescription Members

        /// <summary>
        /// No setter validates its value, so an empty name that the constructor would reject can
        /// still be stored afterwards.
        /// </summary>
        public string RuleName
        {
            get { return this._ruleName; }
            set
            {
                this._ruleName = value;
            }
        }

        public string FriendlyName
        {
            get { return this._friendlyName; }
            set
            {
                this._friendlyName = value;
            }
        }

        public string Description
        {
            get { return this._desc; }
            set
            {
                this._desc = value;
            }
        }

        public string Resolution
        {
            get { return this._resolution; }
            set
            {
                this._resolution = value;
            }
        }

        public string Code
        {
            get { return _code; }
            set
            {
                this._code = value;
            }
        }
        
        #endregion
    }
}
