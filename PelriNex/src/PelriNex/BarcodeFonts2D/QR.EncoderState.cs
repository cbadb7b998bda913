/*
 * Nests a private field holder with no methods in QR, so only code inside QR can create it or
 * change it.
 */
namespace PelriNex.BarcodeFonts2D {
    public partial class QR : System.IDisposable {
        private class EncoderState {
            public int Version;
            public int ModuleCount;
            public int ErrorLevel;
            public int MaskPattern;
            public sbyte Mode;
            /// <summary>
            /// All three arrays stay null until some code assigns them.
            /// </summary>
            public int[] DataBlocks;
            public int[] EccBlocks;
            public int[] Codewords;
        }
    }
}
