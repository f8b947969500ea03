/*
 * Declares an internal class with no members, attributes or interfaces.
 */
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Security
{
    class ReviewDeclarativeSecurityOnValueTypes
    {
    }
}
