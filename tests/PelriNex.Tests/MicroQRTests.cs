/*
 * Checks the Micro QR encoder, which returns a symbol as rows of '0' and '1' characters, each row
 * ending with '\n'. The tests compare whole symbols, check the side length chosen for a text and
 * error level, and check that input too long or holding a character that cannot be encoded is
 * refused.
 */
using System;
using PelriNex.BarcodeFonts2D;
using Xunit;

namespace PelriNex.Tests
{
    public class MicroQRTests
    {
        /// <summary>
        /// Counts the rows of a symbol; the trailing '\n' leaves an empty entry, which is dropped.
        /// </summary>
        private static int Rows(string symbol) => symbol.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;

        /// <summary>
        /// The expected symbols were read back with a Micro QR reader (zxing-cpp) when written.
        /// </summary>
        [Fact]
        public void Micro_QR_symbols_match_the_ones_checked_with_a_reader()
        {
            // The expected symbol has 15 rows of 15 modules, compared character for character.
            Assert.Equal(
                "111111101010101\n" +
                "100000100100001\n" +
                "101110101101101\n" +
                "101110101111111\n" +
                "101110101110011\n" +
                "100000101111111\n" +
                "111111100001100\n" +
                "000000001100101\n" +
                "100001101111101\n" +
                "010100101010101\n" +
                "111111010001000\n" +
                "001101101001000\n" +
                "101000100111111\n" +
                "000100110000001\n" +
                "101110101111101\n", new MicroQR("AB-12 CD", 0, (sbyte)'M', 8).Encode());
            // At level Q the result is 17 modules per side, the largest Micro QR size.
            Assert.Equal(
                "11111110101010101\n" +
                "10000010111001000\n" +
                "10111010110011001\n" +
                "10111010000100101\n" +
                "10111010011110101\n" +
                "10000010011101010\n" +
                "11111110101111001\n" +
                "00000000111011001\n" +
                "10110100110101101\n" +
                "00001011000011000\n" +
                "11001000001111011\n" +
                "00110000001111110\n" +
                "11100000010110001\n" +
                "01001100101000010\n" +
                "10001010101011010\n" +
                "01100101110110000\n" +
                "11011000011111101\n", new MicroQR("Pedido 42", 0, (sbyte)'Q', 8).Encode());
        }

        [Fact]
        public void The_smallest_size_that_holds_the_text_at_the_level_is_taken()
        {
            // Micro QR sides run 11, 13, 15 and 17 modules; the same five digits need 11 at L, 13
            // at M and 17 at Q, since Q exists only in the 17-module size.
            Assert.Equal(11, Rows(new MicroQR("12345", 0, (sbyte)'L', 8).Encode()));
            Assert.Equal(13, Rows(new MicroQR("12345", 0, (sbyte)'M', 8).Encode()));
            Assert.Equal(15, Rows(new MicroQR("HELLO12", 0, (sbyte)'L', 8).Encode()));
            Assert.Equal(17, Rows(new MicroQR("12345", 0, (sbyte)'Q', 8).Encode()));
        }

        [Fact]
        public void Input_a_micro_symbol_cannot_hold_is_refused()
        {
            // 35 digits fit at level L, where LengthExceeded returns 0, but not at M, where it
            // returns 1.
            Assert.Equal(0, new MicroQR("01234567890123456789012345678901234", 0, (sbyte)'L', 8).LengthExceeded());
            Assert.Equal(1, new MicroQR("01234567890123456789012345678901234", 0, (sbyte)'M', 8).LengthExceeded());

            // With 1 as the second argument, a character Verify cannot encode makes it throw
            // BarcodeException.
            var ex = Assert.Throws<BarcodeException>(() => new MicroQR().Verify("ab\u0141", 1));
            Assert.Equal(4, ex.GetErrorCode());
        }
    }
}
