/*
 * Declares an internal class, Class1, which has no members, inside the SISPAG C240 namespace.
 */
namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240 {
    internal class Class1 {
    }
}
