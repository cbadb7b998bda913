namespace System.Runtime.CompilerServices {
    // The values that the constructors in EmbeddedAttribute.cs store.
    internal sealed partial class NullableAttribute { public readonly byte[] NullableFlags; }
    internal sealed partial class NullableContextAttribute { public readonly byte Flag; }
    internal sealed partial class RefSafetyRulesAttribute { public readonly int Version; }
}
