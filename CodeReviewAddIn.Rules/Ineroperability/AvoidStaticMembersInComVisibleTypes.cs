/*
 * Internal class with only an empty constructor, carrying no rule attributes or interfaces.
 */
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Ineroperability
{
	class AvoidStaticMembersInComVisibleTypes
	{
		public AvoidStaticMembersInComVisibleTypes()
		{
		}
	}
}
