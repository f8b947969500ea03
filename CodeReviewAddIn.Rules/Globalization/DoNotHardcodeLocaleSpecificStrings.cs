/*
 * Declares the DoNotHardcodeLocaleSpecificStrings rule in the Globalization category, an IRule
 * class whose texts and sample live in attributes and whose Validate throws on every call.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;
using System.Resources;

namespace CodeReviewAddIn.Rules.Globalization
{
    /// <summary>
    /// The sample builds a path by joining C: with three literal folder names, giving C:\Documents
    /// and Settings\All Users\Application Data. It then prints the same kind of folder through
    /// Environment.GetFolderPath with SpecialFolder.CommonApplicationData, which the description
    /// offers as the accepted way.
    /// </summary>
    [RuleDescriptionAttribute(
   "Do not use string literals for system items that have locale-specific designations. Special system locations should be retrieved using provided API such as GetFolderPath. See the System.Environment.SpecialFolder enumeration for more information.")]
    [RuleCategory("Globalization")]
    [RuleName("DoNotHardcodeLocaleSpecificStrings")]
    [FriendlyName("Do not hardcode locale specific strings")]
    [RuleResolution("To fix a violation of this rule, retrieve the location using the GetFolderPath method.", @"using System;

namespace GlobalizationLibrary
{
   class WriteSpecialFolders
   {
      static void Main()
      {
         string string0 = 'C:';

         // Each of the following three strings violates the rule.
         string string1 = @'\Documents and Settings';
         string string2 = @'\All Users';
         string string3 = @'\Application Data';
         Console.WriteLine(string0 + string1 + string2 + string3);

         // The following statement satisfies the rule.
         Console.WriteLine(Environment.GetFolderPath(
            Environment.SpecialFolder.CommonApplicationData));
      }
   }
}")]
    public class DoNotHardcodeLocaleSpecificStrings : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
