/*
 * Declares the MarkISerializableTypesWithSerializable rule in the Usage category as an IRule class
 * described by attributes; Validate throws on every call.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Reflection=System.Reflection;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// The sample's BaseType implements ISerializable but leaves SerializableAttribute commented
    /// out, which is the case the rule reports. Its GetObjectData writes baseValue under the key
    /// baseValue and the protected constructor reads the same key, so a value of 3 set by the
    /// default constructor would come back as 3.
    /// </summary>
    [FriendlyName("Mark ISerializable types with serializable")]
    [RuleName("MarkISerializableTypesWithSerializable")]
    [RuleCategory("Usage")]
    [RuleResolution(
        "To fix a violation of this rule, apply the SerializableAttribute attribute to the type.\r\n\r\n",
        @"using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace UsageLibrary
{
   // [SerializableAttribute]
   public class BaseType : ISerializable
   {
      int baseValue;

      public BaseType()
      {
         baseValue = 3;
      }

      protected BaseType(
         SerializationInfo info, StreamingContext context)
      {
         baseValue = info.GetInt32('baseValue');
      }

      [SecurityPermissionAttribute(SecurityAction.Demand, 
          SerializationFormatter = true)]
      public virtual void GetObjectData(
         SerializationInfo info, StreamingContext context)
      {
         info.AddValue('baseValue', baseValue);
      }
   }
}")]
    [RuleDescriptionAttribute(
        "To be recognized by the common language runtime as serializable, types must be marked with the SerializableAttribute attribute even if the type uses a custom serialization routine through implementation of the ISerializable interface.\r\n\r\n")]
    public class MarkISerializableTypesWithSerializable : IRule
    {
        /// <summary>
        /// Every call throws System.Exception.
        /// </summary>
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
