using System;
using System.Text;

namespace PelriNex.BarcodeFonts2D
{
    /// <summary>
    /// The steps that QR and MicroQR share: the data bits of each mode, codewords from bits, the
    /// mask patterns and the output text. Matrix cells hold 0 or 1 for data modules and 2 or 3 for
    /// function modules (bit 0 is dark); -1 marks a cell not yet filled.
    /// </summary>
    internal static class Symbol
    {
        public const string Alphanumeric = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

        public const int Numeric = 0, AlphanumericMode = 1, Byte = 2, Kanji = 3;

        /// <summary>
        /// 1 when the input is a whole run of Shift JIS double-byte kanji (each character holds one
        /// byte).
        /// </summary>
        public static int IsKanji(string input)
        {
            if (input.Length == 0 || input.Length % 2 != 0)
                return 0;
            for (int i = 0; i < input.Length; i += 2)
            {
                int code = ((input[i] & 255) << 8) | (input[i + 1] & 255);
                if (!((code >= 0x8140 && code <= 0x9FFC) || (code >= 0xE040 && code <= 0xEBBF)))
                    return 0;
            }
            return 1;
        }

        /// <summary>
        /// Digits only go in numeric mode, the 45 alphanumeric characters in alphanumeric mode,
        /// kanji pairs in kanji mode, the rest in byte mode.
        /// </summary>
        public static int Mode(string input)
        {
            bool numeric = input.Length > 0, alphanumeric = input.Length > 0;
            foreach (char c in input)
            {
                numeric &= c >= '0' && c <= '9';
                alphanumeric &= Alphanumeric.IndexOf(c) >= 0;
            }
            return numeric ? Numeric : alphanumeric ? AlphanumericMode : IsKanji(input) == 1 ? Kanji : Byte;
        }

        public static void Append(StringBuilder bits, int value, int count)
        {
            for (int i = count - 1; i >= 0; i--)
                bits.Append(((value >> i) & 1) == 1 ? '1' : '0');
        }

        /// <summary>
        /// The data bits of the input in the given mode (no mode indicator or count).
        /// </summary>
        public static void AppendData(StringBuilder bits, string input, int mode)
        {
            if (mode == Numeric)
                for (int i = 0; i < input.Length; i += 3)
                {
                    int n = Math.Min(3, input.Length - i);
                    Append(bits, int.Parse(input.Substring(i, n)), n * 3 + 1);
                }
            else if (mode == AlphanumericMode)
            {
                for (int i = 0; i + 1 < input.Length; i += 2)
                    Append(bits, Alphanumeric.IndexOf(input[i]) * 45 + Alphanumeric.IndexOf(input[i + 1]), 11);
                if (input.Length % 2 == 1)
                    Append(bits, Alphanumeric.IndexOf(input[input.Length - 1]), 6);
            }
            else if (mode == Kanji)
                for (int i = 0; i < input.Length; i += 2)
                {
                    int code = ((input[i] & 255) << 8) | (input[i + 1] & 255);
                    code -= code <= 0x9FFC ? 0x8140 : 0xC140;
                    Append(bits, (code >> 8) * 0xC0 + (code & 255), 13);
                }
            else
                foreach (char c in input)
                    Append(bits, c & 255, 8);
        }

        /// <summary>
        /// The bits, with zeros up to a whole codeword, as one character (0..255) a codeword.
        /// </summary>
        public static string Codewords(StringBuilder bits)
        {
            while (bits.Length % 8 != 0)
                bits.Append('0');
            var text = new StringBuilder();
            for (int i = 0; i < bits.Length; i += 8)
                text.Append((char)Convert.ToInt32(bits.ToString(i, 8), 2));
            return text.ToString();
        }

        /// <summary>
        /// The eight QR mask patterns, for the module at row y and column x.
        /// </summary>
        public static bool Masked(int mask, int y, int x)
        {
            switch (mask)
            {
                case 0: return (x + y) % 2 == 0;
                case 1: return y % 2 == 0;
                case 2: return x % 3 == 0;
                case 3: return (x + y) % 3 == 0;
                case 4: return (x / 3 + y / 2) % 2 == 0;
                case 5: return x * y % 2 + x * y % 3 == 0;
                case 6: return (x * y % 2 + x * y % 3) % 2 == 0;
                default: return ((x + y) % 2 + x * y % 3) % 2 == 0;
            }
        }

        /// <summary>
        /// Copies source into target with the data modules flipped where the QR mask holds.
        /// </summary>
        public static void ApplyMask(int[] source, int[] target, int size, int mask)
        {
            for (int y = 0; y < size; y++)
                for (int x = 0; x < size; x++)
                {
                    int v = source[y * size + x];
                    target[y * size + x] = v < 2 && Masked(mask, y, x) ? v ^ 1 : v;
                }
        }

        public static void Set(int[] m, int size, int x, int y, bool dark)
        {
            m[y * size + x] = dark ? 3 : 2;
        }

        /// <summary>
        /// The symbol as text: one line a row, '1' for a dark module and '0' for a light one, each
        /// line ended by a line feed.
        /// </summary>
        public static string Text(int[] m, int size)
        {
            var text = new StringBuilder(size * (size + 1));
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                    text.Append((m[y * size + x] & 1) == 1 ? '1' : '0');
                text.Append('\n');
            }
            return text.ToString();
        }
    }
}
