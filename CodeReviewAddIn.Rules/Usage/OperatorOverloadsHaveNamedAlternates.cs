/*
 * Declares a Usage-category rule that each overloaded operator gets a named method, such as Add
 * for +, for languages without operator overloading. The sample struct Point overloads + but has
 * no Add method, which is the violation it shows.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription("Operator overloading permits the use of symbols to represent computations for a type. For example, a type that overloads the plus symbol (+) for addition would typically have an alternative member named 'Add'. The named alternative member provides access to the same functionality as the operator, and is provided for developers programming in languages that do not support overloaded operators, such as Visual Basic .NET.\r\n\r\n")]

    [RuleCategory("Usage")]
    [RuleName("OperatorOverloadsHaveNamedAlternates")]
    [FriendlyName("Operator overloads have named alternates")]
    [RuleResolution("To fix a violation of this rule, implement the alternative method for the operator; name it using the recommended alternative name.\r\n\r\n",
        @"using System;

namespace UsageLibrary
{
    public struct Point
    {
        private int x,y;
        
        public Point(int x, int y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return String.Format('({0},{1})',x,y);
        }

        // Violates rule: OperatorOverloadsHaveNamedAlternates.
        public static Point operator+(Point a, Point b)
        { 
            return new Point(a.x + b.x, a.y + b.y);
        }

        public int X {get {return x;}}
        public int Y {get {return x;}}
    }
}")]



    public class OperatorOverloadsHaveNamedAlternates : IRule
    {
        /// <summary>
        /// In the sample, new Point(1, 2) + new Point(3, 4) adds x to x and y to y, building
        /// Point(4, 6), which ToString formats as (4,6).
        /// </summary>
        public IRuleValidationResult Validate()
        {
            // Throws on every call, so no operator is examined.
            throw new Exception("The method or operation is not implemented.");
        }

    }
}
