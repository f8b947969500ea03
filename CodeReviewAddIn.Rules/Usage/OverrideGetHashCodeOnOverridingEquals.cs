/*
 * Gives OverrideGetHashCodeOnOverridingEquals the Usage category, a description, names and a
 * resolution, all held in class attributes. The two-argument RuleResolution makes HasResolution
 * true; its message ends in two CR LF pairs. Code holds the PointWithoutHash sample, which
 * overrides Equals but not GetHashCode. The description ties the rule to hash tables and
 * Dictionary<TKey, TValue>, which depend on equal objects having equal hash codes.
 */
using System;
using System.Collections.Generic;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, provide an implementation of GetHashCode. 
    /// For a pair of objects of the same type, you must ensure that the implementation 
    /// returns the same value if your implementation of Equals returns true for the pair.
    /// </summary>
    [FriendlyName("Override GetHashCode on overriding Equals")]
    [RuleResolution("To fix a violation of this rule, provide an implementation of " +
                              "GetHashCode. For a pair of objects of the same type, you must ensure" + 
                              " that the implementation returns the same value if your implementation " + 
                              "of Equals returns true for the pair." + 
                              "\r\n\r\n", "using System;\r\n" + 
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
                            "OverrideGetHashCodeOnOverridingEquals.\r\n" + 
                            "        // Violates rule: OverrideOperatorEqualsOnOverridingValueTypeEquals." + 
                            "\r\n        public override bool Equals (object obj)\r\n        {\r\n" + 
                            "            if (obj.GetType() != typeof(PointWithoutHash))\r\n" + 
                            "                return false;\r\n" + 
                            "                \r\n" + 
                            "            PointWithoutHash p = (PointWithoutHash)obj;   \r\n" + 
                            "            return ((this.x == p.x) && (this.y == p.y));" + 
                            "\r\n        }\r\n        \r\n    }" + 
                            "\r\n\r\n}")]
    [RuleDescriptionAttribute("GetHashCode returns a value based on the current instance that is suited for hashing algorithms and data structures such as a hash table. Two objects that are the same type and are equal must return the same hash code to ensure that instances of System.Collections.HashTable and System.Collections.Generic.Dictionary<TKey, TValue> work correctly.")]
    [RuleName("OverrideGetHashCodeOnOverridingEquals")]
    [RuleCategory("Usage")]
    public class OverrideGetHashCodeOnOverridingEquals : IRule
    {
        #region IRule Members

        // Why equal hash codes matter, traced on the resolution sample: a Dictionary first uses a
        // key's GetHashCode to pick a bucket, and only then calls Equals on the keys in that
        // bucket. Suppose two PointWithoutHash values at (1, 2) are equal under Equals but produce
        // different hash codes. A lookup with the second can then search a different bucket and
        // miss the entry stored under the first. ContainsKey would return false for a key that
        // Equals treats as present. A GetHashCode override combining x and y keeps every equal
        // pair in the same bucket.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
