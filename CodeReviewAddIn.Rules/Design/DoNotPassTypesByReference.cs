/*
 * Declares the built-in Design rule against ref and out parameters, made of metadata attributes
 * (name, display name, description, category, resolution text and sample) plus the IRule Validate
 * method. When ReflectionHelper.FindInCurrent returns an instance of it,
 * DefaultRuleTreeBuilder.BuildBuiltInRules adds it to the Tree list of each category its
 * RuleReader reports, so BuildCategories has to have created those lists first. The RuleCategory
 * attribute checks "Design" with RuleCategoryHelper as soon as it is constructed, so an
 * unsupported name throws when the attribute is read. The resolution text holds two paragraphs
 * joined by \r\n, one for a value type cause and one for a reference type cause. The sample
 * contrasts BadRefAndOut, which hands back its reply and action through out and ref parameters,
 * with RedesignedRefAndOut, which returns both in one ReplyData.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// Although there are legitimate times to use reference parameters, such 
    /// use frequently indicates a design that does not conform to the 
    /// design guidelines for managed code.
    /// </summary>
    [RuleName("DoNotPassTypesByReference")]
    [RuleDescription("Although there are legitimate times to use reference " +
    "parameters, such use frequently indicates a design that does not conform " +
    "to the design guidelines for managed code.")]
    [FriendlyName("Do not pass types by reference")]
    [RuleResolution("To fix a violation of this rule caused by a value type, " +
    "have the method return the object as its return value. If the method must " +
    "return multiple values, redesign it to return a single instance " +
    "of an object that holds the values.\r\n" +
    "To fix a violation of this rule caused by a reference type, make sure " +
    "that returning a new instance of the reference is the behavior that you " +
    "want. If it is, the method should use its return value to do this.",
 @"using System;

namespace DesignLibrary
{
   public enum Actions
   {
      Unknown,
      Discard,
      ForwardToManagement,
      ForwardToDeveloper
   }

   public enum TypeOfFeedback
   {
      Complaint, 
      Praise,
      Suggestion,
      Incomprehensible
   }

   public class BadRefAndOut
   {
      // Violates rule: DoNotPassTypesByReference.

      public static bool ReplyInformation (TypeOfFeedback input, 
         out string reply, ref Actions action)
      {
         bool returnReply = false;
         string replyText = 'Your feedback has been forwarded ' + 
                            'to the product manager.';

         reply = String.Empty;
         switch (input)
         {
            case TypeOfFeedback.Complaint:
            case TypeOfFeedback.Praise :
               action = Actions.ForwardToManagement;
               reply = 'Thank you. ' + replyText;
               returnReply = true;
               break;
            case TypeOfFeedback.Suggestion:
               action = Actions.ForwardToDeveloper;
               reply = replyText;
               returnReply = true;
               break;
            case TypeOfFeedback.Incomprehensible:
            default:
               action = Actions.Discard;
               returnReply = false;
               break;
         }
         return returnReply;
      }
   }

   // Redesigned version does not use out or ref parameters;
   // instead, it returns this container type.

   public class ReplyData
   {
      string reply;
      Actions action;
      bool returnReply;
      
      // Constructors.
      public ReplyData()
      {
         this.reply = String.Empty;
         this.action = Actions.Discard;
         this.returnReply = false;
      }

      public ReplyData (Actions action, string reply, bool returnReply)
      {
         this.reply = reply;
         this.action = action;
         this.returnReply = returnReply;
      }

      // Properties.
      public string Reply { get { return reply;}}
      public Actions Action { get { return action;}}

      public override string ToString()
      {
         return String.Format('Reply: {0} Action: {1} return? {2}', 
            reply, action.ToString(), returnReply.ToString());
      }
   }

   public class RedesignedRefAndOut
   {
      public static ReplyData ReplyInformation (TypeOfFeedback input)
      {
         ReplyData answer;
         string replyText = 'Your feedback has been forwarded ' + 
            'to the product manager.';

         switch (input)
         {
            case TypeOfFeedback.Complaint:
            case TypeOfFeedback.Praise :
               answer = new ReplyData(
                  Actions.ForwardToManagement,
                  'Thank you. ' + replyText,
                  true);
               break;
            case TypeOfFeedback.Suggestion:
               answer =  new ReplyData(
                  Actions.ForwardToDeveloper,
                  replyText,
                  true);
               break;
            case TypeOfFeedback.Incomprehensible:
            default:
               answer = new ReplyData();
               break;
         }
         return answer;
      }
   }
}")]
    [RuleCategory("Design")]
    public class DoNotPassTypesByReference : IRule
    {
        #region IRule Members


        // Validate takes no arguments and answers with an IRuleValidationResult;
        // RuleValidaionResult is one such type, pairing a ValidationResult with a message. Strings
        // in the sample above use single quotes because a double quote would end the verbatim
        // literal that holds it.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
