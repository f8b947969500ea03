/*
 * Describes the usage rule for serialization event handlers through class attributes. The
 * description lists the four attributes that mark such a handler: OnSerializing, OnSerialized,
 * OnDeserializing and OnDeserialized. It requires a single StreamingContext parameter, a void
 * return and private visibility. The verbatim sample shows one correct handler for each attribute,
 * and the resolution text ends in a blank line.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   [RuleCategory("Usage")]
   [RuleResolution("To fix a violation of this rule, correct the signature, return type, or visibility of the serialization event handler." + "\r\n\r\n" 
   , @"using System;
using System.Runtime.Serialization;

namespace UsageLibrary
{
   [SerializableAttribute]
   public class SerializationEventHandlers
   {
      [OnSerializingAttribute]
      void OnSerializing(StreamingContext context) {}

      [OnSerializedAttribute]
      void OnSerialized(StreamingContext context) {}

      [OnDeserializingAttribute]
      void OnDeserializing(StreamingContext context) {}

      [OnDeserializedAttribute]
      void OnDeserialized(StreamingContext context) {}
   }
}")]
   [RuleDescriptionAttribute("A method is designated a serialization event handler by applying one of the following serialization event attributes:" + "\r\n\r\n" + "System.Runtime.Serialization.OnSerializingAttribute " + "\r\n\r\n" + "System.Runtime.Serialization.OnSerializedAttribute " + "\r\n\r\n" + "System.Runtime.Serialization.OnDeserializingAttribute " + "\r\n\r\n" + "System.Runtime.Serialization.OnDeserializedAttribute " + "\r\n\r\n" + "Serialization event handlers take a single parameter of type System.Runtime.Serialization.StreamingContext, return void, and have private visibility." + "\r\n")]
   [RuleName("ImplementSerializationMethodsCorrectly")]
   [FriendlyName("Implement serialization methods correctly")]
   public class ImplementSerializationMethodsCorrectly : IRule
   {
      /// <summary>
      /// Fulfils IRule; the rule's text is read from the attributes above.
      /// </summary>
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
