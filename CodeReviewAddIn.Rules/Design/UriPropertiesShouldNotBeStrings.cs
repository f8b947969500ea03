/*
 * Declares the design rule that string properties whose names contain uri, url or urn be typed as
 * System.Uri instead.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    // The sample string covers three related cases: a string property, a string parameter and a
    // string return value, each flagged in a comment with its own rule name. A second class then
    // types the property and the return value as Uri. It keeps a string overload of AddToHistory
    // that wraps its argument in a new Uri and passes it to the Uri overload. A sample comment
    // says to check for UriFormatException there, because that constructor throws it on malformed
    // input.
    [FriendlyName("Uri properties should not be strings")]
    [RuleResolution("To fix a violation of this rule, change the property to a Uri type.", "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   public class ErrorProne\r\n   {\r\n      string someUri;\r\n\r\n      // Violates rule UriPropertiesShouldNotBeStrings.\r\n      public string SomeUri\r\n      {\r\n         get { return someUri; }\r\n         set { someUri = value; }\r\n      }\r\n\r\n      // Violates rule UriParametersShouldNotBeStrings.\r\n      public void AddToHistory(string uriString) { }\r\n\r\n      // Violates rule UriReturnValuesShouldNotBeStrings.\r\n      public string GetRefererUri(string httpHeader)\r\n      {\r\n         return 'http://www.adventure-works.com';\r\n      }\r\n   }\r\n\r\n   public class SaferWay\r\n   {\r\n      Uri someUri;\r\n\r\n      // To retrieve a string, call SomeUri.ToString().\r\n      // To set using a string, call SomeUri = new Uri(string).\r\n      public Uri SomeUri\r\n      {\r\n         get { return someUri; }\r\n         set { someUri = value; }\r\n      }\r\n\r\n      public void AddToHistory(string uriString)\r\n      {\r\n         // Check for UriFormatException.\r\n         AddToHistory(new Uri(uriString));\r\n      }\r\n\r\n      public void AddToHistory(Uri uriType) { }\r\n\r\n      public Uri GetRefererUri(string httpHeader)\r\n      {\r\n         return new Uri('http://www.adventure-works.com');\r\n      }\r\n   }\r\n}")]
    [RuleDescriptionAttribute("If a property name contains \"uri\" or \"url\" or \"urn\" and it's typed as string, it should be changed to System.Uri.")]
    [RuleName("UriPropertiesShouldNotBeStrings")]
    [RuleCategory("Design")]
    public class UriPropertiesShouldNotBeStrings : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }  
    }
}
