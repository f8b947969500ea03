using System;

namespace CodeReviewAddIn.Rules.NamingConvension
{
   /// <summary>
   /// a direct copy from FxCop
   ///  REMARKS
   ///  Do not create a compound word such as 'StopWatch' or 'PopUp'. These terms are recognized in the dictionary and should
   ///  be cased as 'Stopwatch' and 'Popup'. 
   /// </summary>
   [RuleName("ResourceStringCompoundWordsShouldBeCasedCorrectly")]
   [RuleResolution]
   [RuleDescriptionAttribute("Avoid creating compound words from terms which exist in " +
      "the dictionary as discrete terms. Do not create a compound word such as 'StopWatch' or 'PopUp'. " +
      "These terms are recognized in the dictionary and should be cased as 'Stopwatch' and 'Popup'.")]
   [RuleCategory("NamingConvension")]
   [FriendlyName("Resource string compound words should be cased correctly")]
   public class ResourceStringCompoundWordsShouldBeCasedCorrectly : IRule
   {
      /// <summary>
      /// Validate throws; the resolution attribute carries no text, so the reader returns whatever
      /// its defaults are.
      /// </summary>
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
