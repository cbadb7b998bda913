using System;
using System.Text;

namespace PelriNex.BarcodeFonts2D
{
    /// <summary>
    /// The Micro QR steps that MicroQR.cs calls: data encoding per size M1..M4 (dc, dl), error
    /// correction (db), the module matrix (cg, cd), masking (ct, cv), format information (cr) and
    /// the output text (ce). Matrix cells hold 0 or 1 for data modules and 2 or 3 for function
    /// modules (bit 0 is dark); -1 marks a cell not yet filled.
    /// </summary>
    public partial class MicroQR
    {
        /// <summary>
        /// One row of the symbol size table (MicroQR.InitializeDefaults.cs): width ie, height ig, total codewords ih,
        /// error-correction codewords ii, group flag ij ('T' = 84 when a second block group
        /// exists), and per group the block count ik, block codewords il and block data codewords im.
        /// </summary>
        private class a
        {
            public int ie;
            public int ig;
            public int ih;
            public int ii;
            public int ij;
            public int[] ik;
            public int[] il;
            public int[] im;
        }

        private string foreColor;
        private int backColor;
        private int rotation;
        private int version;

        /// <summary>
        /// GF(256) tables of the QR polynomial 285: shortTable1[i] is 2^i, shortTable2 its logarithm.
        /// </summary>
        static MicroQR()
        {
            shortTable1 = new short[256];
            shortTable2 = new short[256];
            int value = 1;
            for (int i = 0; i < 256; i++)
            {
                shortTable1[i] = (short)value;
                if (i < 255)
                    shortTable2[value] = (short)i;
                value <<= 1;
                if (value > 255)
                    value ^= 285;
            }
        }

        public void Dispose()
        {
            this.ReleaseMatrices();
        }

        /// <summary>
        /// 1 when the input is a whole run of Shift JIS double-byte kanji.
        /// </summary>
        private int dl(string input)
        {
            return Symbol.IsKanji(input);
        }

        /// <summary>
        /// Encodes the input once for each size M1..M4 into dataM1..dataM4 (one character a
        /// codeword; in M1 and M3 the last data codeword holds 4 bits, in its high half), and sets
        /// what Initialize checks: numericOnly, m1Compatible (M1 takes digits only), m2Compatible
        /// (M2 takes digits and the alphanumeric set), and m1ExtraBits / m3ExtraBits when the data
        /// bits run past the half codeword of M1 / M3.
        /// </summary>
        private void dc(string input)
        {
            int mode = Symbol.Mode(input);
            this.numericOnly = mode == Symbol.Numeric ? 1 : 0;
            this.m1Compatible = mode == Symbol.Numeric ? 1 : 0;
            this.m2Compatible = mode <= Symbol.AlphanumericMode ? 1 : 0;

            string[] data = new string[4];
            for (int m = 0; m < 4; m++)
            {
                var bits = new StringBuilder();
                Symbol.Append(bits, mode, m);
                int[][] countBits = { new[] { 3, 4, 5, 6 }, new[] { 0, 3, 4, 5 }, new[] { 0, 0, 4, 5 }, new[] { 0, 0, 3, 4 } };
                int count = mode == 3 ? input.Length / 2 : input.Length;
                Symbol.Append(bits, count, Math.Max(countBits[mode][m], 1));
                Symbol.AppendData(bits, input, mode);
                int capacity = DataBits(m);
                int dataBits = bits.Length;
                Symbol.Append(bits, 0, Math.Max(0, Math.Min(3 + 2 * m, capacity - bits.Length)));
                data[m] = Symbol.Codewords(bits);
                if (m == 0) this.m1ExtraBits = dataBits > capacity ? 1 : 0;
                if (m == 2) this.m3ExtraBits = dataBits > capacity ? 1 : 0;
            }
            this.dataM1 = data[0];
            this.dataM2 = data[1];
            this.dataM3 = data[2];
            this.dataM4 = data[3];
        }

        /// <summary>
        /// Data bits that size M1..M4 holds at the level in use: its data codewords, less the
        /// unused half of the last one in M1 and M3.
        /// </summary>
        private int DataBits(int m)
        {
            a info = this.versionTable[40 + m][this.ecLevel];
            return (info.ih - info.ii) * 8 - (m == 0 || m == 2 ? 4 : 0);
        }

        /// <summary>
        /// Reed-Solomon error-correction codewords of one block: the remainder of the data
        /// polynomial, shifted up by ecCount, divided by the generator with roots 2^0..2^(ecCount-1).
        /// </summary>
        private string db(string data, int ecCount)
        {
            int[] generator = new int[ecCount];
            generator[ecCount - 1] = 1;
            int root = 1;
            for (int i = 0; i < ecCount; i++)
            {
                for (int j = 0; j < ecCount; j++)
                {
                    generator[j] = Multiply(generator[j], root);
                    if (j + 1 < ecCount)
                        generator[j] ^= generator[j + 1];
                }
                root = Multiply(root, 2);
            }
            int[] remainder = new int[ecCount];
            foreach (char c in data)
            {
                int factor = (c & 255) ^ remainder[0];
                Array.Copy(remainder, 1, remainder, 0, ecCount - 1);
                remainder[ecCount - 1] = 0;
                for (int i = 0; i < ecCount; i++)
                    remainder[i] ^= Multiply(generator[i], factor);
            }
            var ec = new StringBuilder();
            foreach (int r in remainder)
                ec.Append((char)r);
            return ec.ToString();
        }

