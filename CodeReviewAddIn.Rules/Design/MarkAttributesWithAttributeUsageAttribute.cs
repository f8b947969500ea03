/*
 * Declares the Design rule asking custom attribute classes to carry AttributeUsageAttribute; the
 * description, resolution and sample are class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
   // The sample contrasts two otherwise identical attribute classes. BadCodeMaintainerAttribute
   // declares no usage. GoodCodeMaintainerAttribute combines AttributeTargets flags with bitwise
   // OR, so it may be applied only to classes, enums, interfaces and delegates. AllowMultiple and
   // Inherited are left at their defaults, false and true.
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, specify targets for the attribute using AttributeUsageAttribute. See the following example.", 
      code: @"using System;

namespace DesignLibrary
{
// Violates rule: MarkAttributesWithAttributeUsage.

   public sealed class BadCodeMaintainerAttribute :Attribute 
   {
      string developer;

      public BadCodeMaintainerAttribute(string developerName)
      {
         developer = developerName;
      }
      public string DeveloperName
      {
         get 
         {
            return developer;
         }
      }
   }
// Satisfies rule: Attributes specify AttributeUsage.

   // The attribute is valid for type-level targets.
   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
   public sealed class GoodCodeMaintainerAttribute :Attribute 
   {
      string developer;

      public GoodCodeMaintainerAttribute(string developerName)
      {
         developer = developerName;
      }
      public string DeveloperName
      {
         get 
         {
            return developer;
         }
      }
   }
}")]
   [RuleDescription("The AttributeUsage attribute specifies the targets that are valid for the attribute (see System.AttributeTargets), whether an attribute can appear on a target more than once, and whether the attribute is inheritable.")]
   [RuleName("MarkAttributesWithAttributeUsage")]
   [FriendlyName("Mark attributes with AttributeUsageAttribute")]
	public class MarkAttributesWithAttributeUsage : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
