/*
 * Declares the design rule that properties should not be write-only, with its name, category,
 * description and a resolution that includes sample code.
 */
using System;


namespace CodeReviewAddIn.Rules.Design
{
    /// <summary>
    /// The sample contrasts two classes: in the first, the Name property has only a set accessor,
    /// which breaks the rule; the second adds a get that returns the same backing field. The advice
    /// also allows turning such a property into a method.
    /// </summary>
    [RuleResolution("To fix a violation of this rule, add a get accessor to the property. Alternatively, if the behavior of a write-only property is necessary, consider converting this property to a method.", "using System;\r\n\r\nnamespace DesignLibrary\r\n{\r\n   public class BadClassWithWriteOnlyProperty\r\n   {\r\n      string someName;\r\n\r\n      // Violates rule PropertiesShouldNotBeWriteOnly.\r\n      public string Name \r\n      { \r\n         set \r\n         { \r\n            someName = value; \r\n         } \r\n      }\r\n   }\r\n\r\n   public class GoodClassWithReadWriteProperty\r\n   {\r\n      string someName;\r\n\r\n      public string Name \r\n      { \r\n         get \r\n         { \r\n            return someName; \r\n         } \r\n         set \r\n         { \r\n            someName = value; \r\n         } \r\n      }\r\n   }\r\n}")]
    [RuleCategory("Design")]
    [RuleDescriptionAttribute("Write-only properties usually indicate a flawed design.")]
    [RuleName("PropertiesShouldNotBeWriteOnly")]
    [FriendlyName("Properties should not be write only")]
    public class PropertiesShouldNotBeWriteOnly : IRule
    {
        public IRuleValidationResult Validate()
        {
 	    throw new Exception("The method or operation is not implemented.");
        }
    }
}
