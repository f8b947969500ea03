/*
 * Declares the Design rule that suggests a params array when a member takes several arguments of
 * the same type; the text and sample are class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// In the sample, BadRepeatArguments has overloads with four and five object parameters.
   /// GoodRepeatArguments keeps the one-, two- and three-argument overloads and adds params
   /// Object[]. A call with five arguments then binds to the params overload in its expanded form,
   /// which packs them into an array of length 5.
   /// </summary>
   [RuleDescription("Several instances of same-type arguments can be better implemented as a parameter array argument. Generally, if a member declares three or more arguments of the same type, consider using a parameter array.")]
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, replace the repeated arguments with a parameter array.", 
      code: 
@"using System;

namespace DesignLibrary
{
   public class BadRepeatArguments
   {
      // Violates rule: ReplaceRepetitiveArgumentsWithParamsArray.
      public void VariableArguments(object obj1, object obj2, object obj3, object obj4) {}
      public void VariableArguments(object obj1, object obj2, object obj3, object obj4, object obj5) {}
   }

   public class GoodRepeatArguments
   {
       public void VariableArguments(object obj1) {}
       public void VariableArguments(object obj1, object obj2) {}
       public void VariableArguments(object obj1, object obj2, object obj3) {}
       public void VariableArguments(params Object[] arg) {}
   }
}")]
   [RuleName("ReplaceRepetitiveArgumentsWithParamsArray")]
   [FriendlyName("Replace repetitive arguments with params array")]
	public class ReplaceRepetitiveArgumentsWithParamsArray : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
