using System;
using System.Text;

namespace PelriNex.BarcodeFonts2D
{
    /// <summary>
    /// The QR steps that QR_2.cs calls: data encoding (hj, hq), error correction (hi), the module
    /// matrix (go, gp), masking (gz, hh), format and version information (gy, gx) and the output
    /// text (ha). Matrix cells hold 0 or 1 for data modules and 2 or 3 for function modules
    /// (bit 0 is dark); -1 marks a cell not yet filled.
    /// </summary>
    public partial class QR
    {
        /// <summary>
        /// One row of the symbol size table: size, codeword counts and the two block groups.
        /// </summary>
        private class VersionInfo
        {
            public int moduleWidth;
            public int moduleHeight;
            public int totalCodewords;
            public int eccCodewords;
            public int groupFlag;
            public int[] blockCount;
            public int[] blockCodewords;
            public int[] blockDataCodewords;
        }

        private string foreColor;
        private int backColor;
        private int rotation;
        private int version;

        public void Dispose()
        {
            if (this.fs == 1)
            {
                this.ft = null;
                this.fu = null;
            }
        }

        /// <summary>
        /// 1 when the input is a whole run of Shift JIS double-byte kanji, so it goes out in kanji mode.
        /// </summary>
        private int hq(string input)
        {
            return Symbol.IsKanji(input);
        }

        /// <summary>
        /// Encodes the input as data codewords, one character (0..255) a codeword: mode indicator,
        /// character count (its width depends on the version in gf), the data, the terminator and
        /// the zero bits up to a whole codeword.
        /// </summary>
        private string hj(string input)
        {
            int range = this.gf <= 8 ? 0 : (this.gf <= 25 ? 1 : 2);
            int mode = Symbol.Mode(input);
            var bits = new StringBuilder();
            Symbol.Append(bits, new[] { 1, 2, 4, 8 }[mode], 4);
            int[][] countBits = { new[] { 10, 12, 14 }, new[] { 9, 11, 13 }, new[] { 8, 16, 16 }, new[] { 8, 10, 12 } };
            Symbol.Append(bits, mode == Symbol.Kanji ? input.Length / 2 : input.Length, countBits[mode][range]);
            Symbol.AppendData(bits, input, mode);
            Symbol.Append(bits, 0, 4);
            return Symbol.Codewords(bits);
        }

        /// <summary>
        /// Keeps the padded data codewords; gp interleaves them by block.
        /// </summary>
        private void hk(string text)
        {
            this.fz = new int[text.Length];
            for (int i = 0; i < text.Length; i++)
                this.fz[i] = text[i] & 255;
        }

        /// <summary>
        /// Reed-Solomon error-correction codewords of one block: the remainder of the data
        /// polynomial, shifted up by ecCount, divided by the generator for ecCount codewords.
        /// </summary>
        private string hi(string data, int ecCount)
        {
            int[] generator = Generator(ecCount);
            int[] remainder = new int[ecCount];
            foreach (char c in data)
            {
                int factor = (c & 255) ^ remainder[0];
                Array.Copy(remainder, 1, remainder, 0, ecCount - 1);
                remainder[ecCount - 1] = 0;
                if (factor != 0)
                    for (int i = 0; i < ecCount; i++)
                        if (generator[i] != 0)
                            remainder[i] ^= ef[(eg[generator[i]] + eg[factor]) % 255];
            }
            var ec = new StringBuilder();
            foreach (int r in remainder)
                ec.Append((char)r);
            return ec.ToString();
        }

        private static int[] Generator(int ecCount)
        {
            foreach (int[] g in new[] { eh, ei, ej, ek, el, em, en, eo, ep, eq, er, es, et, eu, ev, ew, ex, ey, ez, fa, fb, fc, fd, fe, ff, fg, fh, fi, fj, fk, fl })
                if (g.Length == ecCount)
                    return g;
            throw new BarcodeException("No generator for " + ecCount + " error-correction codewords", ErrorName.DATA_UNABLE);
        }

        private int Size => this.fr;

        private void Set(int[] m, int x, int y, bool dark)
        {
            Symbol.Set(m, this.fr, x, y, dark);
        }

