/*
 * Describes a design rule against out parameters entirely through class attributes: a name, a
 * friendly name, the Design category, a description and a resolution whose advice text ends in a
 * blank line. RuleReader reads each attribute by reflection and requires exactly one of each kind
 * except the category.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [FriendlyName("Avoid out parameters")]
   [RuleCategory("Design")]
   [RuleResolution(
      "To fix a violation of this rule caused by a value type, have the method return the object as its return value. " + 
      "If the method must return multiple values, redesign it to return a single instance of an object that holds the values." + 
      "\r\n\r\n" + 
      "To fix a violation of this rule caused by a reference type, make sure that returning a new instance of the reference is the desired behavior. " +
      "If it is, the method should use its return value to do this." + 
      "\r\n\r\n" , "")]
   [RuleDescriptionAttribute("Using out parameters might indicate a design flaw. Although there are legitimate times to use out " +
      "parameters, their use frequently indicates a design that does not conform to the design guidelines for managed code.")]
   [RuleName("AvoidOutParameters")]
   public class AvoidOutParameters : IRule
   {
      /// <summary>
      /// Fulfils the IRule contract; none of the rule's name, description or resolution comes from
      /// this method.
      /// </summary>
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
