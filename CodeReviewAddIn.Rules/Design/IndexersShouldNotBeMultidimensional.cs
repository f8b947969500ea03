/*
 * Declares a Design-category rule against multidimensional indexers, with its texts in attributes
 * and an IRule Validate that throws. The sample pairs a two-argument indexer with a GetDayOfWeek
 * method. The indexer subtracts one from month and day to turn one-based input into zero-based
 * array positions, while GetDayOfWeek reduces the pair to a single index modulo 7.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"Indexers (indexed properties) should use a single value (either an integer or string types) for indexing values. Multidimensional indexers can significantly reduce the usability of the library. For example, public object this [int index1, int index2] is a non-intuitive indexer.")]

    [RuleCategory("Design")]
    [RuleName("IndexersShouldNotBeMultidimensional")]
    [FriendlyName("Indexers should not be multidimensional")]
    [RuleResolution("To fix a violation of this rule, change the design to use a lone integer or string index, or use a method instead of the indexer.",
        @"using System;

namespace DesignLibrary
{
    public class DayOfWeek03
    {
        string[,] dayOfWeek = {{'Wed', 'Thu', '...'}, 
                               {'Sat', 'Sun', '...'}};
                               // ...

        public string this[int month, int day]
        {
            get
            {
                return dayOfWeek[month - 1, day - 1];
            }
        }
    }

    public class RedesignedDayOfWeek03
    {
        string[] dayOfWeek = 
            {'Tue', 'Wed', 'Thu', 'Fri', 'Sat', 'Sun', 'Mon'};

        int[] daysInPreviousMonth = 
            {0, 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30};

        public string GetDayOfWeek(int month, int day)
        {
            return dayOfWeek[(daysInPreviousMonth[month - 1] + day) % 7];
        }
    }
}")]



    public class IndexersShouldNotBeMultidimensional : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // For month 1, day 1, the indexer reads dayOfWeek[0, 0] and GetDayOfWeek reads index
            // (0 + 1) % 7 = 1, and both give 'Wed'. This Validate throws on every call.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
