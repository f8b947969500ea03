/*
 * Declares the Globalization rule that prefers overloads taking a CultureInfo; the description,
 * resolution and sample are class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Globalization
{
   /// <summary>
   /// In the sample, BadMethod calls string.Compare and ToLower without a culture, so both use the
   /// current thread culture implicitly. GoodMethod compares with CultureInfo.InvariantCulture,
   /// which gives the same ordering on every machine, and lowers the printed text explicitly with
   /// CultureInfo.CurrentCulture. The false argument keeps the comparison case-sensitive.
   /// </summary>
   [RuleCategory("Globalization")]
   [RuleResolution("To fix a violation of this rule, use the overload that takes a CultureInfo or IFormatProvider, and specify the argument according to the guidelines listed earlier.", 
		code: 
	@"using System;
using System.Globalization;

namespace GlobalizationLibrary
{
    public class CultureInfoTest
    {
        public void BadMethod(String string1, String string2, String string3)
        {
            if(string.Compare(string1, string2, false) == 0)
            {
                Console.WriteLine(string3.ToLower());
            }
        }

        public void GoodMethod(String string1, String string2, String string3)
        {
            if(string.Compare(string1, string2, false, 
                              CultureInfo.InvariantCulture) == 0)
            {
                Console.WriteLine(string3.ToLower(CultureInfo.CurrentCulture));
            }
        }
    }
}")]
   [RuleDescription("If an overload exists that takes a System.Globalization.CultureInfo argument, it should always be called in favor of an overload that does not. The CultureInfo type contains culture-specific information required for performing numeric and string operations, such as casing, formatting, and string comparisons. In scenarios where conversion and parsing behavior should never change between cultures, specify CultureInfo.InvariantCulture.")]
   [RuleName("SpecifyCultureInfo")]
   [FriendlyName("Specify CultureInfo")]
	public class SpecifyCultureInfo : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
