/*
 * Gives SpecifyIFormatProvider the Globalization category, a description, names and a resolution,
 * all held in class attributes. The two-argument RuleResolution makes HasResolution true. Code
 * holds a CR LF separated sample that contrasts two methods taking the same three string
 * parameters.
 */
using System;

namespace CodeReviewAddIn.Rules.Globalization
{
    /// <summary>
    /// To fix a violation of this rule, use the overload that takes a CultureInfo 
    /// or IFormatProvider, and specify the argument according to the guidelines listed earlier.
    /// </summary>
    [RuleDescriptionAttribute("If an overload exists that takes an IFormatProvider argument, it should always be called in favor of an overload that does not. Some methods in the common language runtime convert a value to or from a string representation and take a string parameter that contains one or more characters, called format specifiers, which indicate how the value is to be converted. If the meaning of the format specifier varies by culture, a formatting object supplies the actual characters used in the string representation. In scenarios where sorting and comparison behavior should never change between cultures, specify CultureInfo.InvariantCulture.")]
    [RuleCategory("Globalization")]
    [RuleName("SpecifyIFormatProvider")]
    [FriendlyName("Specify IFormatProvider")]
    [RuleResolution("To fix a violation of this rule, use the overload that takes a CultureInfo or IFormatProvider, and specify the argument according to the guidelines listed earlier.",
                    "using System;\r\n" + 
                            "using System.Globalization;\r\n" + 
                            "\r\n" + 
                            "namespace GlobalizationLibrary\r\n" + 
                            "{\r\n" + 
                            "    public class CultureInfoTest\r\n" + 
                            "    {\r\n" + 
                            "        public void BadMethod" + 
                            "(String string1, String string2, String string3)" + 
                            "\r\n        {\r\n" + 
                            "            if(string.Compare(string1, string2, false) == 0)" + 
                            "\r\n            {\r\n" + 
                            "                Console.WriteLine(string3.ToLower());" + 
                            "\r\n            }\r\n        }" + 
                            "\r\n\r\n        public void GoodMethod" + 
                            "(String string1, String string2, String string3)" + 
                            "\r\n        {\r\n" + 
                            "            if(string.Compare(string1, string2, false, " + 
                            "\r\n                              CultureInfo.InvariantCulture) == 0)" + 
                            "\r\n            {\r\n" + 
                            "                Console.WriteLine(string3.ToLower" + 
                            "(CultureInfo.CurrentCulture));\r\n" + 
                            "            }\r\n        }\r\n    }\r\n}")]
    public class SpecifyIFormatProvider:IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
