/*
 * Internal class named for a security rule, declaring no members or attributes.
 */
namespace CodeReviewAddIn.Rules.Security
{
    class SpecifyMarshalingForPInvokeStringArguments
    {
    }
}
