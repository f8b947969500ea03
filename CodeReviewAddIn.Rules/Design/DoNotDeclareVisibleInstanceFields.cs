/*
 * Describes the design rule that flags public or protected instance fields, entirely through
 * attributes on the class. The resolution attribute pairs the advice with a code sample written as
 * one concatenated string with escaped CRLF line breaks. The sample sets a class with a public
 * field beside one that keeps the field private behind a property. RuleReader's GetRuleResolution
 * hands back the advice and the sample as two separate out values.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [FriendlyName("Do not declare visible instance fields")]
   [RuleName("DoNotDeclareVisibleInstanceFields")]
   [RuleCategory("Design")]
   [RuleResolution("To fix a violation of this rule, make the field private or internal and expose it " +
      "using an externally visible property.", "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   " +
      "public class BadPublicInstanceFields\r\n   {\r\n      " +
      "// Violates rule DoNotDeclareVisibleInstanceFields.\r\n      " +
      "public int instanceData = 32;\r\n   }\r\n\r\n   public class GoodPublicInstanceFields\r\n   {\r\n      " +
      "private int instanceData = 32;\r\n\r\n      public int InstanceData\r\n      {\r\n         get { return instanceData; }\r\n         set { instanceData = value ; }\r\n      }\r\n   }\r\n}")]
   [RuleDescriptionAttribute("Public or protected instance fields limit your ability to change the " +
      "implementation details for those data items. Use properties instead. They do not compromise usability " +
      "or performance and they do provide flexibility in that they conceal the  implementation details of the underlying data.")]
   public class DoNotDeclareVisibleInstanceFields : IRule
   {
      /// <summary>
      /// Fulfils IRule; the rule's text is read from the attributes above, not produced here.
      /// </summary>
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
