/*
 * Declares a Design-category rule about namespaces that hold few types. The threshold of five
 * appears only in the description text, and the resolution's sample code argument is an empty
 * verbatim string.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"A namespace should generally have more than five types.")]

    [RuleCategory("Design")]
    [RuleName("AvoidNamespacesWithFewTypes")]
    [FriendlyName("Avoid namespaces with few types")]
    [RuleResolution("To fix a violation of this rule, try to combine namespaces that contain a small number of types into a single namespace.",
        @"")]

    public class AvoidNamespacesWithFewTypes : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {

            // Throws on every call, so nothing is counted.
            throw new Exception("The method or operation is not implemented.");
           
            }
        }
    }
