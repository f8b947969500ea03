/*
 * Internal class named for an interoperability rule, with no members or attributes.
 */
namespace CodeReviewAddIn.Rules.Ineroperability
{
    class AvoidOverloadsInComVisibleInterfaces
    {
    }
}
