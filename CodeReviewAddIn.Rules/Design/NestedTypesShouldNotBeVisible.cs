/*
 * Declares the NestedTypesShouldNotBeVisible rule in the Design category, with its texts and a
 * sample held as attributes on an IRule class whose Validate always throws.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// The description exempts enumerators. The sample nests a public NestedType inside an internal
    /// ParentType, which is the pattern the resolution text says to move into a namespace or make
    /// less visible.
    /// </summary>
    [RuleDescriptionAttribute(
      "Do not use public, protected or protected internal (Protected Friend) nested types as a way of grouping types. Use namespaces for this purpose. There are very limited scenarios where nested types are the best design. Also, nested type member accessibility is not clearly understood by all audiences. Enumerators are exempt from this rule.")]
    [RuleResolution("To fix a violation of this rule, if the nested type is not meant to be externally visible, change the type's accessibility. Otherwise, remove the nested type from its parent. If the purpose of the nesting is to categorize the nested type, use a namespace to create the hierarchy instead.", @"using System;

namespace DesignLibrary
{
    internal class ParentType
    {
        public class NestedType
        {
            public NestedType()
            {
            }
        }

        public ParentType()
        {
            NestedType nt = new NestedType();
        }
    }
}")]
    [FriendlyName("Nested types should not be visible")]
    [RuleCategory("Design")]
    [RuleName("NestedTypesShouldNotBeVisible")]
    public class NestedTypesShouldNotBeVisible : IRule
    {
        /// <summary>
        /// Throws on every call, so no IRuleValidationResult is ever returned.
        /// </summary>
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
