/*
 * A nested data holder for one symbol version: its size, codeword counts, remainder bits and
 * per-mode capacity arrays, all public fields set after construction.
 */
using System;

namespace PelriNex.BarcodeFonts2D
{
    public partial class MicroQR : IDisposable
    {
        private class SymbolVersion
        {
            public int Version;
            public int ModuleCount;
            public int DataCodewords;
            public int EccCodewords;
            public sbyte RemainderBits;
            public int[] NumericCapacity;
            public int[] AlphanumericCapacity;
            public int[] ByteCapacity;
            public SymbolVersion()
            {
            }
        }
    }
}
