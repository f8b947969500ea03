/*
 * Declares the DoNotRaiseExceptionsInFilterBlocks rule in the Usage category as an IRule class
 * with attribute metadata and a Validate that always throws.
 */
using System;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// The resolution text is an empty string and the sample is null, so only the description
    /// explains how to comply.
    /// </summary>
    [FriendlyName("Do not raise exceptions in filter blocks")]
    [RuleResolution("", null)]
    [RuleDescriptionAttribute(
    "Exceptions thrown from exception filters are ignored by the common language runtime. If an exception occurs in a filter, it is ignored and treated as if the filter had returned EXCEPTION_CONTINUE_SEARCH. Exception filters should handle any exceptions that might be thrown during filter execution. Note that a Catch clause with a When condition in Visual Basic will result in an exception filter in the generated Microsoft intermediate language (MSIL).")]
    [RuleName("DoNotRaiseExceptionsInFilterBlocks")]
    [RuleCategory("Usage")]
    public class DoNotRaiseExceptionsInFilterBlocks : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
