/*
 * Declares the Usage rule against putting WebMethodAttribute on ServicedComponent methods, with
 * its name, category and text held in class attributes. RuleResolution receives only the
 * resolution text, with no code argument. Both the description and the resolution strings end in
 * two \r\n pairs, which leave trailing blank lines in the text.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// CodeReview rule.
   /// </summary>
   [RuleDescription("WebMethodAttribute applies to methods within an XML Web service that were created by using ASP.NET; it makes the method callable from remote Web clients. The method and class must be public and executing in an ASP.NET Web application. ServicedComponent types are hosted by COM+ applications and can use COM+ services. WebMethodAttribute is not applied to ServicedComponent types because they are not intended for the same scenarios. Specifically, adding the attribute to the ServicedComponent method does not make the method callable from remote Web clients. Because WebMethodAttribute and a ServicedComponent method have conflicting behaviors and requirements for context and transaction flow, the behavior of the method will be incorrect in some scenarios.\r\n\r\n")]
	[FriendlyName("Do not mark serviced components with WebMethod")]
   [RuleResolution("To fix a violation of this rule, remove the attribute from the ServicedComponent method.\r\n\r\n")]
	[RuleName("DoNotMarkServicedComponentsWithWebMethod")]
	[RuleCategory("Usage")]
	public class DoNotMarkServicedComponentsWithWebMethod : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
