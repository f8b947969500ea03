/*
 * Gives OverloadOperatorEqualsOnOverridingValueTypeEquals the Usage category through class
 * attributes; the blank line after the summary does not detach them from the class. The
 * two-argument RuleResolution makes HasResolution true. Code holds the same sample text as
 * OverrideGetHashCodeOnOverridingEquals: a struct PointWithoutHash that overrides Equals and
 * ToString but defines no == operator.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, implement the equality operator. 
    /// </summary>

    [RuleDescriptionAttribute("In most programming languages there is no default implementation of the equality operator (==) for value types. If your programming language supports operator overloads, you should consider implementing the equality operator. Its behavior should be identical to that of Equals.\r\n\r\n")]
    [RuleName("OverloadOperatorEqualsOnOverridingValueTypeEquals")]
    [FriendlyName("Overload operator equals on overriding value type Equals")]
    [RuleResolution("To fix a violation of this rule, implement the equality operator." + 
                            "", 
                            "using System;\r\n" + 
                            "\r\n" + 
                            "namespace UsageLibrary\r\n" + 
                            "{\r\n" + 
                            "    public struct PointWithoutHash\r\n" + 
                            "    {\r\n" + 
                            "        private int x,y;" + 
                            "\r\n        " + 
                            "\r\n        public PointWithoutHash" + 
                            "(int x, int y)" + 
                            "\r\n        {\r\n" + 
                            "            this.x = x;\r\n" + 
                            "            this.y = y;\r\n" + 
                            "        }" + 
                            "\r\n        " + 
                            "\r\n        public override string ToString()" + 
                            "\r\n        {\r\n" + 
                            "            return String.Format('({0},{1})',x,y);" + 
                            "\r\n        }" + 
                            "\r\n        " + 
                            "\r\n        public int X {get {return x;}}" + 
                            "\r\n        " + 
                            "\r\n        public int Y {get {return x;}}" + 
                            "\r\n        " + 
                            "\r\n        // Violates rule: " + 
                            "OverrideGetHashCodeOnOverridingEquals" + 
                            ".\r\n" + 
                            "        // Violates rule: OverrideOperatorEqualsOnOverridingValueTypeEquals." + 
                            "\r\n        public override bool Equals (object obj)\r\n        {\r\n" + 
                            "            if (obj.GetType() != typeof(PointWithoutHash))\r\n" + 
                            "                return false;\r\n" + 
                            "                \r\n" + 
                            "            PointWithoutHash p = (PointWithoutHash)obj;   \r\n" + 
                            "            return ((this.x == p.x) && (this.y == p.y));" + 
                            "\r\n        }\r\n        \r\n    }" + 
                            "\r\n\r\n}")]
    [RuleCategory("Usage")]
    public class OverloadOperatorEqualsOnOverridingValueTypeEquals:IRule
    {
        #region IRule Members

        // The resolution sample on this class, traced: take p = new PointWithoutHash(1, 2) and q =
        // new PointWithoutHash(1, 2). p.Equals(q) boxes q, finds the same type with equal x and y,
        // and returns true. Writing p == q does not compile, because C# gives a user-defined
        // struct no built-in equality operator. The rule asks for an operator == whose result
        // matches Equals, so p == q would then also be true for these two points.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
