/*
 * Empty class with default internal access, no members and no attributes.
 */
namespace CodeReviewAddIn.Rules.Security
{
    class AptcaMethodsShouldOnlyCallAptcaMethods
    {
    }
}
