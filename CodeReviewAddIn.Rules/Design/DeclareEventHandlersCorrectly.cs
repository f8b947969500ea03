/*
 * Marks DeclareEventHandlersCorrectly as a Design rule through its class attributes: a description
 * of the void (object sender, EventArgs e) handler shape, a friendly name and a resolution. The
 * resolution uses the two-argument RuleResolution constructor, so HasResolution is true and
 * Resolution holds the message. Code holds a sample that declares AlarmEventArgs and the
 * AlarmEventHandler delegate. The sample's lines are separated by CR LF pairs and built from
 * literals joined with +. C# accepts this as an attribute argument because the result is still a
 * constant expression.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// To fix a violation of this rule, correct the signature, return type, or 
    /// parameter names of the delegate. For details, see the following example.
    /// </summary>
    [RuleDescriptionAttribute("By convention, .NET events have two parameters that specify the event sender and event data. Event handler signatures should follow this form: void MyEventHandler(object sender, EventArgs e). The 'sender' parameter is always of type System.Object, even if it is possible to employ a more specific type. The 'e' parameter is always of type System.EventArgs. Events that do not provide event data should use the System.EventHandler delegate type. Event handlers return void so that they can send each event to multiple target methods. Any value returned by a target would be lost after the first call.")]
    [RuleCategory("Design")]
    [RuleResolution("To fix a violation of this rule, correct the signature, return " + 
                            "type, or parameter names of the delegate. For details, " + 
                            "see the following example.", "using System;\r\n" + 
                            "\r\n" + 
                            "namespace DesignLibrary\r\n" + 
                            "{\r\n" + 
                            "   public class AlarmEventArgs : EventArgs {}\r\n" + 
                            "   public delegate void AlarmEventHandler" + 
                            "(object sender, AlarmEventArgs e);\r\n" + 
                            "}")]
    [RuleName("DeclareEventHandlersCorrectly")]
    [FriendlyName("Declare event handlers correctly")]
    public class DeclareEventHandlersCorrectly:IRule
    {
        #region IRule Members

        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
