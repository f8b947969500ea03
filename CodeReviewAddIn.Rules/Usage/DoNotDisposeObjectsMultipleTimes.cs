/*
 * Declares the DoNotDisposeObjectsMultipleTimes rule in the Usage category; its attributes hold
 * the texts and Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;
using System.Resources;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// Both texts are regular strings ending in a \r\n\r\n pair, so they end with a blank line. The
    /// sample code is null.
    /// </summary>
    [RuleResolution("To fix a violation of this rule, change the implementation so that regardless of the code path, Dispose is called only one time for the object.\r\n\r\n", null)]
    [RuleDescriptionAttribute(
    "A correctly implemented Dispose method can be called multiple times without throwing an exception. However, this is not guaranteed and to avoid generating a System.ObjectDisposedException you should not call Dispose more than one time on an object.\r\n\r\n")]
    [RuleName("DoNotDisposeObjectsMultipleTimes")]
    [FriendlyName("Do not dispose objects multiple times")]
    [RuleCategory("Usage")]
    public class DoNotDisposeObjectsMultipleTimes : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
