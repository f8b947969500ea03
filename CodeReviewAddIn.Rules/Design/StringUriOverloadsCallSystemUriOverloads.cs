/*
 * Declares the design rule that when a method has a string overload and a Uri overload, the string
 * one should build a Uri and delegate.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// The sample's AddToHistory(string) constructs a Uri inside a try block and then calls
    /// AddToHistory(Uri). The Uri constructor throws UriFormatException for a malformed string, so
    /// bad input ends in the catch block and never reaches the Uri overload.
    /// </summary>
    [FriendlyName("String uri overloads call system uri overloads")]
    [RuleResolution("Re-implement the method that uses the string representation of the URI so that it creates an instance of the Uri class using the string argument, and then passes the Uri object to the overload that has the Uri parameter.", "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   public class History\r\n   {\r\n      public void AddToHistory(string uriString)\r\n      {\r\n         try\r\n         {\r\n            Uri newUri = new Uri(uriString);\r\n            AddToHistory(newUri);\r\n         }\r\n         catch(UriFormatException uriException) {}\r\n      }\r\n\r\n      public void AddToHistory(Uri uriType) { }\r\n   }\r\n}")]
    [RuleDescriptionAttribute("If a method overloads another method by replacing a System.Uri parameter with a string, then the string overload should simply build a Uri object from the string, and pass the result to the string overload.")]
    [RuleName("StringUriOverloadsCallSystemUriOverloads")]
    [RuleCategory("Design")]
    public class StringUriOverloadsCallSystemUriOverloads : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }  
    }
}