        /// <summary>
        /// Empties the matrix and draws the function patterns: finders with their separators,
        /// timing lines, alignment patterns, the dark module, and the reserved format and version
        /// areas.
        /// </summary>
        private void go()
        {
            for (int i = 0; i < this.ft.Length; i++)
                this.ft[i] = -1;
            int size = Size;
            foreach (var f in new[] { new[] { 3, 3 }, new[] { size - 4, 3 }, new[] { 3, size - 4 } })
                for (int dy = -4; dy <= 4; dy++)
                    for (int dx = -4; dx <= 4; dx++)
                    {
                        int x = f[0] + dx, y = f[1] + dy;
                        if (x < 0 || y < 0 || x >= size || y >= size)
                            continue;
                        int dist = Math.Max(Math.Abs(dx), Math.Abs(dy));
                        Set(this.ft, x, y, dist != 2 && dist != 4);
                    }
            for (int i = 0; i < size; i++)
            {
                if (this.ft[6 * size + i] == -1) Set(this.ft, i, 6, i % 2 == 0);
                if (this.ft[i * size + 6] == -1) Set(this.ft, 6, i, i % 2 == 0);
            }
            int[] align = fo[this.gf];
            int n = align[1];
            for (int a = 0; a < n; a++)
                for (int b = 0; b < n; b++)
                {
                    if ((a == 0 && b == 0) || (a == 0 && b == n - 1) || (a == n - 1 && b == 0))
                        continue;
                    int cx = align[2 + a], cy = align[2 + b];
                    for (int dy = -2; dy <= 2; dy++)
                        for (int dx = -2; dx <= 2; dx++)
                            Set(this.ft, cx + dx, cy + dy, Math.Max(Math.Abs(dx), Math.Abs(dy)) != 1);
                }
            PlaceFormat(this.ft, new string('0', 15));
            if (this.gf >= 6)
                PlaceVersion(this.ft, 0);
        }

        /// <summary>
        /// Interleaves the codewords block by block (data first, then error correction) and lays
        /// their bits in the two-column zigzag from the bottom right, skipping function modules.
        /// Modules left over take 0.
        /// </summary>
        private void gp()
        {
            VersionInfo info = this.versionTable[this.gf][this.gg];
            var blocks = new System.Collections.Generic.List<int[]>();
            var ecBlocks = new System.Collections.Generic.List<int[]>();
            int dataPos = 0, ecPos = this.fz.Length;
            for (int group = 0; group < 2; group++)
            {
                if (group == 1 && info.groupFlag != 84)
                    break;
                for (int b = 0; b < info.blockCount[group]; b++)
                {
                    int dataCount = info.blockDataCodewords[group], ecCount = info.blockCodewords[group] - dataCount;
                    blocks.Add(Slice(this.fz, dataPos, dataCount));
                    dataPos += dataCount;
                    int[] ec = new int[ecCount];
                    for (int i = 0; i < ecCount; i++)
                        ec[i] = this.fv[ecPos + i] & 255;
                    ecBlocks.Add(ec);
                    ecPos += ecCount;
                }
            }
            var sequence = new System.Collections.Generic.List<int>();
            foreach (var set in new[] { blocks, ecBlocks })
                for (int i = 0; ; i++)
                {
                    bool any = false;
                    foreach (int[] block in set)
                        if (i < block.Length) { sequence.Add(block[i]); any = true; }
                    if (!any) break;
                }

            int size = Size, bit = 0, total = sequence.Count * 8;
            for (int right = size - 1; right >= 1; right -= 2)
            {
                if (right == 6)
                    right = 5;
                for (int vert = 0; vert < size; vert++)
                    for (int j = 0; j < 2; j++)
                    {
                        int x = right - j;
                        bool upward = ((right + 1) & 2) == 0;
                        int y = upward ? size - 1 - vert : vert;
                        int idx = y * size + x;
                        if (this.ft[idx] != -1)
                            continue;
                        int value = 0;
                        if (bit < total)
                            value = (sequence[bit >> 3] >> (7 - (bit & 7))) & 1;
                        this.ft[idx] = value;
                        bit++;
                    }
            }
        }

        private static int[] Slice(int[] source, int start, int count)
        {
            int[] part = new int[count];
            Array.Copy(source, start, part, 0, count);
            return part;
        }

        /// <summary>
        /// Writes into fu the matrix with the data modules flipped where the mask pattern holds.
        /// </summary>
        private void gz(int mask)
        {
            Symbol.ApplyMask(this.ft, this.fu, Size, mask);
        }

