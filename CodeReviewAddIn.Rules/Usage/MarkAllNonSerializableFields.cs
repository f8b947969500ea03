/*
 * Declares the usage rule that, in a serializable type, any field whose own type is not
 * serializable be marked NonSerialized.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    // In the sample, Mouse lacks SerializableAttribute, so serializing InputDevices1, which holds
    // a Mouse field, throws SerializationException. InputDevices2 holds the same field marked
    // NonSerializedAttribute, so the serializer skips it and the field keeps its default value
    // after deserialization. Both constructors create a Mouse with 5 buttons and the optical scan
    // type, so the field is populated before serialization.
    [RuleResolution("To fix a violation of this rule, apply the System.NonSerializedAttribute attribute to the field that is not serializable.\r\n\r\n", "using System;\r\nusing System.Runtime.Serialization;\r\n\r\nnamespace UsageLibrary\r\n{\r\n   public class Mouse\r\n   {\r\n      int buttons;\r\n      string scanTypeValue;\r\n\r\n      public int NumberOfButtons\r\n      {\r\n         get { return buttons; }\r\n      }\r\n\r\n      public string ScanType\r\n      {\r\n         get { return scanTypeValue; }\r\n      }\r\n\r\n      public Mouse(int numberOfButtons, string scanType)\r\n      {\r\n         buttons = numberOfButtons;\r\n         scanTypeValue = scanType;\r\n      }\r\n   }\r\n\r\n   [SerializableAttribute]\r\n   public class InputDevices1\r\n   {\r\n      // Violates MarkAllNonSerializableFields.\r\n      Mouse opticalMouse;\r\n\r\n      public InputDevices1()\r\n      {\r\n         opticalMouse = new Mouse(5, 'optical'); \r\n      }\r\n   }\r\n\r\n   [SerializableAttribute]\r\n   public class InputDevices2\r\n   {\r\n      // Satisfies MarkAllNonSerializableFields.\r\n      [NonSerializedAttribute]\r\n      Mouse opticalMouse;\r\n\r\n      public InputDevices2()\r\n      {\r\n         opticalMouse = new Mouse(5, 'optical'); \r\n      }\r\n   }\r\n}")]
    [FriendlyName("Mark all non-serializable fields")]
    [RuleCategory("Usage")]
    [RuleDescriptionAttribute("A serializable type is one that is marked with the System.SerializableAttribute attribute. When the type is serialized, a System.Runtime.Serialization.SerializationException exception is thrown if a type contains an instance field of a type that is not serializable.\r\n\r\n")]
    [RuleName("MarkAllNonSerializableFields")]
    public class MarkAllNonSerializableFields : IRule
    {
        public IRuleValidationResult Validate()
        {
 	         throw new Exception("The method or operation is not implemented.");
        }
    }
}
