
/*
 * Declares an empty internal class; it carries no rule attributes and implements nothing.
 */
namespace CodeReviewAddIn.Rules.Performance
{
    class MarkMembersAsStatic
    {
    }
}