        /// <summary>
        /// Picks the mask whose symbol, format information included, has the lowest penalty.
        /// </summary>
        private int hh()
        {
            int best = 0, bestPenalty = int.MaxValue;
            for (int mask = 0; mask < 8; mask++)
            {
                this.gz(mask);
                int[] trial = (int[])this.fu.Clone();
                PlaceFormat(trial, fm[FormatIndex(mask)]);
                int penalty = Penalty(trial);
                if (penalty < bestPenalty)
                {
                    bestPenalty = penalty;
                    best = mask;
                }
            }
            return best;
        }

        /// <summary>
        /// Index into fm: the level indicator (L 01, M 00, Q 11, H 10) then the mask number.
        /// </summary>
        private int FormatIndex(int mask)
        {
            return (new[] { 1, 0, 3, 2 }[this.gg] << 3) | mask;
        }

        private int Penalty(int[] m)
        {
            int size = Size, penalty = 0, dark = 0;
            for (int line = 0; line < size; line++)
                for (int pass = 0; pass < 2; pass++)
                {
                    int run = 1;
                    var pattern = new StringBuilder();
                    for (int i = 0; i < size; i++)
                    {
                        int v = Dark(m, pass == 0 ? i : line, pass == 0 ? line : i);
                        pattern.Append(v);
                        if (i > 0 && v == Dark(m, pass == 0 ? i - 1 : line, pass == 0 ? line : i - 1))
                            run++;
                        else
                        {
                            if (run >= 5) penalty += run - 2;
                            run = 1;
                        }
                    }
                    if (run >= 5) penalty += run - 2;
                    string s = pattern.ToString();
                    foreach (string finder in new[] { "10111010000", "00001011101" })
                        for (int at = s.IndexOf(finder); at >= 0; at = s.IndexOf(finder, at + 1))
                            penalty += 40;
                }
            for (int y = 0; y < size; y++)
                for (int x = 0; x < size; x++)
                {
                    int v = Dark(m, x, y);
                    dark += v;
                    if (x < size - 1 && y < size - 1 && v == Dark(m, x + 1, y) && v == Dark(m, x, y + 1) && v == Dark(m, x + 1, y + 1))
                        penalty += 3;
                }
            int total = size * size;
            penalty += ((Math.Abs(dark * 20 - total * 10) + total - 1) / total - 1) * 10;
            return penalty;
        }

        private int Dark(int[] m, int x, int y)
        {
            return m[y * Size + x] & 1;
        }

        /// <summary>
        /// Writes the format information of the level and mask in use (fm holds the 15 bits, most
        /// significant first).
        /// </summary>
        private void gy()
        {
            PlaceFormat(this.ft, fm[FormatIndex(this.gh)]);
        }

        private void PlaceFormat(int[] m, string bits)
        {
            int size = Size;
            Func<int, bool> bit = i => bits[14 - i] == '1';
            for (int i = 0; i <= 5; i++)
                Set(m, 8, i, bit(i));
            Set(m, 8, 7, bit(6));
            Set(m, 8, 8, bit(7));
            Set(m, 7, 8, bit(8));
            for (int i = 9; i < 15; i++)
                Set(m, 14 - i, 8, bit(i));
            for (int i = 0; i < 8; i++)
                Set(m, size - 1 - i, 8, bit(i));
            for (int i = 8; i < 15; i++)
                Set(m, 8, size - 15 + i, bit(i));
            Set(m, 8, size - 8, true);
        }

        /// <summary>
        /// Writes the version information, which versions 7 and up carry.
        /// </summary>
        private void gx()
        {
            if (this.gf >= 6)
                PlaceVersion(this.ft, fn[this.gf - 6]);
        }

        private void PlaceVersion(int[] m, int bits)
        {
            int size = Size;
            for (int i = 0; i < 18; i++)
            {
                bool dark = ((bits >> i) & 1) == 1;
                int a = size - 11 + i % 3, b = i / 3;
                Set(m, a, b, dark);
                Set(m, b, a, dark);
            }
        }

        /// <summary>
        /// The symbol as text (see Symbol.Text).
        /// </summary>
        private void ha()
        {
            this.gi = Symbol.Text(this.ft, Size);
        }
    }
}
