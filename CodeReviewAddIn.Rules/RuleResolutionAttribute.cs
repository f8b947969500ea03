using System;

namespace CodeReviewAddIn.Rules
{
    /// <summary>
    /// Only one instance is allowed per rule class, so each rule carries at most one resolution
    /// text and sample.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RuleResolutionAttribute : Attribute
    {
        /// <summary>
        /// This text is what Resolution returns when the parameterless constructor is used.
        /// HasResolution then stays false, so consumers should check that flag rather than the
        /// text.
        /// </summary>
        const string DEFAULT_RESOLUTION_MESSAGE = "There is no resolution options set.";
        bool _hasResolution;
        string _resolution;
        string _code;
        
        /// <summary>
        /// Sets HasResolution to true even when code is null or empty. Several rules pass null, or
        /// leave code out, because they have a resolution message but no sample.
        /// </summary>
        public RuleResolutionAttribute(string resolution, string code = null)
        {
            _resolution = resolution;
            _code = code;
            _hasResolution = true;
        }

        /// <summary>
        /// Used as [RuleResolution] with no arguments, for example on CustomRule. Code stays null
        /// in this case.
        /// </summary>
        public RuleResolutionAttribute()
        {
            _resolution = DEFAULT_RESOLUTION_MESSAGE;
            _hasResolution = false;
        }

        public string Resolution
        {
            get { return _resolution; }
        }

        /// <summary>
        /// Sample source whose string literals use single quotes and CRLF line breaks. It is null
        /// when a rule supplies only a message.
        /// </summary>
        public string Code
        {
            get { return _code; }
        }

        /// <summary>
        /// True only when the two-argument constructor was used, whatever the message or code
        /// values are.
        /// </summary>
        public bool HasResolution
        {
            get { return _hasResolution; }
        }
    }
}
