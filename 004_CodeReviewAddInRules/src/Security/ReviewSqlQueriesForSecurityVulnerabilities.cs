using CodeReviewAddIn.Shared;
using FxCopSdk.Configuration;

namespace CodeReviewAddIn.Rules.Security
{
    /// <summary>
    /// Class with no members and no rule attributes.
    /// </summary>
    class ReviewSqlQueriesForSecurityVulnerabilities
    {
    }
}
