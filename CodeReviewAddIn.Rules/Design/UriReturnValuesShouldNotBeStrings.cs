/*
 * Declares a Design-category rule for methods whose names contain uri, url or urn and that return
 * string. The description writes each quote twice, as a verbatim string requires for a literal
 * double quote, while the sample uses single quotes. Validate implements IRule and throws on every
 * call.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"If a function name contains ""uri"" or ""url"" or ""urn"" and the return type is string, the return type should be changed to System.Uri.")]

    [RuleCategory("Design")]
    [RuleName("UriReturnValuesShouldNotBeStrings")]
    [FriendlyName("Uri return values should not be strings")]
    [RuleResolution("To fix a violation of this rule, change the return type to a Uri.",
        @"using System;

namespace DesignLibrary
{
   public class ErrorProne
   {
      string someUri;

      // Violates rule UriPropertiesShouldNotBeStrings.
      public string SomeUri
      {
         get { return someUri; }
         set { someUri = value; }
      }

      // Violates rule UriParametersShouldNotBeStrings.
      public void AddToHistory(string uriString) { }

      // Violates rule UriReturnValuesShouldNotBeStrings.
      public string GetRefererUri(string httpHeader)
      {
         return 'http://www.adventure-works.com';
      }
   }

   public class SaferWay
   {
      Uri someUri;

      // To retrieve a string, call SomeUri.ToString().
      // To set using a string, call SomeUri = new Uri(string).
      public Uri SomeUri
      {
         get { return someUri; }
         set { someUri = value; }
      }

      public void AddToHistory(string uriString)
      {
         // Check for UriFormatException.
         AddToHistory(new Uri(uriString));
      }

      public void AddToHistory(Uri uriType) { }

      public Uri GetRefererUri(string httpHeader)
      {
         return new Uri('http://www.adventure-works.com');
      }
   }
}")]



    public class UriReturnValuesShouldNotBeStrings : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // The sample marks three violations, naming two other rules besides this one, and then
            // rewrites them in SaferWay. There, the string AddToHistory overload forwards to the
            // Uri overload through new Uri(string), which throws UriFormatException for malformed
            // input. This Validate never returns a result.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
