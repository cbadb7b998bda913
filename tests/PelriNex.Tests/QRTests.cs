/*
 * Encodes regular QR symbols and reads them back with the ZXing decoder, so each test proves that
 * a symbol decodes to the same text and error level instead of comparing bit patterns.
 * Map.QrEncode and QR.Encode both return rows of '0' and '1' characters.
 */
using System;
using System.Linq;
using MelveTix;
using PelriNex.BarcodeFonts2D;
using Xunit;
using ZXing.Common;
using ZXing.QrCode.Internal;

namespace PelriNex.Tests
{
    public class QRTests
    {
        /// <summary>
        /// Reads a symbol given as rows of '0'/'1' back with a reference QR decoder.
        /// </summary>
        private static DecoderResult Read(string symbol)
        {
            string[] rows = symbol.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // The decoder needs a square matrix holding exactly the symbol's modules, so every row
            // must be as long as the row count.
            Assert.All(rows, r => Assert.Equal(rows.Length, r.Length));
            var bits = new BitMatrix(rows.Length);
            for (int y = 0; y < rows.Length; y++)
                for (int x = 0; x < rows.Length; x++)
                    if (rows[y][x] == '1')
                        bits[x, y] = true;
            return new Decoder().decode(bits, null);
        }

        [Fact]
        public void Map_QrEncode_draws_a_symbol_that_reads_back_as_the_text()
        {
            string text = "https://loja.example/pedido?id=4521&nf=35";

            string symbol = new Map().QrEncode(text, "M", 8);

            var result = Read(symbol);
            Assert.Equal(text, result.Text);
            Assert.Equal("M", result.ECLevel);
            // The side length is 17 plus 4 per version, so 29 rows is version 3.
            Assert.Equal(29, symbol.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
        }

        [Theory]
        [InlineData("01234567890123", "L")]
        [InlineData("PEDIDO 4521/35", "Q")]
        [InlineData("Nota fiscal 35", "H")]
        public void Each_mode_and_level_reads_back(string text, string level)
        {
            var qr = new QR(text, level, 8);

            var result = Read(qr.Encode());

            Assert.Equal(text, result.Text);
            Assert.Equal(level, result.ECLevel);
        }

        [Fact]
        public void A_long_text_takes_a_large_version_with_two_block_groups_and_version_information()
        {
            string text = string.Concat(Enumerable.Repeat("Chave de acesso 3524 0112 3456 7800 0190 5500 1000 0012 3410 0000 0001; ", 12));

            string symbol = new QR(text, "Q", 8).Encode();

            Assert.Equal(text, Read(symbol).Text);
            // A first row longer than 45 modules means version 8 or higher, past version 7, from
            // where version information is drawn.
            Assert.True(symbol.IndexOf('\n') > 45);
        }

        [Fact]
        public void Each_fixed_mask_reads_back()
        {
            // The third argument takes each value from 0 to 7 here, and every symbol must decode.
            for (int mask = 0; mask < 8; mask++)
                Assert.Equal("CALTARIX-" + mask, Read(new QR("CALTARIX-" + mask, "M", mask).Encode()).Text);
        }

        [Fact]
        public void Input_the_symbol_cannot_hold_is_refused()
        {
            // 3000 bytes at level H is more than the largest symbol holds, so LengthExceeded
            // returns 1 and Encode returns an empty string.
            var qr = new QR(new string('x', 3000), "H", 8);
            Assert.Equal(1, qr.LengthExceeded());
            Assert.Equal("", qr.Encode());

            // With 1, Verify throws on the character it cannot encode; with 0, it drops that
            // character and returns the rest.
            var ex = Assert.Throws<BarcodeException>(() => new QR().Verify("\u0141abc", 1));
            Assert.Equal(ErrorName.DATA_UNABLE, ex.GetErrorCode());
            Assert.Equal("abc", new QR().Verify("\u0141abc", 0));
        }
    }
}
