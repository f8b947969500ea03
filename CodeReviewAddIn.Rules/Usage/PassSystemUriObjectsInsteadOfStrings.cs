/*
 * Declares the usage rule preferring Uri over string for URI parameters. Its category, names,
 * description and a resolution with sample code are all set by attributes.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    // Per this description, a parameter named uriString splits by camel case into uri and String,
    // and the uri token marks it as a URI. A name like hourlyRate yields hourly and Rate, so it
    // does not match.
    [RuleDescription("A parameter name is split into tokens based on the camel casing convention, and then each token is checked to see whether it equals 'uri', 'Uri', 'urn', 'Urn', 'url', or 'Url'. If there is a match, the parameter is assumed to represent a uniform resource identifier (URI). A string representation of a URI is prone to parsing and encoding errors, and can lead to security vulnerabilities. The Uri class provides these services in a safe and secure manner. When there is a choice between two overloads that differ only regarding the representation of a URI, the user should choose the overload that takes a Uri argument. ")]
    [RuleResolution("To fix a violation of this rule, call the overload that takes the Uri argument.\r\n\r\n",
        "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   class History\r\n   {\r\n      internal void AddToHistory(string uriString) {}\r\n      internal void AddToHistory(Uri uriType) {}\r\n   }\r\n\r\n   public class Browser\r\n   {\r\n      History uriHistory = new History();\r\n\r\n      public void ErrorProne()\r\n      {\r\n         uriHistory.AddToHistory('http://www.adventure-works.com');\r\n      }\r\n\r\n      public void SaferWay()\r\n      {\r\n         try\r\n         {\r\n            Uri newUri = new Uri('http://www.adventure-works.com');\r\n            uriHistory.AddToHistory(newUri);\r\n         }\r\n         catch(UriFormatException uriException) {}\r\n      }\r\n   }\r\n}")]
    [RuleCategory("Usage")]
    [RuleName("PassSystemUriObjectsInsteadOfStrings")]
    [FriendlyName("Pass system uri objects instead of strings")]
    public class PassSystemUriObjectsInsteadOfStrings : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
