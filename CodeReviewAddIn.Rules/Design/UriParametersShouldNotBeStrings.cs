/*
 * Describes the design rule for string parameters whose names contain uri, url or urn, using only
 * class attributes of the kinds RuleReader reads. The description states the exception: there is
 * no violation when an overload takes the same parameter typed as Uri. The resolution offers two
 * remedies: changing the type, which breaks callers, or adding a Uri overload, which does not. Its
 * sample, built from concatenated strings with CRLF breaks, contrasts a class exposing a string
 * property, string parameter and string return value with one that uses Uri for each. In the
 * second class the string overload forwards to the Uri one.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// a direct copy from FxCop
    /// http://msdn.microsoft.com/en-us/library/ms182180(VS.80).aspx
    /// </summary>
    [RuleName("UriParametersShouldNotBeStrings")]
    [FriendlyName("Uri parameters should not be strings")]
    [RuleCategory("Design")]
    [RuleDescriptionAttribute("If a parameter name contains \"uri\" or \"url\" or \"urn\", and it's " +
       "typed as string, the parameter type should be changed to System.Uri, unless there is " +
       "an overload method where the same parameter is typed as Uri.")]
    [RuleResolution("To fix a violation of this rule, change the parameter to a Uri type; this is a breaking change. Alternately, provide an overload of the method which takes a Uri parameter; this is a non-breaking change.", "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   public class ErrorProne\r\n   {\r\n      string someUri;\r\n\r\n      " +
       "// Violates rule UriPropertiesShouldNotBeStrings.\r\n      public string SomeUri\r\n      {\r\n         get { return someUri; }\r\n         set { someUri = value; }\r\n      }\r\n\r\n      // Violates rule UriParametersShouldNotBeStrings.\r\n      public void AddToHistory(string uriString) { }\r\n\r\n      // Violates rule UriReturnValuesShouldNotBeStrings.\r\n      public string GetRefererUri(string httpHeader)\r\n      {\r\n         return 'http://www.adventure-works.com';\r\n      }\r\n   }\r\n\r\n   public class SaferWay\r\n   {\r\n      Uri someUri;\r\n\r\n      " +
       "// To retrieve a string, call SomeUri.ToString().\r\n      // To set using a string, call SomeUri = new Uri(string).\r\n      public Uri SomeUri\r\n      {\r\n         get { return someUri; }\r\n         set { someUri = value; }\r\n      }\r\n\r\n      public void AddToHistory(string uriString)\r\n      {\r\n         // Check for UriFormatException.\r\n         AddToHistory(new Uri(uriString));\r\n      }\r\n\r\n      public void AddToHistory(Uri uriType) { }\r\n\r\n      public Uri GetRefererUri(string httpHeader)\r\n      {\r\n         return new Uri('http://www.adventure-works.com');\r\n      }\r\n   }\r\n}")]
    public class UriParametersShouldNotBeStrings : IRule
    {
        // Fulfils IRule; changing the rule's wording means editing the attributes, not this
        // method.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
