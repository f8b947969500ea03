/*
 * Attaches to DeclareTypesInNamespaces the Design category, a description, names and a resolution,
 * all as class attributes. Its two-argument RuleResolution makes HasResolution true. Code is a CR
 * LF separated sample with two classes both named Test: one at global scope, marked as the
 * violation, and one inside GoodSpace. The two can share a name because the namespace makes
 * GoodSpace.Test a different type from the global Test. The sample ends with a closing brace
 * followed by trailing spaces, and those spaces are part of Code.
 */
using System;

namespace CodeReviewAddIn.Rules.Design

{
    /// <summary>
    /// To fix a violation of this rule, place the type in a namespace. 
    /// </summary>
    [RuleCategory("Design")]
    [RuleDescriptionAttribute("A type should be defined inside a namespace to avoid duplication.")]
    [RuleName("DeclareTypesInNamespaces")]
    [FriendlyName("Declare types in namespaces")]
    [RuleResolution("To fix a violation of this rule, place the type in a namespace.", 
                    "using System;\r\n" + 
                    "\r\n" + 
                    "// Violates rule: DeclareTypesInNamespaces.\r\n" + 
                    "public class Test\r\n" + 
                    "{\r\n" + 
                    "   public override string ToString()\r\n" + 
                    "   {\r\n" + 
                    "      return 'Test does not live in a namespace!';\r\n" + 
                    "   }\r\n" + 
                    "}\r\n" + 
                    "\r\n" + 
                    "namespace GoodSpace\r\n" + 
                    "{\r\n" + 
                    "   public class Test\r\n" + 
                    "   {\r\n" + 
                    "      public override string ToString()\r\n" + 
                    "      {\r\n" + 
                    "         return 'Test lives in a namespace!';\r\n" + 
                    "      }\r\n" + 
                    "   }\r\n" + 
                    "}   ")]
    public class DeclareTypesInNamespaces:IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
