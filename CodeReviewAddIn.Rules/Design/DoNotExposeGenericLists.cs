/*
 * Gives DoNotExposeGenericLists the Design category and a description that contrasts List<T> with
 * Collection<T>, ReadOnlyCollection<T> and KeyedCollection<K,V>. Its RuleResolution receives an
 * empty string as the sample, so HasResolution is true and Code is non-null but holds no text. A
 * check of Code against null alone would therefore still count a sample as present.
 */
using System;
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// To fix a violation of this rule, change the System.Collections.Generic.List 
    /// type to one of the generic collections designed for inheritance.
    /// </summary>
    [RuleResolution("To fix a violation of this rule, change the System.Collections.Generic.List type to one of the generic collections designed for inheritance."
                        , "")]
    [RuleDescriptionAttribute("Do not expose List<T> in object models. Use Collection<T>, ReadOnlyCollection<T> or KeyedCollection<K,V> instead. List<T> is meant to be used from implementation, not in object model API. List<T> is optimized for performance at the cost of long term versioning. For example, if you return List<T> to the client code, you will not ever be able to receive notifications when client code modifies the collection.")]
    [RuleName("DoNotExposeGenericLists")]
    [FriendlyName("Do not expose generic lists")]
    [RuleCategory("Design")]
    public class DoNotExposeGenericLists:IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
