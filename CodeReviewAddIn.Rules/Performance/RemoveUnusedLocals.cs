/*
 * Holds an internal class with an empty constructor, implementing no interface.
 */
namespace CodeReviewAddIn.Rules.Performance
{
    class RemoveUnusedLocals
    {
        public RemoveUnusedLocals()
        {
        }
    }
}
