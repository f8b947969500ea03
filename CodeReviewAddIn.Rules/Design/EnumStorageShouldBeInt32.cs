using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription(@"There is little or no benefit to using a type smaller than Int32. You might require a type that is larger than Int32 if: 1) the enumeration values are flags and there are or will be many (&amp;gt;32) values, or 2) the type needs to be different from Int32 for backward compatibility. Avoid using an underlying type that is not integral.")]

    [FriendlyName("Enum Storage should be Int32")]
    [RuleResolution("To fix a violation of this rule, unless there are size or compatibility issues, use Int32. For situations where Int32 is not large enough to hold the values, use Int64. If backward compatibility requires a smaller data type, use Byte or Int16.",
        @"using System;

namespace DesignLibrary
{
   [Flags]
   public enum Days : uint
   {
      None        = 0,
      Monday      = 1,
      Tuesday     = 2,
      Wednesday   = 4,
      Thursday    = 8,
      Friday      = 16,
      All         = Monday| Tuesday | Wednesday | Thursday | Friday
   }

   public enum Color :sbyte
   {
      None        = 0,
      Red         = 1,
      Orange      = 3,
      Yellow      = 4
   }
}")]

    [RuleName("EnumStorageShouldBeInt32")]
    [RuleCategory("Design")]


    public class EnumStorageShouldBeInt32 : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // The description text holds "&amp;gt;32" as an escaped sequence, so it appears that
            // way wherever the raw string is shown. Validate checks no underlying type and always
            // throws.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
