/*
 * Gives DoNotDecreaseInheritedMemberVisibility the Usage category through class attributes. The
 * summary comment that shares a line with the namespace brace still documents this class. The
 * two-argument RuleResolution makes HasResolution true; its message ends in two CR LF pairs, and
 * Code holds a sample with a base and a derived type.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{    /// <summary>
    /// To fix a violation of this rule, change the access to be non-private. 
    /// Alternatively, if your programming language supports it, you can make the 
    /// method final.
    /// </summary>
    [RuleResolution("To fix a violation of this rule, change the access to be " + 
                            "non-private. Alternatively, if your programming " + 
                            "language supports it, you can make the method final." + 
                            "\r\n\r\n", "using System;\r\n" + 
                            "namespace UsageLibrary\r\n" + 
                            "{\r\n" + 
                            "    public class ABaseType\r\n" + 
                            "    {\r\n" + 
                            "        public void BasePublicMethod(int argument1) {}" + 
                            "\r\n    }" + 
                            "\r\n    public class ADerivedType:ABaseType\r\n    {" + 
                            "\r\n        " + 
                            "// Violates rule: DoNotDecreaseInheritedMemberVisibility." + 
                            "\r\n        // The compiler returns an error if this is " + 
                            "overridden instead of new." + 
                            "\r\n        private new void BasePublicMethod" + 
                            "(int argument1){}       " + 
                            "\r\n    }\r\n}")]
    [RuleDescriptionAttribute("You should not change the access modifier for inherited members. Changing an inherited member to private does not prevent callers from accessing the base class implementation of the method. If the member is made private and the type is unsealed, inheriting types can call the last public implementation of the method in the inheritance hierarchy. If you must change the access modifier, either the method should be marked final or its type should be sealed to prevent the method from being overridden.")]
    [RuleName("DoNotDecreaseInheritedMemberVisibility")]
    [FriendlyName("Do not decrease inherited member visibility")]
    [RuleCategory("Usage")]
    public class DoNotDecreaseInheritedMemberVisibility:IRule
    {
        #region IRule Members

        // In the resolution sample on this class, ADerivedType hides the public BasePublicMethod
        // of ABaseType with a private new method. Code outside ADerivedType that calls
        // BasePublicMethod(1) on an ADerivedType reference cannot see the private method, so the
        // call binds to the public base method. This is why the description says making the
        // inherited member private does not stop callers from reaching it.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
