/*
 * Declares the ProvideDeserializationMethodsForOptionalFields rule in the Usage category; the
 * texts and sample sit in attributes and Validate throws on every call.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// In the sample, optionalField starts at 5 through its initializer, but formatter
    /// deserialization does not run initializers, so a stream written before the field existed
    /// would leave it at 0. OnDeserializing sets it back to 5 before the stored fields are applied,
    /// and OnDeserialized is the place for values that depend on other fields.
    /// </summary>
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute(
    "The OptionalFieldAttribute attribute has no effect on serialization; a field marked with the attribute is serialized. However, the field is ignored on de-serialization and retains the default value associated with its type. De-serialization event handlers should be declared to set the field during the de-serialization process.\r\n\r\n")]
    [RuleName("ProvideDeserializationMethodsForOptionalFields")]
    [FriendlyName("Provide deserialization methods for optional fields")]
    [RuleResolution("To fix a violation of this rule, add de-serialization event handling methods to the type.\r\n\r\n", @"using System;
using System.Reflection;
using System.Runtime.Serialization;

[assembly: AssemblyVersionAttribute('2.0.0.0')]
namespace UsageLibrary
{
   [SerializableAttribute]
   public class SerializationEventHandlers
   {
      [OptionalFieldAttribute(VersionAdded = 2)]
      int optionalField = 5;

      [OnDeserializingAttribute]
      void OnDeserializing(StreamingContext context)
      {
         optionalField = 5;
      }

      [OnDeserializedAttribute]
      void OnDeserialized(StreamingContext context)
      {
         // Set optionalField if dependent on other deserialized values.
      }
   }
}")]
    public class ProvideDeserializationMethodsForOptionalFields : IRule
    {
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
