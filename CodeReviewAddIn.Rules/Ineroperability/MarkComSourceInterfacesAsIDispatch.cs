/*
 * Holds an internal class with an empty constructor, implementing no interface.
 */
namespace CodeReviewAddIn.Rules.Ineroperability
{
    class MarkComSourceInterfacesAsIDispatch
    {
        public MarkComSourceInterfacesAsIDispatch()
        {
        }
    }
}
