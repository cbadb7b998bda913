/*
 * Declares internal copies of the attributes that the C# compiler recognizes by full name for
 * embedded types, nullable annotations and ref-safety rules, so this assembly defines them itself.
 */
using System;

namespace Microsoft.CodeAnalysis {
    internal sealed class EmbeddedAttribute : Attribute {
    }
}

namespace System.Runtime.CompilerServices {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute {
        /// <summary>
        /// A single flag is wrapped in a one-element array, so both constructors leave
        /// NullableFlags holding an array.
        /// </summary>
        public NullableAttribute(byte flag) {
            NullableFlags = new byte[] { flag };
        }
        public NullableAttribute(byte[] flags) {
            NullableFlags = flags;
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute: Attribute {
        public NullableContextAttribute(byte flag) {
            Flag = flag;
        }
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed partial class RefSafetyRulesAttribute : Attribute {
        /// <summary>
        /// Keeps the ref-safety rules version number passed in.
        /// </summary>
        public RefSafetyRulesAttribute(int version) {
            this.Version = version;
        }
    }

}
