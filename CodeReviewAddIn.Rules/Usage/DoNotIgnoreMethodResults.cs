/*
 * Gives DoNotIgnoreMethodResults the Usage category through class attributes; its description and
 * resolution message each end in two CR LF pairs. The two-argument RuleResolution makes
 * HasResolution true. Code holds a sample whose Violations method discards three results: the
 * string from ToUpper on a literal, the string from ToLower(...).Trim() on a local, and a new
 * Random instance. Strings are immutable, so each discarded call leaves the original text
 * unchanged and only allocates.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, use the new object or remove the method or 
    /// constructor call.
    /// </summary>
    [RuleName("DoNotIgnoreMethodResults")]
    [RuleDescriptionAttribute("Unnecessary object creation and the associated garbage collection of the unused object degrade performance. \r\n\r\n")]
    [FriendlyName("Do not ignore method results")]
    [RuleResolution("To fix a violation of this rule, use the new object or remove the method or constructor call.\r\n\r\n",
                    "using System;\r\n" +
                    "using System.Globalization;\r\n" +
                    "\r\n" +
                    "namespace PerformanceLibrary\r\n" +
                    "{\r\n" +
                    "   public class IgnoredMethodResults\r\n" +
                    "   {\r\n" +
                    "      public void Violations()\r\n" +
                    "      {\r\n" +
                    "         'violationOne'.ToUpper(CultureInfo.InvariantCulture);" +
                    "\r\n\r\n         string violationTwo = 'MediuM ';\r\n" +
                    "         violationTwo.ToLower(CultureInfo.InvariantCulture).Trim();" +
                    "\r\n\r\n         new Random();\r\n      }\r\n   }\r\n}")]
    [RuleCategory("Usage")]
    public class DoNotIgnoreMethodResults : IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
