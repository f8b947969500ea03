/*
 * Declares the naming rule against prefixing enum members with the enum's own name; its text and
 * sample are class attributes.
 */
using System;
using CodeReviewAddIn.Rules;

namespace CodeReviewAddIn.Rules.NamingConvension
{
	/// <summary>
	/// In the sample, DigitalImageMode repeats its type name in every member. DigitalImageMode2
	/// keeps the same values, 0 to 3, with the prefix removed.
	/// </summary>
	[RuleName("DoNotPrefixEnumValuesWithTypeName")]
    [RuleDescription("The individual values that make up an enumeration type should not be prefixed with the type name.")]
	[FriendlyName("Do not prefix enum values with type name")]
	[RuleResolution
	(
		resolution: "To fix a violation of this rule, remove the type name prefix from the enumeration member.",
		code:
@"using System;

namespace NamingLibrary
{
   public enum DigitalImageMode
   {
      DigitalImageModeBitmap = 0,
      DigitalImageModeGrayscale = 1,
      DigitalImageModeIndexed = 2,
      DigitalImageModeRGB = 3
   }

   public enum DigitalImageMode2
   {
      Bitmap = 0,
      Grayscale = 1,
      Indexed = 2,
      RGB = 3
   }
}"
				)]
	[RuleCategory("NamingConvension")]
	public class DoNotPrefixEnumValuesWithTypeName : IRule
	{
		public IRuleValidationResult Validate()
		{
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
