/*
 * Declares the Design rule asking every ObsoleteAttribute to carry a message; the rule text and a
 * sample live in class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.Design
{
	/// <summary>
	/// In the sample, the Name property is marked obsolete with a message pointing to FirstName and
	/// LastName. The second argument, false, makes any use of it a compiler warning rather than an
	/// error. The sample writes its string literals with single quotes.
	/// </summary>
	[RuleCategory("Design")]
	[RuleResolution("To fix a violation of this rule, add the message parameter to the ObsoleteAttribute constructor.", 
		code: 
@"using System;

namespace DesignLibrary
{
    public class ObsoleteAttributeOnMember
    {
        [ObsoleteAttribute('This property is obsolete and will ' +
             'be removed in a future version. Use the FirstName ' +
             'and LastName properties instead.', false)]
        public string Name
        {
            get
            {
                return 'Name';
            }
        }

        public string FirstName
        {
            get
            {
                return 'FirstName';
            }
        }

        public string LastName
        {
            get
            {
                return 'LastName';
            }
        }

    }
}")]
   [RuleDescription("The ObsoleteAttribute.Message property provides the text message displayed when an obsolete type or member is compiled.. This message should provide information on the replacement for the obsolete element.")]
   [RuleName("ProvideObsoleteAttributeMessage")]
    [FriendlyName("Provide ObsoleteAttribute message")]
	public class ProvideObsoleteAttributeMessage : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
