/*
 * Declares the naming rule that a type should not have both a property and a method named Get
 * followed by that property's name.
 */
using System;


namespace CodeReviewAddIn.Rules.NamingConvension
{
    /// <summary>
    /// In the sample, class Test has a Date property and a GetDate method that returns
    /// Date.ToString(). The two clash because removing the Get prefix from GetDate leaves Date. The
    /// advice is to rename so the names no longer match.
    /// </summary>
    [RuleCategory("NamingConvension")]
    [RuleResolution("Change the name so that it does not match the name of a method prefixed with 'Get'.", "using System;\r\n\r\nnamespace NamingLibrary\r\n{\r\n    public class Test\r\n    {\r\n        public DateTime Date\r\n        {\r\n            get { return DateTime.Today; }\r\n        }\r\n         // Violates rule: PropertyNamesShouldNotMatchGetMethods.\r\n        public string GetDate()\r\n        {\r\n            return this.Date.ToString();\r\n        }\r\n    }\r\n}")]
    [RuleDescriptionAttribute("A Get method was found with the same name as a property. Get methods and properties should have names that clearly distinguish their function. See the design guidelines for information regarding choosing properties over methods.")]
    [RuleName("PropertyNamesShouldNotMatchGetMethods")]
    [FriendlyName("Property names should not match get methods")]
    public class PropertyNamesShouldNotMatchGetMethods : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }    
    }
}
