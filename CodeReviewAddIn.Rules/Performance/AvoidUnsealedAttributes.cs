
/*
 * Declares an empty internal class with no interface or attributes.
 */
namespace CodeReviewAddIn.Rules.Performance
{
    class AvoidUnsealedAttributes
    {
    }
}