        private static int Multiply(int x, int y)
        {
            if (x == 0 || y == 0)
                return 0;
            return shortTable1[(shortTable2[x] + shortTable2[y]) % 255];
        }

        private int Size => this.rowCount;

        private void Set(int[] m, int x, int y, bool dark)
        {
            Symbol.Set(m, this.rowCount, x, y, dark);
        }

        /// <summary>
        /// Empties the matrix and draws the function patterns: the finder with its separator, the
        /// timing lines along the top row and left column, and the reserved format area.
        /// </summary>
        private void cg()
        {
            for (int i = 0; i < this.matrix.Length; i++)
                this.matrix[i] = -1;
            int size = Size;
            for (int dy = -3; dy <= 4; dy++)
                for (int dx = -3; dx <= 4; dx++)
                {
                    int dist = Math.Max(Math.Abs(dx), Math.Abs(dy));
                    Set(this.matrix, 3 + dx, 3 + dy, dist != 2 && dist != 4);
                }
            for (int i = 8; i < size; i++)
            {
                Set(this.matrix, i, 0, i % 2 == 0);
                Set(this.matrix, 0, i, i % 2 == 0);
            }
            PlaceFormat(this.matrix, 0);
        }

        /// <summary>
        /// Lays the codewords (data, then error correction) in the two-column zigzag from the
        /// bottom right, skipping function modules. The last data codeword of M1 and M3 gives only
        /// its high 4 bits. Modules left over take 0.
        /// </summary>
        private void cd()
        {
            a info = this.versionTable[this.versionIndex][this.ecLevel];
            int dataCount = info.ih - info.ii;
            bool halfLast = this.versionIndex == 40 || this.versionIndex == 42;
            var bits = new StringBuilder();
            for (int i = 0; i < this.codewords.Length; i++)
                Symbol.Append(bits, this.codewords[i] >> (halfLast && i == dataCount - 1 ? 4 : 0), halfLast && i == dataCount - 1 ? 4 : 8);

            int size = Size, bit = 0;
            bool upward = true;
            for (int right = size - 1; right >= 1; right -= 2, upward = !upward)
                for (int vert = 0; vert < size; vert++)
                    for (int j = 0; j < 2; j++)
                    {
                        int x = right - j, y = upward ? size - 1 - vert : vert;
                        int idx = y * size + x;
                        if (this.matrix[idx] != -1)
                            continue;
                        this.matrix[idx] = bit < bits.Length && bits[bit] == '1' ? 1 : 0;
                        bit++;
                    }
        }

        /// <summary>
        /// Writes into maskedMatrix the matrix with the data modules flipped where the mask holds;
        /// the four Micro QR masks are QR patterns 1, 4, 6 and 7.
        /// </summary>
        private void ct(int mask)
        {
            Symbol.ApplyMask(this.matrix, this.maskedMatrix, Size, new[] { 1, 4, 6, 7 }[mask]);
        }

        /// <summary>
        /// Picks the mask with the most dark modules along the right and bottom edges: the smaller
        /// of the two counts times 16 plus the larger, the highest score winning.
        /// </summary>
        private int cv()
        {
            int best = 0, bestScore = -1, size = Size;
            for (int mask = 0; mask < 4; mask++)
            {
                this.ct(mask);
                int right = 0, bottom = 0;
                for (int i = 1; i < size; i++)
                {
                    right += this.maskedMatrix[i * size + size - 1] & 1;
                    bottom += this.maskedMatrix[(size - 1) * size + i] & 1;
                }
                int score = Math.Min(right, bottom) * 16 + Math.Max(right, bottom);
                if (score > bestScore)
                {
                    bestScore = score;
                    best = mask;
                }
            }
            return best;
        }

        /// <summary>
        /// Writes the format information: symbol number (size and level) and mask, with its BCH
        /// check bits, masked with 100010001000101.
        /// </summary>
        private void cr()
        {
            int m = this.versionIndex - 40;
            int symbol = m == 0 ? 0 : (m == 3 ? 5 + Math.Min(this.ecLevel, 2) : 2 * m - 1 + Math.Min(this.ecLevel, 1));
            int data = (symbol << 2) | this.maskPattern;
            int rem = data;
            for (int i = 0; i < 10; i++)
                rem = (rem << 1) ^ ((rem >> 9) * 0x537);
            PlaceFormat(this.matrix, ((data << 10) | (rem & 0x3FF)) ^ 0x4445);
        }

        private void PlaceFormat(int[] m, int bits)
        {
            for (int i = 0; i < 8; i++)
                Set(m, 1 + i, 8, ((bits >> (14 - i)) & 1) == 1);
            for (int i = 0; i < 7; i++)
                Set(m, 8, 7 - i, ((bits >> (6 - i)) & 1) == 1);
        }

        /// <summary>
        /// Version information belongs to the regular sizes only; a Micro QR symbol carries none.
        /// </summary>
        private void cs()
        {
        }

        /// <summary>
        /// The symbol as text (see Symbol.Text).
        /// </summary>
        private void ce()
        {
            this.output = Symbol.Text(this.matrix, Size);
        }
    }
}
