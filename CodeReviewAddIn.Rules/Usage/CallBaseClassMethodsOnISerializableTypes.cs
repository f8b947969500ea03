/*
 * Gives CallBaseClassMethodsOnISerializableTypes the Usage category, a description, names and a
 * resolution, all supplied as class attributes. The two-argument RuleResolution makes
 * HasResolution true. It stores in Code a CR LF separated sample: a serializable BaseType that
 * implements ISerializable, and a DerivedType that extends it. The description says that a derived
 * type adding fields must call both the base GetObjectData and the base serialization constructor.
 * A derived type that adds no fields needs neither.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary>
    /// To fix a violation of this rule, call the base type GetObjectData method or 
    /// serialization constructor from the corresponding derived type method or 
    /// constructor.
    /// </summary>
    [FriendlyName("Call base class methods on ISerializable types")]
    [RuleName("CallBaseClassMethodsOnISerializableTypes")]
    [RuleCategory("Usage")]
    [RuleResolution("To fix a violation of this rule, call the base type GetObjectData method or serialization constructor from the corresponding derived type method or constructor.", "using System;\r\n" + 
                            "using System.Runtime.Serialization;\r\n" + 
                            "using System.Security.Permissions;\r\n" + 
                            "\r\n" + 
                            "namespace UsageLibrary\r\n" + 
                            "{\r\n" + 
                            "   [SerializableAttribute]\r\n" + 
                            "   public class BaseType : ISerializable\r\n" + 
                            "   {\r\n" + 
                            "      int baseValue;\r\n" + 
                            "\r\n" + 
                            "      public BaseType()\r\n" + 
                            "      {\r\n" + 
                            "         baseValue = 3;\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      protected BaseType(\r\n" + 
                            "         SerializationInfo info, StreamingContext context)\r\n" + 
                            "      {\r\n" + 
                            "         baseValue = info.GetInt32('baseValue');\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      [SecurityPermissionAttribute(SecurityAction.Demand, \r\n" + 
                            "          SerializationFormatter = true)]\r\n" + 
                            "      public virtual void GetObjectData(\r\n" + 
                            "         SerializationInfo info, StreamingContext context)\r\n" + 
                            "      {\r\n" + 
                            "         info.AddValue('baseValue', baseValue);\r\n" + 
                            "      }\r\n" + 
                            "   }\r\n" + 
                            "\r\n" + 
                            "   [SerializableAttribute]\r\n" + 
                            "   public class DerivedType : BaseType\r\n" + 
                            "   {\r\n" + 
                            "      int derivedValue;\r\n" + 
                            "\r\n" + 
                            "      public DerivedType()\r\n" + 
                            "      {\r\n" + 
                            "         derivedValue = 4;\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      protected DerivedType(\r\n" + 
                            "         SerializationInfo info, StreamingContext context) : \r\n" + 
                            "         base(info, context)\r\n" + 
                            "      {\r\n" + 
                            "         derivedValue = info.GetInt32('derivedValue');\r\n" + 
                            "      }\r\n" + 
                            "\r\n" + 
                            "      [SecurityPermissionAttribute(SecurityAction.Demand, \r\n" + 
                            "          SerializationFormatter = true)]\r\n" + 
                            "      public override void GetObjectData(\r\n" + 
                            "         SerializationInfo info, StreamingContext context)\r\n" + 
                            "      {\r\n" + 
                            "         info.AddValue('derivedValue', derivedValue);\r\n" + 
                            "         base.GetObjectData(info, context);\r\n" + 
                            "      }\r\n" + 
                            "   }\r\n" + 
                            "}")]
    [RuleDescriptionAttribute("In a custom serialization process, a type implements the GetObjectData method to serialize its fields and the serialization constructor to de-serialize the fields. If the type derives from a type that implements the ISerializable interface, the base type GetObjectData method and serialization constructor should be called to serialize/de-serialize the fields of the base type. Otherwise, the type will not be serialized and de-serialized correctly. Note that if the derived type does not add any new fields, the type does not need to implement the GetObjectData method nor the serialization constructor or call the base type equivalents.")]
    public class CallBaseClassMethodsOnISerializableTypes:IRule
    {
        #region IRule Members

        // The resolution sample on this class, traced: a new DerivedType has baseValue 3 from
        // BaseType() and derivedValue 4 from its own constructor. Its GetObjectData adds
        // derivedValue 4 and then calls base.GetObjectData, which adds baseValue 3, so the
        // SerializationInfo ends up with both entries. On deserialization, the DerivedType
        // constructor chains to base(info, context), which reads baseValue before the derived body
        // reads derivedValue. Without that chain, the public BaseType() would run instead and set
        // baseValue to 3 whatever was stored. Without the base GetObjectData call, info would lack
        // baseValue and GetInt32 would throw when reading it back.
        public IRuleValidationResult Validate()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
