/*
 * Holds an internal class with an empty constructor, implementing no interface.
 */
namespace CodeReviewAddIn.Rules.Security
{
    internal class SealMethodsThatSatisfyPrivateInterfaces
    {
        public SealMethodsThatSatisfyPrivateInterfaces()
        {
        }
    }
}
