/*
 * Declares the OverrideMethodsOnComparableTypes rule in the Design category as an IRule class
 * whose metadata sits in attributes. Validate throws on every call, so only the attribute texts
 * give the class content.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Design
{
    // The resolution text is a regular string, so each \r\n\r\n pair becomes a blank line between
    // the operator names op_Equality, op_Inequality, op_LessThan and op_GreaterThan. In the
    // sample, CompareTo negates String.CompareTo, so ratings run opposite to letter order:
    // comparing A with C, String.CompareTo gives a negative number, the sign flips, and A counts
    // as greater. Equals reuses CompareTo, GetHashCode returns the code of the single rating
    // character, and the four operators are built on Equals and CompareTo.
    [RuleCategory("Design")]
    [RuleDescriptionAttribute(
      "Types that implement IComparable should redefine Equals and comparison operators to keep the meanings of less than, greater than, and equals consistent throughout the type.")]
    [RuleName("OverrideMethodsOnComparableTypes")]
    [FriendlyName("Override methods on comparable types")]
    [RuleResolution("To fix a violation of this rule, override Equals. If your programming language supports operator overloading, supply the following operators:\r\n\r\nop_Equality \r\n\r\nop_Inequality\r\n\r\nop_LessThan\r\n\r\nop_GreaterThan\r\n\r\nIn C#, the tokens used to represent these operators are: ==, !=, <, and >.\r\n\r\n", @"using System;
using System.Globalization;

namespace DesignLibrary
{
   // Valid ratings are between A and C.
   // A is the highest rating; it is greater than any other valid rating.
   // C is the lowest rating; it is less than any other valid rating.

   public class RatingInformation :IComparable 
   {
      private string rating;

      public RatingInformation (string s)
      {
         string v = s.ToUpper(CultureInfo.InvariantCulture);
         if (v.CompareTo('C') > 0 || v.CompareTo('A') < 0 || v.Length != 1)
         {
            throw new ArgumentException('Invalid rating value was specified.');
         }
         rating = v;
      }

      public int CompareTo ( object obj)
      {
         if (!(obj is RatingInformation))
         {
            throw new ArgumentException(
               'A RatingInformation object is required for comparison.');
         }
         // Ratings compare opposite to normal string order,
         // so reverse the value returned by String.CompareTo.
         return -1 * this.rating.CompareTo(((RatingInformation)obj).rating);
      }

      public string Rating 
      {
         get { return rating;}
      }

      // Omitting Equals violates rule: OverrideMethodsOnComparableTypes.
      public override bool Equals (Object obj)
      {
         if (!(obj is RatingInformation))
            return false;
         return (this.CompareTo(obj)== 0);
      }  

      // Omitting getHashCode violates rule: OverrideGetHashCodeOnOverridingEquals.
      public override int GetHashCode ()
      {
         char [] c = this.Rating.ToCharArray();
         return (int) c[0];
      }  
      // Omitting any of the following operator overloads 
      // violates rule: OverrideMethodsOnComparableTypes.
      public static bool operator == (RatingInformation r1, RatingInformation r2)
      {
         return r1.Equals(r2);
      }  
      public static bool operator != (RatingInformation r1, RatingInformation r2)
      {
        return !(r1==r2);
      }  
      public static bool operator < (RatingInformation r1, RatingInformation r2)
      {
         return (r1.CompareTo(r2) < 0);
      }  
      public static bool operator > (RatingInformation r1, RatingInformation r2)
      {
         return (r1.CompareTo(r2) > 0);
      }  
   }
}")]
    public class OverrideMethodsOnComparableTypes : IRule
    {
        // Every call throws System.Exception before any result is built, so callers must be ready
        // to catch it.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
