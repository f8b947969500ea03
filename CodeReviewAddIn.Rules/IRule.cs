/*
 * Defines the shared contracts: a rule validates into a result carrying an outcome and a message,
 * a description exposes text properties, and a rule tree holds rules in a Hashtable looked up by
 * category and name.
 */
using System.Collections;

namespace CodeReviewAddIn.Rules
{
    public interface IRule
    {
        IRuleValidationResult Validate();
    }

    public interface IRuleDescription
    {
        #region Properties
        
        string Code { get; set; }
        string Description { get; set; }
        string FriendlyName { get; set; }
        string Resolution { get; set; }
        string RuleName { get; set; }    
        #endregion
            
    }

    public interface IRuleTree
    {
        Hashtable Tree
        {
            get;
        }

        void BuildTree();
        IRule GetRule(string categoryName, string ruleName);

    }

    public interface IRuleValidationResult
    {
        #region Properties

        ValidationResult Result { get; }
        string Message { get; }

        #endregion
    }

    public enum ValidationResult : uint
    {
        /// <summary>
        /// As the zero value, NotSet is what an unassigned result reads as; Success is 1 and
        /// Failure is 2.
        /// </summary>
        NotSet = 0,
        Success,
        Failure
    }

}
