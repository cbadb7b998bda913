/// <summary>
/// Holds one shared static integer that the runtime keeps at a fixed address.
/// </summary>
internal class Module {
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int GlobalState;
}
