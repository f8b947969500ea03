/*
 * Declares the design rule for generic methods whose type argument cannot be inferred from their
 * parameters. The rule is carried wholly by attributes giving its category, names, description and
 * a resolution with a runnable sample.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// The sample contrasts NotInferredTypeArgument&lt;T&gt;(), which the caller must invoke with
    /// an explicit &lt;int&gt;, with InferredTypeArgument&lt;T&gt;(T), where the compiler infers
    /// int from the argument 3. The escaped \r\n pairs keep Windows line breaks in the stored text.
    /// </summary>
    [RuleResolution("To fix a violation of this rule change the design so that the parameter signature contains an identical type for each of the type parameters of the method.", 
        "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   public class Inference\r\n   {\r\n      // This method violates the rule.\r\n      public void NotInferredTypeArgument<T>()\r\n      {\r\n         Console.WriteLine(typeof(T));\r\n      }\r\n\r\n      // This method satisfies the rule.\r\n      public void InferredTypeArgument<T>(T sameAsTypeParameter)\r\n      {\r\n         Console.WriteLine(sameAsTypeParameter);\r\n      }\r\n   }\r\n\r\n   class Test\r\n   {\r\n      static void Main()\r\n      {\r\n         Inference infer = new Inference();\r\n         infer.NotInferredTypeArgument<int>();\r\n         infer.InferredTypeArgument(3);\r\n      }\r\n   }\r\n}")]
    [FriendlyName("Generic methods should provide type parameter")]
    [RuleCategory("Design")]
    [RuleDescription("Methods where the type parameter cannot be inferred from the parameters and therefore has to be defined in the method call are too difficult to understand. Methods with a formal parameter typed as the generic method type parameter support inference. Methods with no formal parameter typed as the generic method type parameter don't support inference.")]
    [RuleName("GenericMethodsShouldProvideTypeParameter")]
    public class GenericMethodsShouldProvideTypeParameter : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
