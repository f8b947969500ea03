/*
 * Declares a Usage-category rule for ISerializable types that lack the deserialization
 * constructor, with an IRule Validate that throws. The sample stores its one field under the key
 * n1 in GetObjectData and reads it back with the same key in the protected constructor, so the two
 * names must match or GetValue throws. The resolution asks for a private constructor in sealed
 * classes and a protected one otherwise.
 */
using System;

namespace CodeReviewAddIn.Rules.Usage
{
    /// <summary> CodeReview rule.
    /// </summary>
    [RuleDescription("This rule is relevant for types that support custom serialization. A type supports custom serialization if it implements the ISerializable interface. The serialization constructor is required to deserialize, or re-create objects that have been serialized using the System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo,System.Runtime.Serialization.StreamingContext) method.\r\n\r\n")]

    [FriendlyName("Implement serialization constructors")]
    [RuleResolution("To fix a violation of this rule, implement the serialization constructor. For a sealed class, make the constructor private; otherwise, make it protected.\r\n\r\n",
        @"using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;

namespace UsageLibrary 
{   
    [Serializable]
    public class SerializationConstructorsRequired : ISerializable 
    {
        private  int n1;

        // This is a regular constructor.
        public SerializationConstructorsRequired ()
        {
            n1 = -1;
        }
        // This is the serialization constructor.
        // Satisfies rule: ImplementSerializationConstructors.

        protected SerializationConstructorsRequired(
           SerializationInfo info, 
           StreamingContext context)
        {
            n1 = (int) info.GetValue('n1', typeof(int));
        }

        // The following method serializes the instance.
        [SecurityPermission(SecurityAction.LinkDemand, 
            Flags=SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, 
           StreamingContext context)
        {
            info.AddValue('n1', n1);
        }
    }
}")]
    [RuleCategory("Usage")]
    [RuleName("ImplementSerializationConstructors")]

    public class ImplementSerializationConstructors : IRule
    {
        /// <summary>rule check method
        /// </summary>

        public IRuleValidationResult Validate()
        {
            // Traced through the sample, a default-constructed instance sets n1 to -1,
            // GetObjectData adds n1 = -1, and deserialization through the protected constructor
            // restores -1. GetObjectData is implemented explicitly, so it can only be called
            // through an ISerializable reference.
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
