/*
 * Describes the usage rule for ISerializable types, held in class attributes. Every instance field
 * must be written in GetObjectData and read in the serialization constructor, or be marked
 * NonSerialized, and in unsealed types GetObjectData should be visible and overridable. The
 * verbatim sample contrasts four classes. BadBaseType's GetObjectData is public but not virtual,
 * so a subclass cannot override it, while GoodBaseType makes it virtual. BadDerivedType adds
 * derivedValue with no serialization code. GoodDerivedType reads derivedValue after chaining to
 * the base constructor and writes it before delegating to base.GetObjectData.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
   /// <summary>
   /// a direct copy from FxCop
   /// </summary>
   [RuleDescriptionAttribute("Instance fields that are declared in a type that inherits the System.Runtime.Serialization.ISerializable interface are not automatically included in the serialization process. " +
      "To include the fields, the type must implement the GetObjectData method and the serialization constructor. If the fields should not be serialized, apply the NonSerializedAttribute attribute to the fields " +
      "to explicitly indicate the decision." +
      "\r\n\r\n" +
      "In types that are not sealed, implementations of the GetObjectData method should be externally visible, so that the method can be called by derived types, and overridable.\r\n\r\n")]
   [RuleCategory("Usage")]
   [RuleResolution("To fix a violation of this rule, make the GetObjectData method visible and overridable and make sure all instance fields " +
      "are included in the serialization process or explicitly marked with the NonSerializedAttribute attribute.\r\n\r\n" , @"using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace UsageLibrary
{
   [SerializableAttribute]
   public class BadBaseType : ISerializable
   {
      int baseValue;

      public BadBaseType()
      {
         baseValue = 3;
      }

      protected BadBaseType(
         SerializationInfo info, StreamingContext context)
      {
         baseValue = info.GetInt32('baseValue');
      }

      [SecurityPermissionAttribute(SecurityAction.Demand, 
          SerializationFormatter = true)]

      // Violates rule ImplementISerializableCorrectly.
      public void GetObjectData(
         SerializationInfo info, StreamingContext context)
      {
         info.AddValue('baseValue', baseValue);
      }
   }

   [SerializableAttribute]
   public class GoodBaseType : ISerializable
   {
      int baseValue;

      public GoodBaseType()
      {
         baseValue = 3;
      }

      protected GoodBaseType(
         SerializationInfo info, StreamingContext context)
      {
         baseValue = info.GetInt32('baseValue');
      }

      [SecurityPermissionAttribute(SecurityAction.Demand, 
          SerializationFormatter = true)]

      // Satisfies rule ImplementISerializableCorrectly.
      public virtual void GetObjectData(
         SerializationInfo info, StreamingContext context)
      {
         info.AddValue('baseValue', baseValue);
      }
   }

   // Violates rule ImplementISerializableCorrectly.
   [SerializableAttribute]
   public class BadDerivedType : GoodBaseType
   {
      int derivedValue;

      public BadDerivedType()
      {
         derivedValue = 4;
      }
   }

   [SerializableAttribute]
   public class GoodDerivedType : GoodBaseType
   {
      int derivedValue;

      public GoodDerivedType()
      {
         derivedValue = 4;
      }

      protected GoodDerivedType(
         SerializationInfo info, StreamingContext context) : 
         base(info, context)
      {
         derivedValue = info.GetInt32('derivedValue');
      }

      // Satisfies rule ImplementISerializableCorrectly.
      [SecurityPermissionAttribute(SecurityAction.Demand, 
          SerializationFormatter = true)]
      public override void GetObjectData(
         SerializationInfo info, StreamingContext context)
      {
         info.AddValue('derivedValue', derivedValue);
         base.GetObjectData(info, context);
      }
   }
}")]
   [RuleName("ImplementISerializableCorrectly")]
   [FriendlyName("Implement ISerializable correctly")]
   public class ImplementISerializableCorrectly : IRule
   {
      // Tracing the resolution sample: serialising a default GoodDerivedType adds derivedValue 4,
      // then base.GetObjectData adds baseValue 3. A BadDerivedType goes through GoodBaseType's
      // GetObjectData alone, so only baseValue 3 is written. This method fulfils IRule and
      // supplies none of that text.
      public IRuleValidationResult Validate()
      {
         throw new Exception("The method or operation is not implemented.");
      }
   }
}
