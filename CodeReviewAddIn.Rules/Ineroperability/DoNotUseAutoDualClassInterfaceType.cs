/*
 * Declares an empty internal class with no rule attributes and no IRule contract.
 */
namespace CodeReviewAddIn.Rules.Ineroperability
{
    class DoNotUseAutoDualClassInterfaceType
    {
    }
}
