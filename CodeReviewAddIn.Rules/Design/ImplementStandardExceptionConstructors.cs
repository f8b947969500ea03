/*
 * Declares the Design rule requiring the usual set of exception constructors, described by its
 * attributes and checked through the IRule Validate method. Its sample contrasts BadException,
 * which has only a parameterless constructor, with GoodException, which is marked Serializable and
 * has four: parameterless, message, message plus inner exception, and a protected one taking
 * SerializationInfo and StreamingContext. The three with arguments pass them to the matching
 * Exception base constructor.
 */
using System;

namespace CodeReviewAddIn.Rules.Design
{
   /// <summary>
   /// Multiple constructors are required to correctly implement an exception.  
   /// </summary>
   /// <remarks>
   /// Missing constructors can cause your exception to be unusable in certain 
   /// scenarios. For e.g. - the serialization constructor is required for 
   /// handling exception in XML Web services.
   /// </remarks>
   [RuleDescription("Multiple constructors are required to correctly " + 
   "implement a custom exception. Missing constructors can make your " +
   "exception unusable in certain scenarios. For example, the serialization " +
   "constructor is required for handling exceptions in XML Web services.")]
   [FriendlyName("Implement standard exception constructors")]
   [RuleResolution("To fix a violation of this rule, add the " + 
   "missing constructors to the exception, and ensure they have " +
   "the correct accessibility.",
@"using System;
using System.Runtime.Serialization;
namespace DesignLibrary
{
   // Violates rule ImplementStandardExceptionConstructors.
   public class BadException : Exception
   {
      public BadException()
      {
         // Add any type-specific logic, and supply the default message.
      }

   }  

   [Serializable()]
   public class GoodException : Exception
   {
      public GoodException()
      {
         // Add any type-specific logic, and supply the default message.
      }

      public GoodException(string message): base(message) 
      {
         // Add any type-specific logic.
      }
      public GoodException(string message, Exception innerException): 
         base (message, innerException)
      {
         // Add any type-specific logic for inner exceptions.
      }
      protected GoodException(SerializationInfo info, 
         StreamingContext context) : base(info, context)
      {
         // Implement type-specific serialization constructor logic.
      }
   }  
}")]
   [RuleName("ImplementStandardExceptionConstructors")]
   [RuleCategory("Design")]
    public class ImplementStandardExceptionConstructors : IRule
   {
      #region IRule Members

      // Validate takes no input and returns an IRuleValidationResult; the resolution text also
      // asks for correct accessibility, as shown by the sample's protected serialization
      // constructor.
      public IRuleValidationResult Validate()
      {
          throw new Exception("The method or operation is not implemented.");
      }

      #endregion
   }
}
