/*
 * Empty class with default internal access, no members and no attributes.
 */
namespace CodeReviewAddIn.Rules.Ineroperability
{
    class AvoidInt64ArgumentsForVB6Clients
    {
    }
}
