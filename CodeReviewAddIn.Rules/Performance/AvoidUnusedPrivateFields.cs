/*
 * Internal class named for a performance rule, declaring no members or attributes.
 */
namespace CodeReviewAddIn.Rules.Performance
{
    class AvoidUnusedPrivateFields
    {
    }
}
