/*
 * Declares an empty internal class with no attributes or interfaces.
 */
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Security
{
    class StaticConstructorsShouldBePrivate
    {
    }
}
