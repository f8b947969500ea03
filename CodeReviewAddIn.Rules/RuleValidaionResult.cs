namespace CodeReviewAddIn.Rules
{
   /// <summary>
   /// This type represents the result of a rule.
   /// </summary>
    public class RuleValidaionResult : IRuleValidationResult
   {
      private string _msg;
      /// <summary>
      /// The only constructor always overwrites this, so NotSet appears only if a caller passes it
      /// explicitly.
      /// </summary>
      private ValidationResult _res = ValidationResult.NotSet;

      /// <summary>
      /// Ctor of the result.
      /// </summary>
      /// <param name="res"></param>
      /// <param name="message"></param>
      public RuleValidaionResult(ValidationResult res, string message)
      {
         _res = res;
         // Stored as given, with no null check, so Message can return null.
         _msg = message;
      }
      /// <summary>
      /// the result of the rule.
      /// </summary>
      public ValidationResult Result
      {
         get { return _res; }
      }
      /// <summary>
      /// the message of the result of the rule.
      /// </summary>
      public string Message
      {
         get { return _msg; }
      }
   }
}
