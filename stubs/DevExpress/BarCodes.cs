// Stand-in for DevExpress.BarCodes (not the real suite): a bar code picture made without a control. The QR code's
// modules are computed by ZXing.Net and drawn here, Module pixels a module, in ForeColor on BackColor, with a
// quiet zone of four modules. ZXing picks the QR data mode itself from the content (the bytes of CodeBinaryData,
// read as UTF-8, when CompactionMode is Binary; CodeText otherwise).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DevExpress.BarCodes
{
    public enum Symbology { QRCode }
    public enum QRCodeCompactionMode { AlphaNumeric, Numeric, Binary }
    public enum QRCodeErrorLevel { Low, Medium, Quartile, High }

    public partial class QRCodeOptions
    {
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        public QRCodeErrorLevel ErrorLevel { get; set; } = QRCodeErrorLevel.Medium;
        public bool ShowCodeText { get; set; }
    }

    public partial class BarCodeOptions { public QRCodeOptions QRCode { get; } = new QRCodeOptions(); }

    public partial class BarCode : IDisposable
    {
        public Symbology Symbology { get; set; } = Symbology.QRCode;
        public string CodeText { get; set; }
        public byte[] CodeBinaryData { get; set; }
        public BarCodeOptions Options { get; } = new BarCodeOptions();
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public float RotationAngle { get; set; }
        public float DpiX { get; set; } = 96;
        public float DpiY { get; set; } = 96;
        /// <summary>The size of one module in pixels.</summary>
        public double Module { get; set; } = 1;

        /// <summary>The code as a picture, the quiet zone included.</summary>
        Bitmap Draw()
        {
            var o = Options.QRCode;
            string content = o.CompactionMode == QRCodeCompactionMode.Binary && CodeBinaryData != null
                ? System.Text.Encoding.UTF8.GetString(CodeBinaryData) : CodeText ?? "";
            var hints = new Dictionary<ZXing.EncodeHintType, object>
            {
                [ZXing.EncodeHintType.MARGIN] = 4,
                [ZXing.EncodeHintType.CHARACTER_SET] = "UTF-8",
                [ZXing.EncodeHintType.ERROR_CORRECTION] = o.ErrorLevel == QRCodeErrorLevel.Low ? ZXing.QrCode.Internal.ErrorCorrectionLevel.L
                    : o.ErrorLevel == QRCodeErrorLevel.Quartile ? ZXing.QrCode.Internal.ErrorCorrectionLevel.Q
                    : o.ErrorLevel == QRCodeErrorLevel.High ? ZXing.QrCode.Internal.ErrorCorrectionLevel.H : ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
            };
            // Size 0 asks for one pixel a module: the matrix of the code itself.
            var matrix = new ZXing.QrCode.QRCodeWriter().encode(content, ZXing.BarcodeFormat.QR_CODE, 0, 0, hints);
            int m = Math.Max(1, (int)Math.Round(Module));
            var bmp = new Bitmap(matrix.Width * m, matrix.Height * m);
            bmp.SetResolution(DpiX, DpiY);
            using (var g = Graphics.FromImage(bmp))
            using (var fore = new SolidBrush(ForeColor))
            {
                g.Clear(BackColor);
                for (int y = 0; y < matrix.Height; y++)
                    for (int x = 0; x < matrix.Width; x++)
                        if (matrix[x, y]) g.FillRectangle(fore, x * m, y * m, m, m);
            }
            int turns = ((int)Math.Round(RotationAngle / 90f) % 4 + 4) % 4;
            if (turns != 0) bmp.RotateFlip(turns == 1 ? RotateFlipType.Rotate90FlipNone : turns == 2 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
            return bmp;
        }

        public void Save(Stream stream, DevExpress.Drawing.DXImageFormat format)
        {
            using (var bmp = Draw()) bmp.Save(stream, format.ToImageFormat());
        }

        public void Dispose() { }
    }
}
